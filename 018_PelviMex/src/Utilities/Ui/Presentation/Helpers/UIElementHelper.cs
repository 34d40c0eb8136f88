/*
 * Turns abstract add-on UI descriptions (IUIElement and its sub-interfaces) into WPF content,
 * either as blocks appended to a FlowDocument or as standalone framework elements.
 * AddElementsToDocument adds paragraphs directly and sends every other element through GetBlock.
 * GetBlock handles tables, lists, hyperlink-styled navigation links and wrapping paragraphs
 * itself, and hosts anything else built by GetFrameworkElement in a BlockUIContainer.
 * GetFrameworkElement gives table and floater kinds their own flow document inside a scroll
 * viewer, builds a single control for the rest, and recurses for panel and emphasis children.
 * Clickable controls get the onClick handler, which defaults to OnButtonClick and runs the action
 * stored in the sender's Tag.
 */
#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Framework = PelviMex.Utilities.Ui.Presentation.Framework;
using WinMedia = System.Windows.Media;
using WinFormsControls = System.Windows.Forms;
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.View;
using UserControl = System.Windows.Controls.UserControl;
#endregion

namespace PelviMex.Utilities.Ui.Presentation.Helpers
{
    /// <summary>
    /// Every member is static, so the class holds no state of its own.
    /// </summary>
    public class UIElementHelper
    {
        /// <summary>
        /// Elements are appended in enumeration order, and onClick is attached to every clickable
        /// control built for them, including nested ones.
        /// </summary>
        public static void AddElementsToDocument(IEnumerable<IUIElement> elements, FlowDocument doc, IAccessible parent, RoutedEventHandler onClick)
        {
            foreach (var element in elements)
            {
                AddElementToDocument(element, doc, parent, onClick);
            }
        }

        /// <summary>
        /// An IBlock adds one document paragraph per contained paragraph and an IParagraph2 adds
        /// one, each followed by AddOverridenContent with the parent. IBlock is tested first, so an
        /// element implementing both takes the block path. Every other kind goes through GetBlock.
        /// </summary>
        static void AddElementToDocument(IUIElement element, FlowDocument doc, IAccessible parent, RoutedEventHandler onClick)
        {
            if (element is IBlock)
            {
                foreach (var paragraph in (element as IBlock).Paragraphs)
                {
                    doc.Blocks.Add(DocumentHelper.GetDocumentViewParagraph(paragraph));
                    DocumentHelper.AddOverridenContent(paragraph.Spans, parent);
                }
            }
            else if (element is IParagraph2)
            {
                var paragraph = element as IParagraph2;
                doc.Blocks.Add(DocumentHelper.GetDocumentViewParagraph(paragraph));
                DocumentHelper.AddOverridenContent(paragraph.Spans, parent);
            }
            else
            {
                var block = GetBlock(element, parent, onClick);
                if (block == null)
                {
                    // GetBlock returns null for kinds it cannot render, and such elements are
                    // skipped without adding anything.
                    return;
                }
                // A margin is applied only when the element defines one; otherwise the block keeps
                // its default margin.
                if (element.Margin != null)
                {
                    block.Margin = GetMargin(element.Margin);
                }
                doc.Blocks.Add(block);
            }
        }

        /// <summary>
        /// Maps IMargin one to one onto a Thickness, so Left 5, Top 0, Right 5, Bottom 10 gives
        /// Thickness(5, 0, 5, 10). m must not be null, which is why callers check Margin first.
        /// </summary>
        public static Thickness GetMargin(IMargin m)
        {
            return new Thickness(m.Left, m.Top, m.Right, m.Bottom);
        }

        /// <summary>
        /// Same as the overload above, with OnButtonClick as the click handler.
        /// </summary>
        public static void AddElementsToDocument(IEnumerable<IUIElement> elements, FlowDocument doc, IAccessible parent)
        {
            AddElementsToDocument(elements, doc, parent, OnButtonClick);
        }

        public static Block GetBlock(IUIElement element, IAccessible parent)
        {
            return GetBlock(element, parent, OnButtonClick);
        }

