namespace meldanix.views.windows.dialogs
{
    /// <summary>
    /// The question put when the monthly background scan starts: run it now or not. Nothing shows it yet, so a
    /// background run (-backgroundmon) counts as chosen to run (MainController.BackgroundScanChoice).
    /// </summary>
    public static class BackgroundStartupDialog
    {
        public enum BackgroundStartupChoice
        {
            None,
            Run,
            Cancel
        }
    }
}
