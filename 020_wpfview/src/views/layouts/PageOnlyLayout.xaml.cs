/*
 * Shows only a page by making it the control's entire Content; every other panel and visibility
 * member is a no-op, and Visible hides the control while keeping its space.
 */
using System.Windows;
using System.Windows.Controls;

namespace wpfview.views.layouts
{
    /// <summary>
    /// Interaction logic for PageOnlyLayout.xaml
    /// </summary>
    public partial class PageOnlyLayout : UserControl, ILayout
    {
        public PageOnlyLayout()
        {
            InitializeComponent();
        }

        public FrameworkElement HeaderPanelControl
        {
            get { return null; }
            set {}
        }

        public FrameworkElement PagePanelControl
        {
            // Returns null when the content is not a FrameworkElement; assigning replaces the
            // whole content.
            get { return this.Content as FrameworkElement; }
            set { this.Content = value; }

        }

        public FrameworkElement LinkPanelControl
        {
            get { return null; }
            set { }
        }
        public FrameworkElement SubLinkPanelControl
        {
            get { return null; }
            set { }
        }
        public FrameworkElement FooterPanelControl
        {
            // Write-only, and any footer assigned is discarded.
            set {  }
        }

        public bool HeaderVisible { set {} }
        public bool LinkPanelVisible { set { } }
        public bool SubLinkPanelVisible { set { } }
        public bool FooterVisible { set {  } }

        public bool Visible { set { Visibility = value ? Visibility.Visible : Visibility.Hidden; } }
    }
}