        /// <summary>
        /// The order of the checks matters. Tables, lists and hyperlink-styled navigation links
        /// become native document blocks. Every other navigation link falls through to
        /// GetFrameworkElement and ends up in a BlockUIContainer. Table styles come from
        /// FindResource, so they are passed as null when no main window resources are available.
        /// </summary>
        public static Block GetBlock(IUIElement element, IAccessible parent, RoutedEventHandler onClick)
        {
            if (element is ITable)
            {
                var table = DocumentHelper.GetTable(element as ITable, parent,
                    FindResource("AddOnTable") as Style,
                    FindResource("TableCellAlt") as Style,
                    FindResource("EndTableCellAlt") as Style,
                    FindResource("TableCell") as Style,
                    FindResource("EndTableCell") as Style);
                table.TextAlignment = DocumentHelper.GetTextAlignment(element.HorizontalPlacement);
                return table;
            }
            if (element is IUIElementTable)
            {
                var table = DocumentHelper.GetTable(element as IUIElementTable, parent,
                    FindResource("AddOnTable") as Style,
                    FindResource("TableCellAlt") as Style,
                    FindResource("EndTableCellAlt") as Style,
                    FindResource("TableCell") as Style,
                    FindResource("EndTableCell") as Style);
                table.TextAlignment = DocumentHelper.GetTextAlignment(element.HorizontalPlacement);
                return table;
            }
            if (element is IList)
            {
                var list = element as IList;
                var l = DocumentHelper.GetList(list.Items, parent, list.IsNumbered);
                l.TextAlignment = DocumentHelper.GetTextAlignment(element.HorizontalPlacement);
                return l;
            }
            if (element is IList2)
            {
                return DocumentHelper.GetList(element as IList2, parent);
            }
            // Only the first suggested style is examined. The link style gives an inline hyperlink
            // in its own paragraph, and any other style continues to the fallback below.
            if (element is IViewNavigationLink && (element as IViewNavigationLink).SuggestedStyles.ElementAt(0) == LinkNavigationLinkStyle.Instance)
            {
                var link = element as IViewNavigationLink;
                var h = new AccessibleHyperlink(new Run(link.Label))
                {
                    Name = link.Name,
                    IsEnabled = link.IsEnabled
                };
                // The Tag is set only when an action exists, but the click handler is attached
                // either way.
                if (link.Action != null)
                    h.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(link.Action), h);
                h.Click += onClick;
                return new Paragraph(h)
                {
                    TextAlignment = DocumentHelper.GetTextAlignment(element.HorizontalPlacement)
                };
            }
            // IParagraphWithFloater and IWrappingParagraph take the same path. A missing inner
            // paragraph returns null, so the caller adds nothing.
            if (element is IParagraphWithFloater)
            {
                var p = element as IParagraphWithFloater;
                if (p.Paragraph != null)
                {
                    return GetWrappingParagraph(p.Paragraph.Spans, p.Floater, parent, onClick);
                }
                return null;
            }
            if (element is IWrappingParagraph)
            {
                var p = element as IWrappingParagraph;
                if (p.Paragraph != null)
                {
                    return GetWrappingParagraph(p.Paragraph.Spans, p.Floater, parent, onClick);
                }
                return null;
            }
            {
                // Fallback for any kind not matched above: the element is built as a framework
                // element and hosted in a BlockUIContainer, or null is returned if it cannot be
                // built.
                var frameworkElement = GetFrameworkElement(element, parent, onClick);
                if (frameworkElement != null)
                {
                    return new BlockUIContainer(frameworkElement);
                }
            }

            return null;
        }

        public static FrameworkElement GetFrameworkElement(IUIElement element, IAccessible parent = null)
        {
            return GetFrameworkElement(element, parent, OnButtonClick);
        }

