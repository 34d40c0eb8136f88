using System;
using Microsoft.Win32;

namespace meldanix.helpers.Utilities
{
    /// <summary>Asks the user where to save a file, starting in the documents folder with a suggested name.</summary>
    public static class SaveFileDialogUtil
    {
        /// <returns>The chosen path, or null when the user cancels.</returns>
        public static string ShowDialog(string fileName, string defaultExtension, string filter)
        {
            var dialog = new SaveFileDialog
            {
                FileName = fileName,
                DefaultExt = defaultExtension,
                Filter = filter,
                AddExtension = true,
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)
            };
            return dialog.ShowDialog() == true ? dialog.FileName : null;
        }
    }
}
