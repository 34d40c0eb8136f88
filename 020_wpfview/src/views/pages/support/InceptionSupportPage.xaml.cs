/*
 * Builds a support page of titled sections, each holding link buttons that run an action when
 * clicked. CategoriesHardcoded decides which sections and links exist from the customer
 * configuration, app settings and the detected Windows version. The constructor turns each section
 * into a bordered block with a header and a grid of buttons, and adds it to panel. Button icons go
 * through LoadImage, which keeps one image per file name in the images dictionary so a repeated
 * icon is fetched once. Every button carries its action in its Tag, and the shared OnAction
 * handler reads it back from there and runs it through the action manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Color = System.Windows.Media.Color;

using meldanix.controllers;
using PelviMex;
using PelviMex.Actions;
using PelviMex.CustomControls;
using PelviMex.View;
using PelviMex.Utilities.Ui.Presentation;
using static PelviMex.Utilities.Ui.Presentation.Framework;
using PelviMex.Utilities.Ui;

using meldanix.models.properties;

namespace wpfview.views.pages.support
{
    /// <summary>
    /// Interaction logic for InceptionSupportPage.xaml
    /// </summary>
    public partial class InceptionSupportPage : UserControl
    {
        /// <summary>
        /// One button to show: a localization key for its title, the action run on click, and an
        /// icon name that falls back to the diagnostics image when the initializer does not set
        /// one.
        /// </summary>
        private class SupportLink
        {
            public string Key;
            public IAction Action;
            public string ImageFileName = "inc\\tools_diagnostics";
        }

        /// <summary>
        /// A titled group of links, where Key is localized to become the section header.
        /// </summary>
        private class SupportLinksCategory
        {
            public string Key;
            public List<SupportLink> SupportLinks { get; set; }
        }

        /// <summary>
        /// Returns at most two sections, product first and then Windows, in display order. Each
        /// product link is added only when its condition holds, so the product section can end up
        /// empty and is then dropped. The Windows section depends only on the setting, because it
        /// always receives at least the help link and the two web links.
        /// </summary>
        private static IEnumerable<SupportLinksCategory> CategoriesHardcoded()
        {
            List<SupportLinksCategory> categories = new List<SupportLinksCategory>();

            SupportLinksCategory category = new SupportLinksCategory { Key = "label.product", SupportLinks = new List<SupportLink>() };
            // The self-diagnosis and FAQ links appear only for one specific customer value, and
            // unlike the links below they are added even when their URLs are empty.
            if (Core.Instance.Configuration.Customer == "veldarex")
            {
                category.SupportLinks.Add(new SupportLink { Key = "support.tw.self.diag", Action = Core.Instance.ActionFactory.CreateLaunchWebPage(AppSetting.URL_SELF_DIAG.StringValue), ImageFileName = "inc\\troubleshooting_diagnostics" });
                category.SupportLinks.Add(new SupportLink { Key = "support.tw.faq", Action = Core.Instance.ActionFactory.CreateLaunchWebPage(AppSetting.URL_FAQ.StringValue), ImageFileName = "inc\\faq" });
            }
            if (!String.IsNullOrEmpty(AppSetting.URL_SUPPORT.StringValue))
            {
                category.SupportLinks.Add(new SupportLink { Key = "online.support", Action = Core.Instance.ActionFactory.CreateLaunchWebPage(AppSetting.URL_SUPPORT.StringValue), ImageFileName = "inc\\online_support" });
            }
            if (!String.IsNullOrEmpty(AppSetting.URL_DOWNLOADS.StringValue))
            {
                category.SupportLinks.Add(new SupportLink { Key = "drivers.and.downloads", Action = Core.Instance.ActionFactory.CreateLaunchWebPage(AppSetting.URL_DOWNLOADS.StringValue), ImageFileName = "inc\\drivers_downloads" });
            }
            if (!String.IsNullOrEmpty(AppSetting.URL_FORUMS.StringValue))
            {
                category.SupportLinks.Add(new SupportLink { Key = "user.forums", Action = Core.Instance.ActionFactory.CreateLaunchWebPage(AppSetting.URL_FORUMS.StringValue), ImageFileName = "inc\\users" });
                
            }
            if (category.SupportLinks.Any())
            {
                categories.Add(category);
            }

            if (AppSetting.SHOW_WINDOWS_SUPPORT.BoolValue)
            {
                category = new SupportLinksCategory { Key = "drivespace.pie.category.windows", SupportLinks = new List<SupportLink>() };


                // The steps recorder link uses one title key on Windows 8, 8.1 and 10 and another
                // on Windows 7; both start the same external tool.
                if (MainController.Instance.CustomizationManager.IsWindows8 || MainController.Instance.CustomizationManager.IsWindows8Dot1 ||
                    MainController.Instance.CustomizationManager.IsWindows10)
                {
                    category.SupportLinks.Add(new SupportLink { Key = "tool.steps-recorder.name", Action = Core.Instance.ActionFactory.CreateRunExternalToolAction("psr.exe", "", "", false, true, false, null), ImageFileName = "inc\\windows_problem_steps_recorder" });
                }
                if (MainController.Instance.CustomizationManager.IsWindows7)
                {
                    category.SupportLinks.Add(new SupportLink { Key = "problem.steps.recorder", Action = Core.Instance.ActionFactory.CreateRunExternalToolAction("psr.exe", "", "", false, true, false, null), ImageFileName = "inc\\windows_problem_steps_recorder" });
                }

                category.SupportLinks.Add(new SupportLink { Key = "help.and.support", Action = Core.Instance.ActionFactory.CreateShowWindowOSHelp(""), ImageFileName = "inc\\win_help" });
                if (!MainController.Instance.CustomizationManager.IsXP)
                {
                    // Remote assistance does not work on windows 8. 
                    bool is_windows8 = MainController.Instance.CustomizationManager.IsWindows8 || MainController.Instance.CustomizationManager.IsWindows8Dot1 ||
                        MainController.Instance.CustomizationManager.IsWindows10;
                    // Remote assistance is offered on every version except XP and is left out for
                    // one product variant. The last flag passed to the tool action is false on
                    // Windows 8, 8.1 and 10 and true elsewhere.
                    if (Core.Instance.Configuration.Variant != "corsair")
                    {
                        category.SupportLinks.Add(new SupportLink { Key = "windows.remote.assistance", Action = Core.Instance.ActionFactory.CreateRunExternalToolAction(AppSetting.APP_REMOTE_ASSISTANCE.StringValue, "", null, false, false, !is_windows8, null), ImageFileName = "inc\\windows_remote_assistance" });
                    }
                }
                category.SupportLinks.Add(new SupportLink { Key = "support.for.windows", Action = Core.Instance.ActionFactory.CreateLaunchWebPage("http://support.microsoft.com"), ImageFileName = "inc\\support_for_windows" });
                category.SupportLinks.Add(new SupportLink { Key = "microsoft.answers", Action = Core.Instance.ActionFactory.CreateLaunchWebPage("http://answers.microsoft.com"), ImageFileName = "inc\\support_for_windows" });
                

                categories.Add(category);
            }

            return categories;
        }

        /// <summary>
        /// Icon cache keyed by image file name, filled by LoadImage and shared by every button on
        /// the page.
        /// </summary>
        readonly Dictionary<string, ImageSource> images = new Dictionary<string, ImageSource>();

        public InceptionSupportPage()
        {
            InitializeComponent();

            Name = "SupportPage";
            Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.VeryImportant);
            
            foreach (SupportLinksCategory category in CategoriesHardcoded())
            {
                // Each section is a bordered two-row grid with the header in row 0 and the button
                // grid in row 1, followed by 20 units of space below.
                AccessibleBorder topBorder = new AccessibleBorder { Margin = new Thickness(0.0, 0.0, 0.0, 20.0 )};
                Grid superGrid = new Grid();
                superGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
                superGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
                topBorder.Child = superGrid;

                AccessibleBorder headerBorder = new AccessibleBorder();

                AccessibleTextBlock header = new AccessibleTextBlock { Text = MeldanixLocalization.GetString(category.Key), FontWeight = FontWeights.Bold, FontSize = 18.0, Margin = new Thickness(10.0), Foreground = new SolidColorBrush(Color.FromRgb(77, 77, 75)) };

                headerBorder.Child = header;
                superGrid.Children.Add(headerBorder);
                Grid.SetRow(headerBorder, 0);

                // i is the column for the next button and alternates between 0 and 1.
                int i = 0;
                Grid categoryGrid = new Grid();
                categoryGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                categoryGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                categoryGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });


                foreach (SupportLink link in category.SupportLinks)
                {
                    ToolButton toolButton = new ToolButton
                    {
                        BorderBrush = Brushes.Transparent,
                        BorderThickness = new Thickness(0.0),
                        Title = MeldanixLocalization.GetString(link.Key),
                        Name = NameUtility.GetValidName(link.Key),
                        ImageSource = LoadImage(link.ImageFileName),
                        ImageWidth = 32.0,
                        Margin = new Thickness(5),
                    };
                    // The action travels in the button's Tag so that the single OnAction handler
                    // can serve every button.
                    toolButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(link.Action), toolButton);
                    toolButton.Click += OnAction;
                    categoryGrid.Children.Add(toolButton);

                    // Buttons fill two equal columns from left to right, always in the current
                    // last row; after the right column is filled, i wraps to 0 and a new row is
                    // appended. With three links, the first goes to row 0 column 0 and the second
                    // to row 0 column 1, then row 1 is added and the third goes to row 1 column 0.
                    // An even count therefore ends with one empty row.
                    Grid.SetColumn(toolButton, i++);
                    i %= 2;
                    Grid.SetRow(toolButton, (categoryGrid.RowDefinitions.Count - 1));
                    if (i == 0)
                    {
                        categoryGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                    }
                }
                superGrid.Children.Add(categoryGrid);
                Grid.SetRow(categoryGrid, 1);

                panel.Children.Add(topBorder);
            }
        }

        /// <summary>
        /// Requests the image only the first time a name is seen; the callback stores the result in
        /// images under that name, and the final lookup reads that stored entry.
        /// </summary>
        private ImageSource LoadImage(string name)
        {
            if (!images.ContainsKey(name))
            {
                Get.ImageManager.GetImage(name, new PelviMex.View.ImageLoadedPresentationDelegate(
                    (imageSource) =>  {images.Add(name, imageSource); })
                );
            }
            return images[name];
        }

        /// <summary>
        /// Static because it needs nothing from the page: the action comes from the clicked
        /// element's Tag, and a sender whose Tag holds no action is ignored.
        /// </summary>
        private static void OnAction(object sender, RoutedEventArgs e)
        {
            IAction cmd = ElementTagHelper.IActionFromTaggedElement(sender);
            if (cmd != null)
            {
                Core.Instance.ActionManager.Execute(cmd);
            }
        }

    }
}
