/*
 * Builds the about dialog. It loads localized title, body and version text into named elements,
 * and tags the two buttons so that a click runs their tracked action before the dialog closes. It
 * also keeps the window region matched to its border on every layout pass. Right-to-left languages
 * flip the flow direction, and one configured customer value replaces the resource dictionary with
 * a different theme.
 */
using System;
using System.Windows;
using PelviMex.Utilities.Ui.Presentation;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.models.properties;
using PelviMex;
using PelviMex.Actions;
using PelviMex.View;
using wpfview.views.helpers;

namespace wpfview.views.windows.dialogs
{
    /// <summary>
    /// Interaction logic for IncAboutDialog.xaml
    /// </summary>
    public partial class IncAboutDialog
    {
        public IncAboutDialog()
        {
            InitializeComponent();

            // Assigning Resources replaces the window's dictionary as a whole instead of merging
            // the theme into it.
            if (MainController.Instance.Core.Configuration.Customer == "veldarex")
            {
                Resources = new ResourceDictionary
                {
                    Source = new Uri(@"/wpfview;component/views/CustomControls/Themes/NeonInception.xaml", UriKind.Relative)
                };
            }

            Owner = Application.Current.MainWindow;

            OKButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple(@"OKButton")), OKButton);
            CloseButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple(@"CloseButton")), CloseButton);

            Title = MeldanixLocalization.GetString(@"title.about");
            AboutNote.Text = MeldanixLocalization.GetString(@"AboutPage.mainText");

            // The blank-line separator is added only when the main text is non-empty, so an empty
            // main text leaves the minor text with no leading gap.
            if (!string.IsNullOrEmpty(AboutNote.Text))
            {
                AboutNote.Text += "\r\n\r\n";
            }
            AboutNote.Text += MeldanixLocalization.GetString(@"AboutPage.minorText");

            VersionLabel.Inlines.Add(MeldanixLocalization.GetString(@"AboutPage.version"));
            OKButton.Content = MeldanixLocalization.GetString(@"MessageBox.OK");

            VersionText.Inlines.Add(MainController.Instance.Core.VersionInformation.GetFullVersion());

            // Runs on every layout pass, so the window region follows WindowBorder whenever size
            // or content changes.
            LayoutUpdated += (a, b) => WindowHelper.UpdateWindowRegion(this, WindowBorder);

            Name = @"AboutDialog";
            Tag = ElementTagHelper.CreateFromElement(this);

            if (Core.Instance.Localization.IsRtlLanguage)
            {
                FlowDirection = FlowDirection.RightToLeft;
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Both buttons share this handler, and the tagged action runs before Close while the
            // window is still open.
            sender.ExecuteActionOfTaggedElement();
            Close();
        }

    }
}
