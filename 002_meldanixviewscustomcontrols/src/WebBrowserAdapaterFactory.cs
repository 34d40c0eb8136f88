namespace meldanix.views.custom.controls
{
    /// <summary>Makes the web browser the pages use: the WinForms browser behind WebBrowserAdapter.</summary>
    public static class WebBrowserAdapaterFactory
    {
        public static IWebBrowser CreateInstance()
        {
            return new WebBrowserAdapter();
        }
    }
}
