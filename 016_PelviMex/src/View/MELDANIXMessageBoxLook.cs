namespace PelviMex.View
{
   public enum MELDANIXMessageBoxLook
    {
        PLAIN,
        INFO,
        WARNING,
        ERROR,
        QUESTION
    }
}
