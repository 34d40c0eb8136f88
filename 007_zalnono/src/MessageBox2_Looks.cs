/*
 * Message box look codes numbered 0 to 4; the _LAST member equals 5, their count.
 */
namespace zalnono {

public enum MessageBox2_Looks {
  MESSAGEBOX2_LOOK_INFO,
  MESSAGEBOX2_LOOK_WARNING,
  MESSAGEBOX2_LOOK_ERROR,
  MESSAGEBOX2_LOOK_QUESTION,
  MESSAGEBOX2_LOOK_PLAIN,
  _MESSAGEBOX2_LOOK_LAST
}

}
