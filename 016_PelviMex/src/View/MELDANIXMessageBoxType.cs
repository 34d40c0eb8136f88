namespace PelviMex.View
{
    public enum MELDANIXMessageBoxType
    {
        CONFIRM,
        INPUT
    }
}
