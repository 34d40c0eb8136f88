/*
 * Message box result holding the button return value and any entered input text.
 */
namespace PelviMex.View
{
    public interface IMessageBox
    {
        MELDANIXMessageBoxReturn ReturnValue { get; }
        string InputValue { get; }
    }
}
