/*
 * Builds a new Help context menu on each call. The menu's resource dictionary is chosen by the
 * configured main page style. The Title and About entries are always added, and a separator comes
 * before About. Remote assistance, Windows help, privacy notice and update entries are added only
 * when their AppSetting flags are set. Every item stores its action in its Tag through
 * ElementTagHelper and shares one Click handler, which reads the action back from the sender and
 * hands it to the ActionManager wrapped in a DelayedAction.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelviMex;
using PelviMex.Actions;
using PelviMex.View;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.controllers.actions.utility;
using meldanix.helpers;
using meldanix.interfaces;
using meldanix.models;
using meldanix.models.externaltools;
using meldanix.models.properties;
using wpfview.controllers.actions.pagenav;

namespace wpfview.views.headers
{
    internal static class HelpDropDown
    {
        public static ContextMenu GetHelpContextMenuStrip()
        {
            ContextMenu m = new ContextMenu() { Name = "Help" };
            // A page style other than these two leaves the menu's Resources as they are.
            switch(AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>())
            {
                case PageStyle.RENBELIX_PAGE_STYLE:
                    m.Resources = new ResourceDictionary { Source = new Uri("pack://application:,,,/PelviMex.Themes.Renbelix;component/MenuItem.xaml", UriKind.RelativeOrAbsolute) };
                    break;
                case PageStyle.INC_PAGE_STYLE:
                    m.Resources = new ResourceDictionary { Source = new Uri("pack://application:,,,/PelviMex.Themes.Inc;component/ContextMenu.xaml", UriKind.RelativeOrAbsolute) };
                    break;
            }
            // The menu itself is tagged as important but non-interactive, unlike its items, whose
            // tags carry actions.
            m.Tag = ElementTagHelper.CreateFromElement(m, UIElementSignificance.IMPORTANT_NON_INTERACTIVE);

            MenuItem item = new MenuItem()
            {
                Header = MeldanixLocalization.GetString("helpMenu.Title"),
                InputGestureText = "F1",
                Name = "Title"
            };
            item.Click += item_Click;
            item.PreviewMouseRightButtonUp += item_PreviewMouseRightButtonUp;
            // The shared item_Click handler later pulls this action back out of the tag; an item
            // whose tag yields no action does nothing when clicked.
            item.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(new ShowHelpWindow()),
                item);
            m.Items.Add(item);
            // The enumeration state is read only while the menu is built. If machine enumeration
            // has not reached ENUMERATED, the title entry stays disabled with a loading header in
            // this menu instance, even after enumeration finishes.
            if (MainController.Instance.EnumerationManager.MachineEnumeratedState != EnumerationState.ENUMERATED)
            {
                item.IsEnabled = false;
                item.Header = MeldanixLocalization.GetString("helpMenu.loading.Title");
            }

            // The same item variable is reused for each optional entry, and each entry gets its
            // handlers and tag before it is added.
            if (AppSetting.SHOW_HELP_REMOTEASSISTANCE.BoolValue)
            {
                item = new MenuItem()
                {
                    Header = MeldanixLocalization.GetString("CUIWindow.RA"),
                    Name = "RemoteAssistance"
                };
                item.Click += item_Click;
                item.PreviewMouseRightButtonUp += item_PreviewMouseRightButtonUp;
                item.Tag = ElementTagHelper.CreateFromElement(
                    new ElementTagWithAction(ExternalToolsUtility.REMOTE_ASSISTANCE),
                    item);
                m.Items.Add(item);
            }

            if (AppSetting.SHOW_WINDOWS_HELPANDSUPPORT.BoolValue)
            {
                item = new MenuItem()
                {
                    Header = MeldanixLocalization.GetString("Helppage.winhelp.title"),
                    Name = "HelpAndSupport"
                };
                item.Click += item_Click;
                item.PreviewMouseRightButtonUp += item_PreviewMouseRightButtonUp;
                item.Tag = ElementTagHelper.CreateFromElement(
                    new ElementTagWithAction(new ShowWindowsOSHelp("")),
                    item);
                m.Items.Add(item);
            }

            if (AppSetting.SHOW_HELP_PRIVACYNOTICE.BoolValue)
            {
                item = new MenuItem()
                {
                    Header = MeldanixLocalization.GetString("PrivacyNotice.menuitem"),
                    Name = "PrivacyNotice"
                };
                item.Click += item_Click;
                item.PreviewMouseRightButtonUp += item_PreviewMouseRightButtonUp;
                item.Tag = ElementTagHelper.CreateFromElement(
                    new ElementTagWithAction(new ShowPrivacyNotice(true)),
                    item);
                m.Items.Add(item);
            }

            // The entry needs both flags. Its header and enabled state are taken from
            // UpdateManager at build time, so it is disabled while a background update is running.
            if (AppSetting.SHOW_HELP_CHECK_FOR_UPDATES.BoolValue && AppSetting.USE_APPLICATION_UPDATE.BoolValue)
            {
                item = new MenuItem()
                {
                    Header = MainController.Instance.UpdateManager.DisplayUpdateText,
                    IsEnabled = !MainController.Instance.UpdateManager.IsBackgroundUpdateInProgress,
                    Name = "CheckForUpdates"
                };
                item.Click += item_Click;
                item.PreviewMouseRightButtonUp += item_PreviewMouseRightButtonUp;
                item.Tag = ElementTagHelper.CreateFromElement(
                    new ElementTagWithAction(new ShowUpgradeDialog()),
                    item);
                m.Items.Add(item);
            }

            m.Items.Add(new Separator());
            item = new MenuItem()
            {
                Header = MeldanixLocalization.GetString("title.about"),
                Name = "About"
            };
            item.Click += item_Click;
            item.PreviewMouseRightButtonUp += item_PreviewMouseRightButtonUp;
            item.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(new ShowAboutDialog()),
                item);

            m.Items.Add(item);

            return m;
        }

        /// <summary>
        /// Marking the right-button release as handled stops it from being processed further for
        /// the menu item.
        /// </summary>
        private static void item_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private static void item_Click(object sender, RoutedEventArgs e)
        {
            // A null result means the sender's tag carries no action, and the click is ignored.
            IAction a = ElementTagHelper.IActionFromTaggedElement(sender);
            if (a != null)
            {
                // The action is not executed directly; it is wrapped in a DelayedAction with the
                // value 700 and passed to the ActionManager.
                MainController.Instance.ActionManager.Execute(new DelayedAction(a, 700));
            }
        }
    }
}
