namespace PelviMex.View
{
    public enum Severity
    {
        Good,
        Warning,
        Error
    }
}
