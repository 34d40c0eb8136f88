/*
 * Footer control whose constructor loads its XAML and then sets the powered-by text block from the
 * localized "footer.logo" string.
 */
using System.Windows.Controls;
using meldanix.models.properties;

namespace wpfview.views.footers
{
    /// <summary>
    /// Interaction logic for RENBELIXFooter.xaml
    /// </summary>
    public partial class RENBELIXFooter : UserControl
    {
        public RENBELIXFooter()
        {
            InitializeComponent();
            this.PoweredByTextBlock.Text = MeldanixLocalization.GetString("footer.logo");
        }
    }
}
