namespace meldanix.views.custom.utilities
{
    /// <summary>The least size of a SmartFont, in tenths of a point.</summary>
    public enum SmartFontSize
    {
        Min12_0 = 120
    }
}
