namespace meldanix.models.properties
{
    /// <summary>
    /// The look of the program and of its pages (the setting MAIN_PAGE_STYLE and the page-level styles).
    /// </summary>
    public enum PageStyle
    {
        PAGE_STYLE_MODERN,
        RENBELIX,
        Inception,
        CAT,
        PC_DOCTOR,
        TAB_PANEL,
        TORRITIX,
        CLASSIC_UI,
        CONSUMERDX,
        NEW_STYLE,
        INC_PAGE_STYLE,
        RENBELIX_PAGE_STYLE,
        WW_ACCESSIBLE,
        Beautified,
        HardwareScanV,
        HardwareScanV2,
        HistoryReport,
        ModernLaptop,
        ModernUi,
        OldUINoSummary,
        SingleSection,
        TwoSections,
        Sonar,
        Spyglass,
        Standard,
        Super,
        SupportCenter,
        SystemHistory,
        Toast,
        Wiz
    }
}
