namespace meldanix.controllers.actions.utility
{
    /// <summary>
    /// Opens a web page and puts a value (a coupon code) on the clipboard, to be pasted there.
    /// </summary>
    public class LaunchWebPageAndCopyToClipboard : LaunchWebPage
    {
        public LaunchWebPageAndCopyToClipboard(string url, string clipboardText, ILaunchWebpagePrivacyConsentHandler privacyHandler)
            : base(url, false, privacyHandler)
        {
            ClipboardText = clipboardText;
        }

        public string ClipboardText { get; private set; }

        protected override void Open(string url)
        {
            if (!string.IsNullOrEmpty(ClipboardText))
            {
                System.Windows.Clipboard.SetText(ClipboardText);
            }

            base.Open(url);
        }
    }
}
