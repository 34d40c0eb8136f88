namespace meldanix.views.pages.advancedtools
{
    /// <summary>
    /// The scan history report: the history page is told from where it is entered (the timeline is the only entry
    /// point the program has).
    /// </summary>
    public static class ScanHistoryReportPage
    {
        public enum EntryPoint
        {
            Timeline
        }
    }
}
