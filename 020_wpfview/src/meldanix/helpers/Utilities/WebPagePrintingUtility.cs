using System;
using Microsoft.Win32;

namespace meldanix.helpers.Utilities
{
    /// <summary>
    /// While it lives, the web browser prints a page without the browser's own header and footer lines, with its
    /// backgrounds and shrunk to the paper width (the browser's page-setup values of the current user); Dispose puts
    /// the user's values back.
    /// </summary>
    public class WebPagePrintingUtility : IDisposable
    {
        private const string PageSetupKey = @"Software\Microsoft\Internet Explorer\PageSetup";
        private static readonly string[][] PrintValues =
        {
            new[] { "header", "" }, new[] { "footer", "" }, new[] { "Print_Background", "yes" }, new[] { "Shrink_To_Fit", "yes" }
        };

        private readonly object[] savedValues = new object[PrintValues.Length];

        public WebPagePrintingUtility()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(PageSetupKey))
            {
                for (int i = 0; i < PrintValues.Length; i++)
                {
                    savedValues[i] = key.GetValue(PrintValues[i][0]);
                    key.SetValue(PrintValues[i][0], PrintValues[i][1]);
                }
            }
        }

        public void Dispose()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(PageSetupKey))
            {
                for (int i = 0; i < PrintValues.Length; i++)
                {
                    if (savedValues[i] == null)
                    {
                        key.DeleteValue(PrintValues[i][0], false);
                    }
                    else
                    {
                        key.SetValue(PrintValues[i][0], savedValues[i]);
                    }
                }
            }
        }
    }
}
