/*
 * Message box kinds, CONFIRM 0 and INPUT 1; _MESSAGEBOX2_TYPE_LAST equals 2, their count.
 */
namespace zalnono {

public enum MessageBox2_Types {
  MESSAGEBOX2_TYPE_CONFIRM,
  MESSAGEBOX2_TYPE_INPUT,
  _MESSAGEBOX2_TYPE_LAST
}

}
