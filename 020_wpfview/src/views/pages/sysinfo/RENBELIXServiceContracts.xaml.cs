/*
 * Code-behind for a service contracts panel. The constructor fills the XAML elements with an
 * image, localized captions and upper-cased tier titles, and wires the link to an action. The
 * action is stored in the link's Tag when the control is built, and Link_Click reads it back from
 * there and hands it to the action manager.
 */
using meldanix.controllers;
using System.Windows;
using System.Windows.Controls;
using PelviMex.Actions;
using PelviMex.View;
using meldanix.models.properties;
using wpfview.models.properties;

namespace wpfview.views.pages.sysinfo
{
    public partial class RENBELIXServiceContracts : UserControl
    {
        public RENBELIXServiceContracts()
        {
            InitializeComponent();

            ServiceContractsGraph.Source = ImageManagerFactory.GetImage("RENBELIX\\service_contracts_graph");
            // Mirrors the graph when the current language is right-to-left.
            ServiceContractsGraph.FlowDirection = MeldanixLocalization.IsRTLLanguage ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;

            DescriptionText.Inlines.Add(MeldanixLocalization.GetString("gethelp.servicecontracts.caption"));
            // The link text shown here is fixed, but the page that opens comes from the
            // gethelp.servicecontracts.url setting, which is looked up with a null default.
            ServiceContractsLink.Inlines.Add("www.vendor.example/servicecontracts");
            ServiceContractsLink.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(MainController.Instance.ViewController.ActionFactory.CreateLaunchWebPage(AppSetting.GetSetting("gethelp.servicecontracts.url", null))),
                ServiceContractsLink
            );
            
            PremiumTitle.Inlines.Add(MeldanixLocalization.GetString("sysinfo.servicecontracts.premium.title").ToUpper());
            PremiumDesc.Inlines.Add(MeldanixLocalization.GetString("sysinfo.servicecontracts.premium.description"));
            AdvancedTitle.Inlines.Add(MeldanixLocalization.GetString("sysinfo.servicecontracts.advanced.title").ToUpper());
            AdvancedDesc.Inlines.Add(MeldanixLocalization.GetString("sysinfo.servicecontracts.advanced.description"));
            BasicTitle.Inlines.Add(MeldanixLocalization.GetString("sysinfo.servicecontracts.basic.title").ToUpper());
            
        }
        private void Link_Click(object sender, RoutedEventArgs e)
        {
            // This depends on the Tag set in the constructor, so any element that raises this
            // handler must carry such a tag.
            IAction action = ElementTagHelper.IActionFromTaggedElement(sender);
            
            MainController.Instance.ActionManager.Execute(action);
        }
    }
}
