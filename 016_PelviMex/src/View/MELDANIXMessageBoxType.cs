/*
 * Message box kinds, where CONFIRM and Confirmation, and MODAL and Modal, are distinct values.
 */
namespace PelviMex.View
{
    public enum MELDANIXMessageBoxType
    {
        CONFIRM,
        INPUT,
        Confirmation,
        Information,
        Desktop,
        MODAL,
        Modal
    }
}