        /// <summary>
        /// Table and wrapping-paragraph kinds need flow layout, so they get a private FlowDocument
        /// shown in an AccessibleFlowDocumentScrollViewer. Other kinds map to a single control or
        /// panel. Any element that is already a FrameworkElement is passed through, and unknown
        /// kinds give null.
        /// </summary>
        public static FrameworkElement GetFrameworkElement(IUIElement element, IAccessible parent, RoutedEventHandler onClick)
        {
            if (RequiresDocument(element))
            {
                var doc = DocumentHelper.CreateFlowDocument("Segoe UI", new Thickness(0));

                // For tables only, the font size follows the current form factor: it is set now
                // and updated on every FormFactorChanged while the document is loaded.
                if (element is ITable || element is IUIElementTable)
                {
                    EventHandler<FormFactorChangedEventArgs> onFormFactorChanged = (e, f) =>
                    {
                        SetFontSize(doc, Core.Instance.UIFramework.CurrentFormFactor);
                    };
                    doc.Loaded += (e, f) =>
                    {
                        // Removing the handler before adding it keeps repeated Loaded events from
                        // subscribing the same handler twice.
                        Core.Instance.UIFramework.FormFactorChanged -= onFormFactorChanged;
                        Core.Instance.UIFramework.FormFactorChanged += onFormFactorChanged;
                        // Applies the size at once, so a form-factor change that happened while
                        // the document was unloaded is picked up.
                        onFormFactorChanged(null, null);
                    };
                    // Unsubscribing on Unloaded stops the framework-wide event from holding the
                    // handler, and through it the document, after removal.
                    doc.Unloaded += (e, f) => Core.Instance.UIFramework.FormFactorChanged -= onFormFactorChanged;
                    SetFontSize(doc, Core.Instance.UIFramework.CurrentFormFactor);
                }
                // This reaches GetBlock's table or wrapping-paragraph branch, which returns before
                // GetBlock's fallback to GetFrameworkElement, so the two methods do not call each
                // other endlessly.
                AddElementToDocument(element, doc, parent, onClick);
                var viewer = AccessibleFlowDocumentScrollViewer.Create(doc);
                var focusStyle = FindResource("ButtonFocusStyle") as Style;
                if (focusStyle != null)
                {
                    viewer.FocusVisualStyle = focusStyle;
                }
                return viewer;
            }
            // Outside a document, only the first paragraph of an IBlock is shown, as a TextBlock,
            // and later paragraphs are dropped. An IBlock with no paragraphs falls through to the
            // remaining checks.
            if (element is IBlock)
            {
                var paragraph = (element as IBlock).Paragraphs.FirstOrDefault();
                if (paragraph != null)
                {
                    var tb = DocumentHelper.GetTextBlock(paragraph);
                    tb.HorizontalAlignment = DocumentHelper.GetHorizontalAlignment(element.HorizontalPlacement);
                    tb.Style = FindResource("AddOnText") as Style;
                    DocumentHelper.AddOverridenContent(paragraph.Spans, parent);
                    return tb;
                }
            }
            if (element is IParagraph2)
            {
                var paragraph = element as IParagraph2;
                var tb = DocumentHelper.GetTextBlock(paragraph);
                tb.Style = FindResource("AddOnText") as Style;
                tb.HorizontalAlignment = DocumentHelper.GetHorizontalAlignment(element.HorizontalPlacement);
                DocumentHelper.AddOverridenContent(paragraph.Spans, parent);
                return tb;
            }
            if (element is IViewNavigationLink)
            {
                return GetNavLinkFrameworkElement(element as IViewNavigationLink, onClick);
            }
            if (element is IRadioButton)
            {
                return GetRadioButton(element as IRadioButton, onClick);
            }
            if (element is IImage)
            {
                return GetImage(element as IImage, onClick);
            }
            if (element is IHorizontalPanel)
            {
                return GetHorizontalPanel(element as IHorizontalPanel, parent, onClick);
            }
            if (element is IVerticalPanel)
            {
                return GetVerticalPanel(element as IVerticalPanel, parent, onClick);
            }
            if (element is IEmphasisElement)
            {
                return GetEmphasisElement(element as IEmphasisElement, parent, onClick);
            }
            if (element is ISeparator)
            {
                return GetSeparator(element as ISeparator);
            }
            if (element is IDropDown)
            {
                return GetDropDown(element as IDropDown, onClick);
            }
            // An existing FrameworkElement is reused. It is first detached from a Panel or
            // BlockUIContainer parent, because a WPF element can have only one logical parent and
            // otherwise could not be added elsewhere. A parent of any other type is left attached.
            if (element is FrameworkElement)
            {
                var tmp = element as FrameworkElement;
                if (tmp.Parent == null)
                    return element as FrameworkElement;
                if (tmp.Parent is Panel)
                    (tmp.Parent as Panel).Children.Remove(tmp);
                else if (tmp.Parent is BlockUIContainer)
                    (tmp.Parent as BlockUIContainer).Child = null;
                return element as FrameworkElement;
            }
            return null;
        }

