namespace PelviMex.View
{
    public enum MELDANIXMessageBoxOption
    {
        /// <summary>
        /// OK
        /// </summary>
        OK,
        /// <summary>
        /// OK, Cancel
        /// </summary>
        OK_CANCEL,
        /// <summary>
        /// Retry, Cancel
        /// </summary>
        RETRY_CANCEL,
        /// <summary>
        /// Yes, No
        /// </summary>
        YES_NO,
        /// <summary>
        /// Yes, No, Cancel
        /// </summary>
        YES_NO_CANCEL,
        /// <summary>
        /// Yes, No, Retry, Cancel
        /// </summary>
        YES_NO_RETRY_CANCEL,
        OkCancel,
        MELDANIXMessageBoxButtons_OK,
        MELDANIXMessageBoxButtons_OKCancel,
        MELDANIXMessageBoxButtons_RetryCancel,
        MELDANIXMessageBoxButtons_YesNo,
        MELDANIXMessageBoxButtons_YesNoCancel,
        MELDANIXMessageBoxButtons_CancelTryContinue,
        Ok,
        OKPCDMessageBox,
        OKCancelMELDANIXMessageBox,
        RetryCancelMELDANIXMessageBox,
        YesNoMELDANIXMessageBox,
        YesNoCancelMELDANIXMessageBox,
        YesNoRetryCancelMELDANIXMessageBox,
        YesNoCancel,
        MB_OK
    }
}
