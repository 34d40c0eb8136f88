/*
 * Wraps a WPF ComboBox so that callers can read its current selection as an unsigned integer.
 */
using System.Windows.Controls;

namespace wpfview.views.pages.testing.scriptconfirmation.Inception
{
    public class ComboBoxWrapper
    {
        private readonly System.Windows.Controls.ComboBox comboBox;

        public ComboBoxWrapper(System.Windows.Controls.ComboBox comboBox)
        {
            this.comboBox = comboBox;
        }

        public uint SelectedValue
        {
            // Unboxing needs the selected item to be a boxed uint, so a null selection or any
            // other item type throws.
            get { return (uint)comboBox.SelectedItem; }
        }
    }
}
