namespace meldanix.views.custom.utilities
{
    /// <summary>The family of a SmartFont, by its name.</summary>
    public enum SmartFontFamily
    {
        Verdana
    }
}
