/*
 * Message box results, with NOT_SET and TIMEOUT besides button outcomes; several names repeat
 * others in a different spelling yet are distinct enum values, so comparisons must match the exact
 * one.
 */
namespace PelviMex.View
{
    public enum MELDANIXMessageBoxReturn
    {
        NOT_SET,
        CANCEL,
        CLOSE,
        NO,
        NOT_AVAILABLE,
        OK,
        RETRY,
        YES,
        TIMEOUT,
        Cancel,
        CloseMELDANIXMessageBoxReturn,
        OKPCDMessageBoxReturn,
        CancelMELDANIXMessageBoxReturn,
        RetryMELDANIXMessageBoxReturn,
        YesMELDANIXMessageBoxReturn,
        NoMELDANIXMessageBoxReturn,
        No,
        Close,
        Yes
    }
}
