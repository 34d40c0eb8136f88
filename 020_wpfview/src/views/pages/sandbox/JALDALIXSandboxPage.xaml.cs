/*
 * Sandbox page that shows one collapsed expander for each ExpanderColor value, each styled by the
 * decorator for its colour. It also offers buttons that run navigation actions through the main
 * controller's action manager to open other pages.
 */
using System.Windows;
using System.Windows.Controls;
using wpfview.controllers.actions.pagenav;
using wpfview.views.CustomControls.Expander;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using System;
using PelviMex;
using System.Windows.Media;
using Odyssey.Controls;

namespace wpfview.views.pages.sandbox
{
    public partial class JALDALIXSandboxPage : UserControl
    {
        public JALDALIXSandboxPage()
        {
            InitializeComponent();
            // Enum.GetValues yields the colours in declaration order, so adding a value to
            // ExpanderColor adds one more expander here with no other change.
            foreach (JALDALIXOdcExpanderDecorator.ExpanderColor color in Enum.GetValues(typeof(JALDALIXOdcExpanderDecorator.ExpanderColor)))
            {
                // Each expander gets its own Label holding the same fixed multi-line text. Courier
                // New keeps every character the same width, so the lines stay aligned. The header
                // is the enum value itself, which is displayed through its string form.
                OdcExpander odcExpander = new OdcExpander
                {
                    Header = color,
                    Content = new Label()
                    {
                        Content = @"                    (`'`'`'`'`)
                     |       |
                     |       |
                     |       |
    -----..        (()----   |
   |        ||     (_        |
   |        ||       |       |
   |        ||       |       |
   |        ||       /\   ..--
   '--------''   /\  ||-''    \
      /   \      \ \//   ,,   \---.
   .---------.    \./ |~| /__\  \  |
___|_________|__|""-.___ / ||   |  |
|               | .-----'  ||   |  |
|               |CC.-----.      |  |
|               |  '-----'      |  |-XQZ
                                |  |",
                        FontFamily = new FontFamily("Courier New")
                    },
                    IsExpanded = false
                };
                // The panel receives the value that SetProperties returns, so it holds whatever
                // the decorator hands back for this colour.
                contentPanel.Children.Add(JALDALIXOdcExpanderDecorator.SetProperties(odcExpander, color));
            }
        }


        private void sysinfoButton_Click(object sender, RoutedEventArgs e)
        {
            MainController.Instance.ActionManager.Execute(new ShowPerformanceAndConfigurationHistoryPage());
        }

        private void basicsysinfo_button_Click(object sender, RoutedEventArgs e)
        {
            MainController.Instance.ActionManager.Execute(new ShowDiskUtilityAppPage());
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The page add-on is named by a type-name string wrapped as an identifier, not by a
            // direct type reference.
            MainController.Instance.ActionManager.Execute(new ShowPageAddOn((IProcessUniqueIdentification)new StringToIProcessUniqueIdentification("PelviMex.AddOns.Inc.Pages.Home.EssentialsHomePageAddOn")));
        }
        private void InceptionDevicePage(object sender, RoutedEventArgs e)
        {
            MainController.Instance.ActionManager.Execute(new ShowScriptConfirmationPage());
        }
    }
}
