/*
 * Header control that fills its localized title and powered-by texts and a product hyperlink. The
 * hyperlink's tag carries a show-home-page action created by the core ActionFactory, and
 * Button_Click runs whatever action the sender's tag holds. After each executed page action,
 * handled on the UI thread, the hyperlink is disabled while the home page is shown and enabled
 * otherwise.
 */
using System.Windows;
using System.Windows.Controls;
using PelviMex;
using PelviMex.View;
using meldanix.controllers;
using meldanix.models.properties;
using wpfview.controllers.actions.pagenav;

namespace wpfview.views.headers
{
    /// <summary>
    /// Interaction logic for RENBELIXHeader.xaml
    /// </summary>
    public partial class RENBELIXHeader : UserControl
    {
        public RENBELIXHeader()
        {
            InitializeComponent();

            this.PoweredByTextBlock.Text = MeldanixLocalization.GetString("footer.logo");
            this.TitleTextBlock.Text = MeldanixLocalization.GetString("title");

            this.ProductHyperlink.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(MainController.Instance.Core.ActionFactory.CreateShowHomePage()),
                this.ProductHyperlink);
            this.ProductHyperlink.Inlines.Add(MeldanixLocalization.GetString("home.product.name"));

            MainController.Instance.ActionManager.OnPageActionExecuted += OnPageActionExecuted;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

        void OnPageActionExecuted(object sender, PageActionExecutedEvtArgs e)
        {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                // The handler re-queues itself on the UI thread and returns, so the hyperlink is
                // changed only there.
                Core.Instance.UISynchronization.QueueTask(delegate { this.OnPageActionExecuted(sender, e); });
                return;
            }

            this.ProductHyperlink.IsEnabled = !(e.PageAction is ShowHomePage);
        }
    }
}
