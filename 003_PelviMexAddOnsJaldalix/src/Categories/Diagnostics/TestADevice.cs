/*
 * Holds two parts of the diagnostics category. TestADeviceAddOn is a template item with two lines
 * of text, no status and a button to the script confirmation page. WPFSystemTestsContent is the
 * control SystemTestsAddOn places in presentation containers. Its constructor turns localized
 * paragraphs into a FlowDocument, labels three test buttons and stores on each a script-running
 * action whose argument ends in the current pass count. Clicks on buttons and document hyperlinks
 * run the action kept in the element's Tag, and choosing a pass count in the combo box updates
 * passes and rebuilds those three actions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Navigation;
using PelviMex.Utilities.SystemInformation;
using PelviMex.Actions;
using System.Windows.Controls;
using PelviMex.View;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.Utilities.Ui.Presentation;
using System.Windows.Markup;
using System.Windows.Media;
using System.Collections;
using PelviMex.SystemInformation;
using Paragraph = System.Windows.Documents.Paragraph;
using Span = System.Windows.Documents.Span;
using List = System.Windows.Documents.List;
using TextBlock = System.Windows.Controls.TextBlock;

namespace PelviMex.AddOns.Jaldalix.Categories.Diagnostics {
    [LogicalCategories(typeof(LogicalCategory<DiagnosticsCategoryType>))]
    [Singleton]
    public class TestADeviceAddOn : SystemToolsActionItemBase {
        public TestADeviceAddOn() {
            base.Priority = 2.4294652582343126;

            base.Label = this.GetLocalizedString("TestADevice.title");

            OmitFromLayout = false;
        }

        [Dependencies(typeof(SystemInformationGathered))]
        public override void AddBodyToContainer(IViewContainer viewContainer) {
            base.AddBodyToContainer(viewContainer);
        }

        protected override void SetTemplateData(ViewTemplateData templateData) {
            templateData.Background = new ImageBackground(@"scriptlets\backgrounds\TestADevice");

            templateData.AddElement(new SimpleParagraph(this.GetLocalizedString("TestADevice.graph1") + "\n" + this.GetLocalizedString("TestADevice.graph2")));
        }
        
        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus() {
            // Always None; this item only offers the button below.
            return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.None, "None");
        }

        protected override IEnumerable<IViewNavigationLink> GetButtons() {
            // The button's action shows the script confirmation page. The constructor takes the
            // English-formatted title, and Label takes the localized one.
            return new[]
                       {
                           new PelviMex.Utilities.AddOn.Navigation.Button(this.GetFormatedEnglishString("TestADevice.title")) { Label = this.GetLocalizedString("TestADevice.title"), Action = Core.Instance.ActionFactory.CreateShowScriptConfirmationPage() }
                       };
        }
    }

    public partial class WPFSystemTestsContent : UserControl {
        public WPFSystemTestsContent() {
            // Must run first, because it creates the named controls from markup (AddOnImage,
            // FlowDoc, the buttons, the label and the combo box) that the rest of the constructor
            // uses.
            InitializeComponent();

            // Read before the FlowDocument is built, since the document takes its font family from
            // it.
            this.ff = GetUserFontType();

            string imagePath = System.Windows.Forms.Application.StartupPath + @"\Images\scriptlets\backgrounds\SystemTests.png";
            AddOnImage.Source = BitmapImageIgnoreProfile.GetBitmapImage(imagePath);

            FlowDocument doc = new FlowDocument() { FontFamily = ff, FontSize = 13, TextAlignment = TextAlignment.Left,
                PagePadding = new Thickness(15), Cursor = Cursors.Arrow, LineStackingStrategy = LineStackingStrategy.MaxHeight };

            //Set the FlowDocumentScrollViewer's document to our document.
            FlowDoc.Document = doc;
            // These paragraphs go into the document as blocks. Their text is also appended to
            // FlowDoc.OverriddenContent, each span followed by a period and a space: spans "A" and
            // "B" give "A. B. ".
            List<IParagraph2> paragraphs = new List<IParagraph2>();

            paragraphs.Add(new SimpleParagraph(Core.Instance.Localization.GetAlternateString("scriptlets", "SystemTests.graph1")));
            paragraphs.Add(new SimpleParagraph(Core.Instance.Localization.GetAlternateString("scriptlets", "SystemTests.graph2")));

            foreach(IParagraph2 paragraph in paragraphs){
                doc.Blocks.Add(GetDocumentViewParagraph(paragraph));
                foreach (ISpan spanFromParagraph in paragraph.Spans) {
                    FlowDoc.OverriddenContent = FlowDoc.OverriddenContent + spanFromParagraph.Text + ". ";
                }
            }
            {
                // The three test descriptions become a WPF List after the intro paragraphs, in the
                // same order as the three buttons. Their text is appended to OverriddenContent in
                // the same way.
                List<IParagraph2> listItems = new List<IParagraph2>();

                listItems.Add(
                    new SimpleParagraph(Core.Instance.Localization.GetAlternateString("scriptlets", "SystemTests.test1.description")));
                listItems.Add(new SimpleParagraph(Core.Instance.Localization.GetAlternateString("scriptlets", "SystemTests.test2.description")));
                listItems.Add(new SimpleParagraph(Core.Instance.Localization.GetAlternateString("scriptlets", "SystemTests.test3.description")));

                List listControl = new List();
                foreach (var paragraph in listItems) {
                    listControl.ListItems.Add(new ListItem(GetDocumentViewParagraph(paragraph)));
                    foreach (ISpan spanFromParagraph in paragraph.Spans) {
                        FlowDoc.OverriddenContent = FlowDoc.OverriddenContent + spanFromParagraph.Text + ". ";
                    }
                }
                doc.Blocks.Add(listControl);
            }

            // All three buttons share one handler that runs whatever action the clicked button's
            // Tag holds, so a button does nothing until SetActions has set its Tag.
            QuickTestButton.Click += new System.Windows.RoutedEventHandler(this.ButtonOrLinkClicked);
            QuickTestButton.Content = Core.Instance.Localization.GetAlternateString("scriptlets", "SystemTests.test1.title");
            FullTestButton.Click += new System.Windows.RoutedEventHandler(this.ButtonOrLinkClicked);
            FullTestButton.Content = Core.Instance.Localization.GetAlternateString("scriptlets", "SystemTests.test2.title");
            StressTestButton.Click += new System.Windows.RoutedEventHandler(this.ButtonOrLinkClicked);
            StressTestButton.Content = Core.Instance.Localization.GetAlternateString("scriptlets", "SystemTests.test3.title");
            SetActions();
            
            FlowDoc.PreviewMouseWheel += _ScrollViewer_Scroll;

            // block clicks from being handled. we want them handled on the button and only on the button
            doc.PreviewMouseDown += new MouseButtonEventHandler((object sender, MouseButtonEventArgs e) => {
                // Text in a hyperlink arrives here as a Run whose Parent is the
                // AccessibleHyperlink, because GetDocumentViewParagraph adds each Run directly
                // into its span.
                object parent = null;
                if (e.OriginalSource is FrameworkContentElement) {
                    parent = ((FrameworkContentElement)e.OriginalSource).Parent;
                }
                else if(e.OriginalSource is FrameworkElement) {
                    parent = ((FrameworkElement)e.OriginalSource).Parent;
                }
                // hyperlinks handle their own actions
                if(parent != null && parent is AccessibleHyperlink){
                    e.Handled = false;
                }
                else {
                    e.Handled = true;
                }
            });

            PassesLabel.Text = Core.Instance.Localization.GetString("TestConfirmationPage.passcount.label");

            // Set before the handler is attached, so selecting the first entry neither runs the
            // handler nor rebuilds the actions.
            NumbersComboBox.SelectedIndex = 0;
            NumbersComboBox.SelectionChanged += new SelectionChangedEventHandler(passesDropDown_SelectionChanged);
            NumbersComboBox.SetValue(System.Windows.Automation.AutomationProperties.NameProperty, "Pass Count Selection");
            NumbersComboBox.SetValue(System.Windows.Automation.AutomationProperties.HelpTextProperty, Core.Instance.Localization.GetString("AbstractTestConfirmationPage.passCountWarning"));
            // The name is set before the tag is created, because the sub-page action is built from
            // it.
            this.NumbersComboBox.Name = "PassesComboBox";
            this.NumbersComboBox.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(
                    Core.Instance.ActionFactory.CreateSubPageSimple(this.NumbersComboBox.Name, Actions.SubpageUpdates.SelectionChanged, "")), this.NumbersComboBox);
        }

        /// <summary>
        /// Rebuilds all three button tags from passes. Each argument is a script path, a middle
        /// field and the pass count, separated by '|'. With passes 3 the quick test gets
        /// scripts\backgroundmon.xml|quickTest|3 and the full test gets
        /// scripts\full_evritra.xml||3, whose middle field is empty.
        /// </summary>
        private void SetActions() {
            QuickTestButton.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(
                    Core.Instance.ActionFactory.CreateShowScriptRunningPage("scripts\\backgroundmon.xml|quickTest|" + this.passes) ), this.QuickTestButton);
            FullTestButton.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(
                    Core.Instance.ActionFactory.CreateShowScriptRunningPage("scripts\\full_evritra.xml||" + this.passes) ), this.FullTestButton);

            StressTestButton.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(
                    Core.Instance.ActionFactory.CreateShowScriptRunningPage("scripts\\stresstest_evritra.xml||" + this.passes) ), this.StressTestButton);
        }

        private void ButtonOrLinkClicked(object sender, RoutedEventArgs e) {
            // Used for buttons and document hyperlinks alike. The sender's Tag, set through
            // ElementTagHelper, supplies the action.
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

        // For documents
        private void _ScrollViewer_Scroll(object sender, MouseWheelEventArgs e) {
            // Marked handled so the event goes no further down its route, and the wheel instead
            // scrolls the nearest ScrollViewer ancestor.
            e.Handled = true;

            var parent = FlowDoc.Parent as FrameworkElement;
            // Walks up the logical parents until it finds a ScrollViewer or reaches a parent that
            // is not a FrameworkElement. If no ScrollViewer is found, the wheel does nothing.
            while (parent != null && parent is ScrollViewer == false) {
                parent = parent.Parent as FrameworkElement;
            }

            ScrollViewer sv = parent as ScrollViewer;
            if (sv != null) {
                // Only the sign of Delta counts, and each event moves 48 units. A wheel-up notch
                // with Delta 120 lowers the offset by 48, and a notch down with Delta -120 raises
                // it by 48.
                sv.ScrollToVerticalOffset(sv.VerticalOffset - Math.Sign(e.Delta) * 48);
            }


        }

        /// <summary>
        /// Converts one add-on paragraph into a WPF Paragraph with one inline per span. The span's
        /// FontStyle picks Bold, Italic, Underline, a clickable AccessibleHyperlink or a plain
        /// Span.
        /// </summary>
        private Paragraph GetDocumentViewParagraph(IParagraph2 addonParagraph) {
            Paragraph p = new Paragraph();

            foreach (var x in addonParagraph.Spans) {
                Span span;
                switch (x.FontStyle) {
                    case PelviMex.AddOn.Text.FontStyle.Bold:
                        span = new System.Windows.Documents.Bold();
                        break;
                    case PelviMex.AddOn.Text.FontStyle.Italics:
                        span = new System.Windows.Documents.Italic();
                        break;
                    case PelviMex.AddOn.Text.FontStyle.Underline:
                        span = new System.Windows.Documents.Underline();
                        break;
                    case PelviMex.AddOn.Text.FontStyle.Action:
                        // The hyperlink carries the span's action in its Tag and shares
                        // ButtonOrLinkClicked with the buttons.
                        span = new AccessibleHyperlink() { Name = "ScriptletHyperlink" };
                        span.Tag = ElementTagHelper.CreateFromElement(
                                new ElementTagWithAction(x.Action), span);
                        (span as Hyperlink).Click += new System.Windows.RoutedEventHandler(this.ButtonOrLinkClicked);
                        break;
                    default:
                        span = new System.Windows.Documents.Span();
                        break;
                }

                // A colour of 0,0,0 counts as no colour and leaves the inherited foreground. Any
                // other RGB is applied fully opaque, so 255,0,0 becomes an opaque red brush.
                if (x.Color.Red != 0 || x.Color.Green != 0 || x.Color.Blue != 0) {
                    if(!(span is AccessibleHyperlink)) { // hyperlinks look funny if we change the color on them
                        System.Windows.Media.Color newFgColor = new System.Windows.Media.Color() { R = (byte)x.Color.Red, G = (byte)x.Color.Green, B = (byte)x.Color.Blue, A = (byte)255 };
                        span.Foreground = new SolidColorBrush(newFgColor);
                    }
                }

                span.Inlines.Add(new Run(x.Text));

                // put the stupid element inside of a stupid xaml element so that it thinks it's a real clickable thing. This acts as an invisible host for the AccessibleHyperlink inline and makes it clickable.
                if(span is AccessibleHyperlink) {
                    InlineUIContainer container = new InlineUIContainer();
                    TextBlock t = new TextBlock();
                    t.Inlines.Add(span);
                    container.Child = t;

                    p.Inlines.Add(container);
                }
                else {
                    p.Inlines.Add(span);
                }
            }
            return p;
        }

        /// <summary>
        /// Font family from GetUserFontType, set once in the constructor and used for the whole
        /// document.
        /// </summary>
        private FontFamily ff;

        private void passesDropDown_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The tag's sub-page action runs before passes changes. SetActions at the end then
            // rebuilds the button actions with the new count.
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);

            ComboBox cb = sender as ComboBox;
            if (cb != null) {
                CustomComboBoxItem cbi = cb.SelectedItem as CustomComboBoxItem;
                if (cbi != null) {
                    uint count;
                    // Item text "5" gives 5 passes. Text that is not a non-negative whole number,
                    // such as "-1" or "abc", falls back to 1. If the sender or its selected item
                    // is of another type, passes keeps its old value.
                    if( uint.TryParse(cbi.Content.ToString(), out count) ) {
                        this.passes = count;
                    }
                    else {
                        this.passes = 1;
                    }
                }
            }

            SetActions();
        }

        /// <summary>
        /// The pass count appended to every test's script argument. It starts at 1 and changes only
        /// through the combo box.
        /// </summary>
        private uint passes = 1;

        private FontFamily GetUserFontType() {
            // The setting key uses the UI language with hyphens turned into underscores, so the
            // language "en-US" reads font.text.family.en_US.
            string ret = Core.Instance.Configuration.GetSetting("font.text.family." + Core.Instance.Localization.Language.Replace("-", "_"));

            if (String.IsNullOrEmpty(ret) || ret.Equals("default")) {
                // do something different if this setting is empty or set to the default text.
                return new FontFamily("Segoe UI");
            }

            return new FontFamily(ret);
        }
    }
}
