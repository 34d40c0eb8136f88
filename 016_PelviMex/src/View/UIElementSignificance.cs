namespace PelviMex.View
{
    public enum UIElementSignificance
    {
        Insignificant,
        MediumSignificance,
        Significant
    }

    public delegate void ViewNavigationLinksDelegate(PelviMex.AddOn.IViewNavigationLinks viewNavigationLinks);
}
