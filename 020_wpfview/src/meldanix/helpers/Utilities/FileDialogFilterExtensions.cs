namespace meldanix.helpers.Utilities
{
    /// <summary>The file types the save dialogs offer.</summary>
    public static class FileDialogFilterExtensions
    {
        /// <summary>An HTML page (first, the reports' default) or a text file.</summary>
        public static string GetTextAndHtmlExtensionsFilter()
        {
            return "HTML (*.html)|*.html|Text (*.txt)|*.txt";
        }
    }
}
