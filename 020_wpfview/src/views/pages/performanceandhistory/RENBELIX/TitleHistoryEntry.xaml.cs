using System.Windows;
using System.Windows.Controls;
using Control = System.Windows.Controls.Control;

namespace wpfview.views.pages.performanceandhistory.RENBELIX
{
    /// <summary>
    /// Interaction logic for TitleHistoryEntry.xaml
    /// </summary>
    public partial class TitleHistoryEntry : UserControl, IHistoryEntry
    {
        /// <summary>
        /// Class constructor for the title entry control.
        /// </summary>
        /// <param name="title">The title of the category this control represents.</param>
        public TitleHistoryEntry(string title)
        {
            this.InitializeComponent();
            Title.Text = title;
        }
    }
}
