namespace meldanix.interfaces
{
    /// <summary>
    /// Which link-panel button shows as current, per navigation context, and the whole state to save and restore.
    /// </summary>
    public interface INavigationManager
    {
        void SetCurrentLinkPanelButton(string buttonName);
        void SetCurrentLinkPanelButton(string buttonName, NavigationContext context);
        string GetCurrentLinkPanelButton();
        string GetCurrentLinkPanelButton(NavigationContext context);
        object GetCurrentState();
        void SetCurrentState(object state);
    }

    public enum NavigationContext
    {
        MAIN_PAGE,
        SUB_PAGE,
        Sublink,
        SecondTier,
        Promotional,
        TOP_NAV_BAR
    }
}
