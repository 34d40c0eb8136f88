/*
 * Visual look values for message boxes, where INFO and Info differ only in letter case.
 */
namespace PelviMex.View
{
   public enum MELDANIXMessageBoxLook
    {
        PLAIN,
        INFO,
        WARNING,
        ERROR,
        QUESTION,
        Info,
        Neutral,
        ICON_XMARK
    }
}
