namespace meldanix.helpers.Utilities
{
    /// <summary>File type filters of the save dialogs.</summary>
    public static class FileDialogFilterExtensions
    {
        /// <summary>HTML files first, then text files.</summary>
        public static string GetTextAndHtmlExtensionsFilter()
        {
            return "HTML Files(*.html)|*.html|Text Files(*.txt)|*.txt";
        }
    }
}
