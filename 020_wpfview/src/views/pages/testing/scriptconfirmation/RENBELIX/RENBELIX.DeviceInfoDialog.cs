/*
 * Builds a modal dialog that shows a device's system information and saves it to a file. In the
 * ModernLaptop page style it shows a left navigation column with two tabs, a filtered summary and
 * all properties. When a tab is checked, the dialog swaps the matching prebuilt panel into
 * contentGrid. In other page styles only the all-properties panel is shown. Each panel's table is
 * filled by a DeviceSysinfoIterator whose third argument is true for the filtered set and false
 * for all properties. Saving reads which panel is currently in contentGrid, picks a file path,
 * runs the same iterator into an HTML or text formatter, and writes the result.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;

using PelviMex.CustomControls;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;

using zalnono;
using meldanix.controllers;
using meldanix.interfaces;
using meldanix.models.device;
using meldanix.models.properties;
using meldanix.views.pages.sysinfo;

using wpfview.views.windows.dialogs;
using DateTime = System.DateTime;

namespace wpfview.views.pages.testing.scriptconfirmation.RENBELIX
{
    internal class RENBELIXDeviceInfoDialog : RENBELIXDiagInfoDialog
    {
        private readonly Device device;
        /// <summary>
        /// Holds whichever panel is visible. OnSaveClicked reads Children[0] here, so it relies on
        /// a panel having been added, which the constructor does in both page styles.
        /// </summary>
        private Grid contentGrid;

        /// <summary>
        /// Both panels are built once and reused. navButton_Checked only moves them in and out of
        /// contentGrid, so switching tabs does not rerun the iterators.
        /// </summary>
        private readonly Grid summaryPanel = new Grid();
        private readonly Grid detailedPanel = new Grid();

        /// <summary>
        /// Left-hand list of tab buttons; it only receives buttons in the ModernLaptop style.
        /// </summary>
        private readonly StackPanel NavigationStack;

        public RENBELIXDeviceInfoDialog(Device device)
        {
            this.device = device;
            contentGrid = new Grid();

            Name = "DeviceInfoDialog";
            ((TextBlock)TitleText).Text = " " + MeldanixLocalization.GetString("allDeviceProperties-noSummaryPage");
            Tag = PelviMex.View.ElementTagHelper.CreateFromElement(this, PelviMex.View.UIElementSignificance.Medium);

            Grid navigationLayout = new Grid();

            NavigationStack = new StackPanel
                {
                    Orientation = Orientation.Vertical
                };

            // ModernLaptop layout uses a fixed 165-pixel navigation column, and a star column
            // takes the remaining width for contentGrid.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.ModernLaptop)
            {
                navigationLayout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(165, GridUnitType.Pixel) });
                navigationLayout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

                AccessibleBorder backgroundBorder = new AccessibleBorder
                    {
                        Style = UIElementHelper.FindResource("NavigationBackground") as Style
                    };
                navigationLayout.Children.Add(backgroundBorder);
                backgroundBorder.Child = NavigationStack;

                navigationLayout.Children.Add(contentGrid);
                Grid.SetColumn(contentGrid, 1);

                TouchCapableScrollViewer summaryScrollViewer = new TouchCapableScrollViewer
                    {
                        Margin = new Thickness(30, 10, 0, 0),
                        VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                        HorizontalScrollBarVisibility = ScrollBarVisibility.Auto
                    };

                DeviceInfoTable summaryInfoTable = new DeviceInfoTable(device.description(), device.deviceType().iconName())
                    {
                        Margin = new Thickness(0, 10, 30, 0),
                    };

                DeviceSysinfoUIHandler handler = new DeviceSysinfoUIHandler(summaryInfoTable);
                // Passing true selects the filtered property set that the summary tab shows;
                // saving from this tab passes the same value.
                new DeviceSysinfoIterator(device, handler, true).Start();
                summaryScrollViewer.Content = summaryInfoTable;

                summaryPanel.Children.Add(summaryScrollViewer);

                NavigationButton summaryTabNavigationButton = new NavigationButton
                    {
                        Name = "SummaryTab",
                        Title = MeldanixLocalization.GetString("filteredDeviceProperties"),
                        Style = UIElementHelper.FindResource("DialogNavigationItem") as Style,
                        FontSize = 16
                    };
                summaryTabNavigationButton.Tag = PelviMex.View.ElementTagHelper.CreateFromElement(new PelviMex.View.ElementTagWithAction(
                                                                                                      new meldanix.controllers.actions.pagenav.SubpageSimple(
                                                                                                          summaryTabNavigationButton.
                                                                                                              Name, PelviMex.Actions.SubpageUpdates.PostTitleChange, "")),
                                                                                                  summaryTabNavigationButton);

                // Handlers are attached before IsChecked is set below, so setting it raises
                // Checked and puts summaryPanel into contentGrid as the initial view.
                summaryTabNavigationButton.Checked += navButton_Checked;
                summaryTabNavigationButton.Click += navButton_Click;
                NavigationStack.Children.Add(summaryTabNavigationButton);

                summaryTabNavigationButton.IsChecked = true;
            }

            TouchCapableScrollViewer detailedScrollViewer = new TouchCapableScrollViewer
            {
                Margin = new Thickness(10), 
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto
            };

            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.ModernLaptop)
            {
                detailedScrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            }

            // The all-properties panel is built in every page style, since it is the only content
            // outside ModernLaptop.
            DeviceInfoTable detailedInfoTable = new DeviceInfoTable(device.description(), device.deviceType().iconName());

            DeviceSysinfoUIHandler detailedHandler = new DeviceSysinfoUIHandler(detailedInfoTable);
            new DeviceSysinfoIterator(device, detailedHandler, false).Start();
            detailedScrollViewer.Content = detailedInfoTable;

            detailedPanel.Children.Add(detailedScrollViewer);

            // Margins are reassigned here to match the summary panel's spacing in the wider
            // layout.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.ModernLaptop)
            {
                detailedScrollViewer.Margin = new Thickness(30, 10, 0, 0);
                detailedInfoTable.Margin = new Thickness(0, 10, 30, 0);

                NavigationButton detailedTabNavigationButton = new NavigationButton
                    {
                        Name = "DetailedTab",
                        Title = MeldanixLocalization.GetString("allDeviceProperties"),
                        Style = UIElementHelper.FindResource("DialogNavigationItem") as Style,
                        FontSize = 16
                    };
                detailedTabNavigationButton.Tag = PelviMex.View.ElementTagHelper.CreateFromElement(new PelviMex.View.ElementTagWithAction(
                                                                                                       new meldanix.controllers.actions.pagenav.SubpageSimple(
                                                                                                           detailedTabNavigationButton.
                                                                                                               Name, PelviMex.Actions.SubpageUpdates.PostTitleChange, "")),
                                                                                                   detailedTabNavigationButton);

                detailedTabNavigationButton.Checked += navButton_Checked;
                detailedTabNavigationButton.Click += navButton_Click;
                NavigationStack.Children.Add(detailedTabNavigationButton);

                // ContentGrid from the base dialog hosts the whole navigation layout here, with
                // contentGrid inside its second column.
                ContentGrid.Children.Add(navigationLayout);
            }
            else
            {
                // Without navigation, detailedPanel is placed once and never swapped, so saving
                // always takes the all-properties path.
                contentGrid.Children.Add(detailedPanel);
                ContentGrid.Children.Add(contentGrid);
            }
        }

        /// <summary>
        /// Runs the navigation action stored in the button's Tag, which is the SubpageSimple set up
        /// in the constructor.
        /// </summary>
        private static void navButton_Click(object sender, RoutedEventArgs e)
        {
            PelviMex.View.ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

        /// <summary>
        /// Picks the panel by button name: "SummaryTab" contains "Summary" and shows summaryPanel,
        /// while "DetailedTab" does not and shows detailedPanel.
        /// </summary>
        private void navButton_Checked(object sender, RoutedEventArgs e)
        {
            RadioButton navButton = sender as RadioButton;
            contentGrid.Children.Clear();
            if (navButton == null)
                return;

            contentGrid.Children.Add(navButton.Name.Contains("Summary") ? summaryPanel : detailedPanel);
        }

        protected override void OnSaveClicked()
        {
            // True when the all-properties panel is showing; it is negated below to give the
            // iterator's filtered flag.
            bool allProperties = contentGrid.Children[0] == detailedPanel;
            string savedFilename;
            string filename;
            string invalidFileNameChars = new string(System.IO.Path.GetInvalidFileNameChars());

            // OldUINoSummary only changes the title used in the file name.
            bool mpsIsNoSummary = AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.OldUINoSummary;

            IDeviceSysinfoHandler infoHandler = null;

            // Only the exact string "Desktop" skips the save dialog; any other value shows one.
            bool autosaveSet = AppSetting.AUTOSAVE_FILE_LOCATION.StringValue == "Desktop";

            if (autosaveSet)
            {
                // Builds Desktop\Title - Name_yyyyMMdd_HHmmss.html from the current local time.
                // Characters invalid in file names become spaces, so a device named A/B becomes A
                // B. The name always ends in .html, so this path always uses the HTML formatter.
                savedFilename = string.Format("{0}\\{1}_{2:yyyyMMdd}_{2:HHmmss}.html",
                                    Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                                    (mpsIsNoSummary ? MeldanixLocalization.GetString("allDeviceProperties-noSummaryPage") :
                                     allProperties ? MeldanixLocalization.GetString("allDeviceProperties") : MeldanixLocalization.GetString("filteredDeviceProperties")) + " - " +
                                    Regex.Replace(device.name(), "[" + Regex.Escape(invalidFileNameChars) + "]", " "),
                                    DateTime.Now);
                // The confirmation is shown before the file is written below.
                MainController.Instance.ViewController.ShowMessageBox(MeldanixLocalization.GetString("autoSaveConfirmation"),
                                                                      MeldanixLocalization.GetString("TestResultsPage.save"),
                                                                      PelviMex.View.MELDANIXMessageBoxOption.OK,
                                                                      PelviMex.View.MELDANIXMessageBoxLook.Info,
                                                                      PelviMex.View.MELDANIXMessageBoxType.Desktop);
            }
            else
            {
                // The suggested name uses the raw device name. An empty or null result means the
                // dialog was cancelled, and nothing is saved.
                filename = meldanix.helpers.Utilities.SaveFileDialogUtil.ShowDialog((mpsIsNoSummary ? MeldanixLocalization.GetString("allDeviceProperties-noSummaryPage") :
                                                                                allProperties ? MeldanixLocalization.GetString("allDeviceProperties") : MeldanixLocalization.GetString("filteredDeviceProperties"))
                                                                                    + " - " + device.name(),
                                                                          "html",
                                                                          meldanix.helpers.Utilities.FileDialogFilterExtensions.GetTextAndHtmlExtensionsFilter());
                if (string.IsNullOrEmpty(filename))
                    return;

                savedFilename = filename;
            }

            // The extension test is case-sensitive. Any other ending, such as a .txt choice, gets
            // the text formatter titled with the file name without its extension.
            bool isHtml = savedFilename.EndsWith("html");

            if (isHtml)
            {
                infoHandler = new meldanix.views.custom.formatters.DeviceInformationHTML(true, false);
            }
            else
            {
                infoHandler = new meldanix.views.custom.formatters.DeviceInformationText(System.IO.Path.GetFileNameWithoutExtension(savedFilename));
            }

            // Regenerates the data rather than reusing the on-screen table, with the same filter
            // flag the visible panel was built with.
            new DeviceSysinfoIterator(device, infoHandler, !allProperties).Start();

            // The version is appended after all device properties have been collected.
            infoHandler.AddVersion();

            PelviMex.Utilities.IO.StreamWriterUtility.Write(infoHandler.ToString(), true, savedFilename);
        }

        protected override void OnCancelClicked()
        {
            Close();
        }
    }
}
