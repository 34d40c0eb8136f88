namespace meldanix.models.script.scriptresult
{
    /// <summary>What an event of a test's result stands for: the result of one pass, or the test's overall result.</summary>
    public enum UIEventType
    {
        REPORT_STATUS,
        OVERALLRESULT
    }
}
