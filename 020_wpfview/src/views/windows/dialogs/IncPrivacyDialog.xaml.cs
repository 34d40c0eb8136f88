/*
 * Builds a privacy notice window from localized strings, with OK and close buttons whose tags
 * carry navigation actions. When the note text marks a span with <eula> and </eula>, that span
 * becomes a hyperlink that runs a ShowEULA action. Button_Click runs a button's action and then
 * closes the window.
 */
using System;
using System.Windows;
using PelviMex.Actions;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.View;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.controllers.actions.utility;
using meldanix.models.properties;
using wpfview.views.helpers;

namespace wpfview.views.windows.dialogs
{
    public partial class IncPrivacyDialog
    {
        public IncPrivacyDialog()
        {
            this.InitializeComponent();

            if (MainController.Instance.Core.Configuration.Customer == "veldarex")
            {
                this.Resources =
                new System.Windows.ResourceDictionary()
                {
                    Source = new System.Uri("/wpfview;component/views/CustomControls/Themes/NeonInception.xaml", System.UriKind.Relative)
                };
            }
            
            // Inc specific properties
            Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.None);
            // Making the main window the owner keeps this window above it and closes this window
            // when the main window closes.
            Owner = Application.Current.MainWindow;
            
            OKButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("OKButton", SubpageUpdates.OnScreenChange, String.Empty)), OKButton);
            CloseButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("CloseButton", SubpageUpdates.OnScreenChange, String.Empty)), CloseButton);

            Title = MeldanixLocalization.GetString("title");

            PrivacyTitle.Text = MeldanixLocalization.GetString("PrivacyNotice.menuitem");
            PrivacyNote.Text = MeldanixLocalization.GetString("PrivacyNotice.learnmore.text");
            OKButton.Content = MeldanixLocalization.GetString("MessageBox.OK");

            LayoutUpdated += (a, b) => WindowHelper.UpdateWindowRegion(this, WindowBorder);

            // Reads back the text just assigned, so the marker split below works on the localized
            // string.
            String text = PrivacyNote.Text;

            // Only the first <eula> and the first </eula> are used. Example: "Read
            // <eula>terms</eula> now" gives first_index 5 and second_index 16, so the parts are
            // "Read ", Substring(11, 5) = "terms" and Substring(23) = " now"; 6 and 7 are the
            // marker lengths.
            if (text != null && text.Contains("<eula>") && text.Contains("</eula>"))
            {
                // Clearing the inlines drops the plain text that still contains the markers before
                // the three parts are added.
                PrivacyNote.Inlines.Clear();
                int first_index = text.IndexOf("<eula>");
                int second_index = text.IndexOf("</eula>");
                string first_part = text.Substring(0, first_index);
                string middle_part = text.Substring(first_index + 6, second_index - first_index - 6);
                string end_part = text.Substring(second_index + 7);

                PrivacyNote.Inlines.Add(first_part);

                AccessibleHyperlink hyper = new AccessibleHyperlink();
                hyper.Style = UIElementHelper.FindResource("hyperLinkStyle") as Style;

                hyper.Inlines.Add(middle_part);
                hyper.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new ShowEULA()), hyper);
                hyper.Click += EULALink_Click;

                PrivacyNote.Inlines.Add(hyper);

                PrivacyNote.Inlines.Add(end_part);
            }

            if (PelviMex.Core.Instance.Localization.IsRtlLanguage)
            {
                FlowDirection = FlowDirection.RightToLeft;
            }
        }
        /// <summary>
        /// Runs the ShowEULA action stored in the link's tag; the window stays open.
        /// </summary>
        private static void EULALink_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            Close();
        }
    }
}