        /// <summary>
        /// A Small horizontal form factor gives 12; every other value gives 14.
        /// </summary>
        static void SetFontSize(FlowDocument doc, FormFactor ff)
        {
            doc.FontSize = ff.HorizontalFormFactor == FormFactorUnit.Small ? 12 : 14;
        }

        /// <summary>
        /// Decides which kinds take the flow-document path in GetFrameworkElement. It must match
        /// the kinds that GetBlock turns into blocks before its fallback.
        /// </summary>
        static bool RequiresDocument(IUIElement element)
        {
            return element is ITable ||
                element is IUIElementTable ||
                element is IParagraphWithFloater ||
                element is IWrappingParagraph;
        }

        /// <summary>
        /// Default click handler. The sender is the control whose Tag was built from an
        /// ElementTagWithAction.
        /// </summary>
        public static void OnButtonClick(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

        /// <summary>
        /// Runs onLoaded once: immediately if a WPF element is already loaded or a WinForms control
        /// already has its handle, otherwise on the first Loaded or HandleCreated event. The
        /// handler is declared as null first so the lambda can refer to itself and unsubscribe. For
        /// any other object type the callback never runs.
        /// </summary>
        public static void AddLoadedEventHandler(object element, ExecuteOperationDelegate onLoaded)
        {
            if (element is FrameworkElement)
            {
                var e = element as FrameworkElement;
                RoutedEventHandler handler = null;
                handler = (sender, e2) =>
                {
                    e.Loaded -= handler;
                    onLoaded.Invoke();
                };
                if (e.IsLoaded)
                {
                    onLoaded.Invoke();
                    return;
                }
                e.Loaded += handler;
            }
            else if (element is FrameworkContentElement)
            {
                var e = element as FrameworkContentElement;
                RoutedEventHandler handler = null;
                handler = (sender, e2) =>
                {
                    e.Loaded -= handler;
                    onLoaded.Invoke();
                };
                if (e.IsLoaded)
                {
                    onLoaded.Invoke();
                    return;
                }
                e.Loaded += handler;
            }
            else if (element is WinFormsControls.Control)
            {
                var c = element as WinFormsControls.Control;
                EventHandler handler = null;
                handler = (sender, e) =>
                {
                    c.HandleCreated -= handler;
                    onLoaded.Invoke();
                };
                if (c.IsHandleCreated)
                {
                    onLoaded.Invoke();
                    return;
                }
                c.HandleCreated += handler;
            }
        }

        /// <summary>
        /// Looks the key up through the main window with TryFindResource, so keys defined on the
        /// window or at application level are found. It returns null rather than throwing when
        /// there is no application, no main window or no match, and callers cast with "as" and
        /// tolerate null.
        /// </summary>
        public static object FindResource(object key)
        {
            var app = Application.Current;
            if (app == null)
            {
                return null;
            }
            var window = app.MainWindow;
            if (window == null)
            {
                return null;
            }
            return window.TryFindResource(key);
        }

        /// <summary>
        /// When called from a worker thread, it queues a call to itself on the UI synchronization.
        /// The queued call checks the thread again and then sets Source on the UI thread.
        /// </summary>
        public static void SetImageSource(Image uiElement, ImageSource source)
        {
            if (PelviMex.Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                PelviMex.Core.Instance.UISynchronization.QueueTask(() => SetImageSource(uiElement, source));
                return;
            }
            uiElement.Source = source;
        }

        /// <summary>
        /// The floater inline is added before the text inlines, so the text flows around it from
        /// the start of the paragraph. The floater width is set in the element's Loaded handler,
        /// because ActualWidth is only known after layout.
        /// </summary>
        static Paragraph GetWrappingParagraph(IEnumerable<ISpan> spans, IUIElement floater, IAccessible parent, RoutedEventHandler onClick)
        {
            var paragraph = new Paragraph();
            DocumentHelper.AddOverridenContent(spans, parent);
            if (floater != null)
            {
                var floaterElement = GetFrameworkElement(floater, parent, onClick);
                if (floaterElement != null)
                {
                    var container = new BlockUIContainer(floaterElement);
                    var floaterInline = new Floater(container)
                    {
                        HorizontalAlignment = DocumentHelper.GetHorizontalAlignment(floater.HorizontalPlacement),
                        Margin = (floater.Margin == null ? new Thickness(0) : GetMargin(floater.Margin)),
                        Padding = new Thickness(0)
                    };
                    floaterElement.Loaded += (e, f) =>
                    {
                        SetFloaterWidth(floaterInline, floaterElement);
                    };
                    paragraph.Inlines.Add(floaterInline);
                }
            }
            DocumentHelper.GetInlines(spans, true).ForEach(paragraph.Inlines.Add);
            return paragraph;
        }

        /// <summary>
        /// If a Button lays out at exactly its MinWidth and its content is a string, the width is
        /// recomputed as horizontal padding plus measured text width plus 4, but never below
        /// MinWidth. For example, padding 8 and 8 with text 60 wide gives 80, and a MinWidth of 100
        /// raises that to 100. Every other element gives the floater its ActualWidth.
        /// </summary>
        static void SetFloaterWidth(Floater floater, FrameworkElement element)
        {
            if (element.ActualWidth == element.MinWidth && element is Button)
            {
                var button = element as Button;
                if (button.Content is String)
                {
                    var ft = new FormattedText(button.Content as String,
                        CultureInfo.CurrentCulture,
                        button.FlowDirection,
                        new Typeface(button.FontFamily, button.FontStyle, button.FontWeight, button.FontStretch),
                        button.FontSize,
                        button.Foreground);
                    double w = button.Padding.Left + button.Padding.Right + ft.Width + 4;
                    floater.Width = Math.Max(w, button.MinWidth);
                    return;
                }
            }
            floater.Width = element.ActualWidth;
        }

        /// <summary>
        /// The first suggested style picks the control. The button style gives an AccessibleButton,
        /// the link style gives a hyperlink inside a wrapping TextBlock, and any other style
        /// returns null.
        /// </summary>
        static FrameworkElement GetNavLinkFrameworkElement(IViewNavigationLink navLink, RoutedEventHandler onClick)
        {
            var style = navLink.SuggestedStyles.ElementAt(0);
            if (style == ButtonNavigationLinkStyle.Instance)
            {
                var btn = new AccessibleButton()
                {
                    Name = navLink.Name,
                    ToolTip = navLink.ToolTip,
                    HorizontalAlignment = DocumentHelper.GetHorizontalAlignment(navLink.HorizontalPlacement),
                    IsEnabled = navLink.IsEnabled
                };
                // Without an image path, the label becomes the button content.
                if (string.IsNullOrEmpty(navLink.ImagePath))
                {
                    btn.Content = navLink.Label;
                }
                else
                {
                    // The image path is first tried as a style key in resources. Only when no
                    // style is found is it loaded as an image through ImageManager, and the
                    // content is set when the callback delivers the source.
                    var style2 = FindResource(navLink.ImagePath) as Style;
                    if (style2 == null)
                    {
                        Framework.Get.ImageManager.GetImage(navLink.ImagePath, imageSource => btn.Content = new Image
                        {
                            Source = imageSource
                        });
                    }
                    else
                    {
                        btn.Style = style2;
                    }
                }
                if (navLink.Action != null)
                    btn.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(navLink.Action), btn);
                btn.Click += onClick;
                return btn;
            }
            if (style == LinkNavigationLinkStyle.Instance)
            {
                var h = new AccessibleHyperlink(new Run(navLink.Label))
                {
                    Name = navLink.Name,
                    IsEnabled = navLink.IsEnabled
                };
                if (navLink.Action != null)
                    h.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(navLink.Action), h);
                h.Click += onClick;
                return new TextBlock(h)
                {
                    HorizontalAlignment = DocumentHelper.GetHorizontalAlignment(navLink.HorizontalPlacement),
                    TextWrapping = TextWrapping.Wrap,
                    FontSize = 16
                };
            }
            return null;
        }

        /// <summary>
        /// IsChecked is assigned before onClick is attached to Checked, so the initial state does
        /// not run the action; only a later check does. Without a GroupName, WPF groups radio
        /// buttons by their shared parent.
        /// </summary>
        static FrameworkElement GetRadioButton(IRadioButton rb, RoutedEventHandler onClick)
        {
            var radioButton = new RadioButton
            {
                Name = rb.Name,
                Content = rb.Label,
                HorizontalAlignment = DocumentHelper.GetHorizontalAlignment(rb.HorizontalPlacement)
            };
            if (rb.CheckedAction != null)
                radioButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(rb.CheckedAction), radioButton);
            if (rb.IsChecked.HasValue)
            {
                radioButton.IsChecked = rb.IsChecked;
            }
            if (!string.IsNullOrEmpty(rb.GroupName))
            {
                radioButton.GroupName = rb.GroupName;
            }

            radioButton.Checked += onClick;

            return radioButton;
        }

        /// <summary>
        /// The ComboBox is tagged with Major significance, and each item carries its own action
        /// tag. IsSelected is applied while the items are added, before SelectionChanged is
        /// subscribed, so the initial selection does not run an action.
        /// </summary>
        static FrameworkElement GetDropDown(IDropDown dropDown, RoutedEventHandler onClick)
        {
            var comboBox = new ComboBox()
            {
                Name = dropDown.Name
            };
            comboBox.Tag = ElementTagHelper.CreateFromElement(comboBox, UIElementSignificance.Major);
            foreach (var child in dropDown.Items)
            {
                var item = new ComboBoxItem
                {
                    Content = child.Label,
                    Name = child.Name,
                    IsSelected = child.IsSelected
                };
                if (child.Action != null)
                    item.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(child.Action), item);
                comboBox.Items.Add(item);
            }
            comboBox.SelectionChanged += OnComboBoxSelectionChanged;
            return comboBox;
        }

        /// <summary>
        /// When SelectedItem is a ComboBoxItem, that item's action runs. Otherwise the box's Text
        /// is matched against the item contents, and the matching item is selected with this
        /// handler detached, so the reselection runs no action. If nothing matches, nothing
        /// happens.
        /// </summary>
        static void OnComboBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var comboBox = sender as ComboBox;
            if (comboBox == null)
                return;
            if (!(comboBox.SelectedItem is ComboBoxItem))
            {
                // The cast holds for boxes built by GetDropDown, which adds only ComboBoxItem
                // entries.
                foreach (ComboBoxItem child in comboBox.Items)
                {
                    if (comboBox.Text == child.Content.ToString())
                    {
                        comboBox.SelectionChanged -= OnComboBoxSelectionChanged;
                        comboBox.SelectedItem = child;
                        comboBox.SelectionChanged += OnComboBoxSelectionChanged;
                        return;
                    }
                }
                return;
            }

            ElementTagHelper.ExecuteActionOfTaggedElement(comboBox.SelectedItem);
        }

        /// <summary>
        /// Draws a one-unit bottom border in the given RGB color. SnapsToDevicePixels keeps the
        /// line aligned to device pixels.
        /// </summary>
        static FrameworkElement GetSeparator(ISeparator separator)
        {
            var c = separator.Color;
            return new Border
            {
                BorderBrush = new SolidColorBrush(WinMedia.Color.FromRgb((byte)c.Red, (byte)c.Green, (byte)c.Blue)),
                BorderThickness = new Thickness(0, 0, 0, 1),
                SnapsToDevicePixels = true
            };
        }

        /// <summary>
        /// Wraps the content in a Grid with a margin of 10 on every side. When the content yields
        /// nothing, an empty Grid is returned, so this never returns null.
        /// </summary>
        static FrameworkElement GetEmphasisElement(IEmphasisElement emphasisElement, IAccessible parent, RoutedEventHandler onClick)
        {
            var framework = GetFrameworkElement(emphasisElement.Content, parent, onClick);
            if (framework != null)
            {
                framework.Margin = new Thickness(10);
            }
            var grid = new Grid();
            if (framework != null)
            {
                grid.Children.Add(framework);
            }
            return grid;
        }

        /// <summary>
        /// Returns null for a panel with no rows. Rows that yield no element are skipped, so the
        /// StackPanel can end up empty. A row's own margin replaces any margin set by its builder,
        /// such as the 10 from GetEmphasisElement.
        /// </summary>
        static FrameworkElement GetVerticalPanel(IVerticalPanel verticalPanel, IAccessible parent, RoutedEventHandler onClick)
        {
            if (verticalPanel.Rows.Count() == 0)
            {
                return null;
            }
            var sp = new StackPanel();
            foreach (var row in verticalPanel.Rows)
            {
                var fe = GetFrameworkElement(row, parent, onClick);
                if (fe == null)
                {
                    continue;
                }
                if (row.Margin != null)
                {
                    var m = row.Margin;
                    fe.Margin = new Thickness(m.Left, m.Top, m.Right, m.Bottom);
                }
                sp.Children.Add(fe);
            }
            return sp;
        }

        /// <summary>
        /// Returns null when there are no columns. Each column gets a grid column even if its
        /// content is null or fails to build, so later columns keep their positions. Auto columns
        /// size to their content, and all others share the remaining width equally at 1*: with
        /// Auto, Star, Star, the first fits its content and the other two split the rest evenly.
        /// </summary>
        static FrameworkElement GetHorizontalPanel(IHorizontalPanel horizontalPanel, IAccessible parent, RoutedEventHandler onClick)
        {
            if (horizontalPanel.Columns.Count() == 0)
            {
                return null;
            }

            var grid = new Grid();
            // Center leaves the Grid at WPF's default Stretch, so it fills the available width
            // rather than shrinking to its content.
            if (horizontalPanel.HorizontalPlacement != HorizontalPlacement.Center)
            {
                grid.HorizontalAlignment = DocumentHelper.GetHorizontalAlignment(horizontalPanel.HorizontalPlacement);
            }

            grid.RowDefinitions.Add(new RowDefinition());
            foreach (var column in horizontalPanel.Columns)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(1, column.Width == PanelUnitType.Auto ? GridUnitType.Auto : GridUnitType.Star)
                });
                FrameworkElement fe = null;
                if (column.Content != null)
                {
                    fe = GetFrameworkElement(column.Content, parent, onClick);
                    if (fe != null)
                    {
                        fe.VerticalAlignment = DocumentHelper.GetVerticalAlignment(column.ContentPlacement);
                        if (column.Content.Margin != null)
                        {
                            var m = column.Content.Margin;
                            fe.Margin = new Thickness(m.Left, m.Top, m.Right, m.Bottom);
                        }
                    }
                }
                if (fe != null)
                {
                    // Count - 1 is the index of the column definition just added for this column.
                    Grid.SetColumn(fe, grid.ColumnDefinitions.Count - 1);
                    grid.Children.Add(fe);
                }
            }
            return grid;
        }

        /// <summary>
        /// Returns null when there is no path. Width and Height are set only when given, so the
        /// image otherwise uses its natural size, and Source is set whenever ImageManager's
        /// callback delivers it. Only an INavigationImage with an action becomes clickable and gets
        /// a tooltip.
        /// </summary>
        static FrameworkElement GetImage(IImage imageDefinition, RoutedEventHandler onClick)
        {
            if (string.IsNullOrEmpty(imageDefinition.Path))
            {
                return null;
            }
            var image = new Image
            {
                HorizontalAlignment = DocumentHelper.GetHorizontalAlignment(imageDefinition.HorizontalPlacement)
            };
            if (imageDefinition.Width != null)
            {
                image.Width = imageDefinition.Width.Value;
            }
            if (imageDefinition.Height != null)
            {
                image.Height = imageDefinition.Height.Value;
            }
            if (imageDefinition.IsRtl)
            {
                image.FlowDirection = FlowDirection.RightToLeft;
            }
            Framework.Get.ImageManager.GetImage(imageDefinition.Path, imageSource => image.Source = imageSource);
            if (!(imageDefinition is INavigationImage))
            {
                return image;
            }
            var navImage = imageDefinition as INavigationImage;
            image.Name = navImage.Name;
            if (navImage.Action == null)
            {
                return image;
            }
            image.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(navImage.Action), image);
            image.Cursor = Cursors.Hand;
            // The action fires on mouse-button press rather than release, with the image as sender
            // and the mouse event args passed as RoutedEventArgs.
            image.MouseLeftButtonDown += (s, e) => onClick(s, e);
            if (!string.IsNullOrEmpty(navImage.ToolTip))
            {
                image.ToolTip = navImage.ToolTip;
            }
            return image;
        }
    }
}
