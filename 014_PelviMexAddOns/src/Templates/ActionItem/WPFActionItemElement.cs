/*
 * Builds the WPF view of an action item: a bordered content area with an optional image and a flow
 * document, above a bottom row of navigation buttons and hyperlinks. The constructor builds the
 * content panel first, which also creates the message-button grid inside a Figure at the top of
 * the document's first paragraph. It then builds the navigation bar from the first group of
 * navigation links. UpdateMessageButtons and UpdateNavigationLinks can be called from any thread:
 * they requeue themselves onto the UI thread and rebuild their bar from scratch. Every button and
 * hyperlink carries its action in its Tag and runs it through one shared click handler.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.AddOns;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.View;
using Paragraph = System.Windows.Documents.Paragraph;
using Span = System.Windows.Documents.Span;
using TextBlock = System.Windows.Controls.TextBlock;

namespace PelviMex.AddOns.Templates.ActionItem
{
    internal class WPFActionItemElement : Grid
    {
        /// <summary>
        /// Bottom row of the element. It is assigned once in the constructor and rebuilt by
        /// UpdateNavigationLinks.
        /// </summary>
        private readonly Grid navBar;
        /// <summary>
        /// This grid and the Figure below are created in GetContentPanel. UpdateMessageButtons
        /// fills the grid with one button per row and widens the Figure to fit the buttons.
        /// </summary>
        private Grid messageButtonsBar;
        private Figure messageButtonBarHolder;

        /// <summary>
        /// Row 0 holds the content panel and row 1 the navigation bar. The content panel must be
        /// built first because it creates the message-button grid and Figure, and navBar must exist
        /// before UpdateNavigationLinks fills it.
        /// </summary>
        public WPFActionItemElement(IViewTemplateData templateData)
        {
            RowDefinitions.Add(new RowDefinition());
            RowDefinitions.Add(new RowDefinition());
            // Other code that locks the same templateData instance waits until the elements and
            // links have been read.
            lock (templateData)
            {
                UIElement contentPanel = GetContentPanel(templateData);
                Children.Add(contentPanel);
                SetRow(contentPanel, 0);
                SetColumn(contentPanel, 0);

                navBar = new Grid();

                // NavigationLinks must hold at least one group, because ElementAt(0) throws on an
                // empty sequence. Only the first group is shown.
                var nav = templateData.NavigationLinks.ElementAt(0);
                UpdateNavigationLinks(nav);

                Children.Add(navBar);
                SetRow(navBar, 1);
                SetColumn(navBar, 0);
            }
        }

        /// <summary>
        /// Rebuilds the message-button grid from navlinks, skipping links without the button style.
        /// A null navlinks clears the grid and leaves it empty.
        /// </summary>
        public void UpdateMessageButtons(IEnumerable<IViewNavigationLink> navlinks)
        {
            // Off the UI thread, the same call is queued for the UI thread and this call returns
            // at once, so the grid may not be updated yet when it returns.
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(() => UpdateMessageButtons(navlinks));
                return;
            }

            // The grid is reset to a single auto-height row, so the first button has a row without
            // adding one; later buttons add rows in the loop.
            messageButtonsBar.Children.Clear();
            messageButtonsBar.RowDefinitions.Clear();
            messageButtonsBar.RowDefinitions.Add(new RowDefinition { Height = new GridLength(100, GridUnitType.Auto) });

            if (navlinks == null)
            {
                return;
            }

            int row = 0;

            // Other code that also locks this collection waits until the loop has finished.
            lock (navlinks)
            {
                foreach (IViewNavigationLink navigationLink in navlinks)
                {
                    // Any action tied to a UI element has its element info reset, whether or not
                    // the link becomes a button.
                    var actionForUIElement = navigationLink.Action as IActionForUIElement;
                    if (actionForUIElement != null)
                    {
                        actionForUIElement.UIElementInfo = null;
                    }

                    // A link qualifies if its style set contains the button style anywhere, unlike
                    // the navigation bar, which looks only at the first style.
                    if (navigationLink.SuggestedStyles.Contains(ButtonNavigationLinkStyle.Instance))
                    {
                        var b = new AccessibleButton { Margin = new Thickness(5, 0, 0, 5), HorizontalAlignment = HorizontalAlignment.Right, Style = UIElementHelper.FindResource("Common Button White") as Style, Padding = new Thickness(2), Content = navigationLink.Label, Name = navigationLink.Name };

                        if (navigationLink.Action != null)
                        {
                            b.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(navigationLink.Action), b);
                        }

                        b.Click += ButtonOrLinkClicked;
                        if (!String.IsNullOrEmpty(navigationLink.ToolTip))
                        {
                            b.ToolTip = navigationLink.ToolTip;
                        }
                        messageButtonsBar.Children.Add(b);

                        // Called after the button is added, so the Figure grows to fit the widest
                        // button seen so far.
                        SetFigureWidth(b, messageButtonBarHolder);

                        // The post-increment gives each button its own row. The first button sees
                        // 0 and takes the existing row 0. The second sees 1, adds a row and takes
                        // row 1, and so on.
                        if (row++ > 0)
                        {
                            messageButtonsBar.RowDefinitions.Add(new RowDefinition { Height = new GridLength(100, GridUnitType.Auto) });
                        }

                        SetRow(b, row - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Widens the Figure to fit the button but never narrows it. Because the Figure's width is
        /// not reset when the grid is rebuilt, it stays at the widest button it has held. A width
        /// that is not absolute counts as 0, so it is always replaced with a pixel width.
        /// </summary>
        private static void SetFigureWidth(Button b, Figure f)
        {
            var currentWidth = 0.0;

            var figureWith = f.Width;
            if (figureWith.IsAbsolute)
            {
                currentWidth = figureWith.Value;
            }

            // Measuring against a 500 by 500 size caps the desired width at 500.
            b.Measure(new Size(500, 500));

            // Example: a desired width of 80, button margins of 5 and 0 and Figure padding of 0
            // give 85. A Figure at 0 becomes 85, and a later button needing 65 leaves it at 85.
            var neededWidth = b.DesiredSize.Width + b.Margin.Left + b.Margin.Right + f.Padding.Left + f.Padding.Right;
            // MinWidth keeps the button from being squeezed below its measured width.
            b.MinWidth = b.DesiredSize.Width;

            if (currentWidth < neededWidth)
            {
                f.Width = new FigureLength(neededWidth, FigureUnitType.Pixel);
            }
        }

        /// <summary>
        /// Returns a copy as an array in which the last element has link style, if any element
        /// does. It finds the last link-styled element and swaps it with the final element.
        /// Example: [L, B1, B2] has its link at index 0, so it becomes [B2, B1, L], which also
        /// moves B2 ahead of B1. The input sequence is not changed.
        /// </summary>
        private static IEnumerable<IViewNavigationLink> ReOrderToPutLinkLast(IEnumerable<IViewNavigationLink> navigationLinks)
        {
            var navLinks = navigationLinks.ToArray();
            int optionalLinksCount = 0;
            int lastOptionalIndex = -1;
            for (int i = 0; i < navLinks.Length; i++)
            {
                if (navLinks[i].SuggestedStyles.Contains(LinkNavigationLinkStyle.Instance))
                {
                    ++optionalLinksCount;
                    lastOptionalIndex = i;
                }
            }

            // A positive count means the array is not empty, so reading the final element here
            // cannot go out of range.
            if (optionalLinksCount > 0 && navLinks[navLinks.Length - 1].SuggestedStyles.Contains(LinkNavigationLinkStyle.Instance))
            {
                return navLinks;
            }

            if (navLinks.Length == 0)
            {
                return navLinks;
            }

            // With no link-styled element, the order stays as it was.
            if (lastOptionalIndex < 0)
            {
                return navLinks;
            }

            var temp = navLinks[navLinks.Length - 1];
            navLinks[navLinks.Length - 1] = navLinks[lastOptionalIndex];
            navLinks[lastOptionalIndex] = temp;
            return navLinks;
        }

        /// <summary>
        /// Rebuilds the navigation bar from navlinks, placing buttons in auto-width columns and
        /// hyperlinks after a star-width spacer. Each link's first suggested style decides its
        /// kind, so every link needs at least one style or ElementAt(0) throws. A link whose first
        /// style is neither kind is not shown. Off the UI thread, the call is queued and returns at
        /// once.
        /// </summary>
        public void UpdateNavigationLinks(IEnumerable<IViewNavigationLink> navlinks)
        {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(() => UpdateNavigationLinks(navlinks));
                return;
            }

            // The caller's collection is locked only while it is copied and reordered; from here
            // on, navlinks refers to the new array.
            var sharedLinks = navlinks;
            lock (sharedLinks)
            {
                navlinks = ReOrderToPutLinkLast(sharedLinks);
            }
            Grid bot = navBar;
            bot.Children.Clear();
            bot.ColumnDefinitions.Clear();
            var column = 0;
            // Starts with one auto column, so the first element needs no new column.
            bot.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100, GridUnitType.Auto) }); 

            lock (navlinks)
            {
                foreach (IViewNavigationLink navigationLink in navlinks)
                {
                    var actionForUIElement = navigationLink.Action as IActionForUIElement;
                    if (actionForUIElement != null)
                    {
                        actionForUIElement.UIElementInfo = null;
                    }

                    if (navigationLink.SuggestedStyles.ElementAt(0) == ButtonNavigationLinkStyle.Instance)
                    {
                        var b = new AccessibleButton { Margin = new Thickness(5, 0, 5, 5), HorizontalAlignment = HorizontalAlignment.Left, Content = navigationLink.Label, Name =  navigationLink.Name };     
                        if (navigationLink.Action != null)
                        {
                            b.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(navigationLink.Action), b);
                        }

                        b.Click += ButtonOrLinkClicked;
                        if (!String.IsNullOrEmpty(navigationLink.ToolTip))
                        {
                            b.ToolTip = navigationLink.ToolTip;
                        }
                        bot.Children.Add(b);

                        // Same post-increment scheme as the message buttons, but along columns:
                        // the first element takes column 0 and each later one adds a column.
                        if (column++ > 0)
                        {
                            bot.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100, GridUnitType.Auto) });
                        }

                        SetColumn(b, column - 1);
                    }


                    // Checked separately from the button branch; a link has only one first style,
                    // so at most one of the two branches runs.
                    if (navigationLink.SuggestedStyles.ElementAt(0) == LinkNavigationLinkStyle.Instance)
                    {
                        var label = new TextBlock { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(5, 0, 10, 5) };
                        // The hyperlink sits inside a TextBlock, and the TextBlock is what goes
                        // into the grid and gets the column. The Tag and click handler go on the
                        // hyperlink itself.
                        var a = new AccessibleHyperlink { Name = navigationLink.Name };
                        a.Inlines.Add(navigationLink.Label);
                        label.Inlines.Add(a);

                        if (navigationLink.Action != null)
                        {
                            a.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(navigationLink.Action), a);
                        }

                        if (!String.IsNullOrEmpty(navigationLink.ToolTip))
                        {
                            a.ToolTip = navigationLink.ToolTip;
                        }

                        a.Click += ButtonOrLinkClicked;

                        bot.Children.Add(label);
                        // A hyperlink takes two column steps: a star-width spacer, not added when
                        // the link comes first, then an auto column that holds it. Example: a
                        // button then a link give columns Auto, Star, Auto with the link in column
                        // 2, so the spacer pushes it right. A link placed first lands in column 1,
                        // leaving column 0 empty.
                        if (column++ > 0)
                        {
                            bot.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100, GridUnitType.Star) });
                        }

                        if (column++ > 0)
                        {
                            bot.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100, GridUnitType.Auto) });
                        }

                        SetColumn(label, column - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Shared by every button and hyperlink; the action is read from the Tag set when the
        /// element was built.
        /// </summary>
        private static void ButtonOrLinkClicked(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

        /// <summary>
        /// Returns a bordered two-column grid. Column 0, sized to content, holds the image when the
        /// background is an image; column 1 takes the rest and holds a scroll viewer over a flow
        /// document of the template's non-navigation elements. As a side effect it creates
        /// messageButtonsBar and messageButtonBarHolder and places the Figure at the start of the
        /// document's first paragraph.
        /// </summary>
        private UIElement GetContentPanel(IViewTemplateData templateData)
        {
            var panel = new Grid();

            panel.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });
            panel.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(10, GridUnitType.Star) });

            var img = templateData.Background as IImageBackground;
            if (img != null)
            {
                // Opacity comes from the background settings; Source is set by the callback below
                // once ImageManager supplies the image.
                var b = new AccessibleImage { VerticalAlignment = VerticalAlignment.Top, Style = UIElementHelper.FindResource("AccessibleImage") as Style, Opacity = img.Opacity };

                // get image
                Framework.Get.ImageManager.GetImage(img.Path, imgSource => b.Source = imgSource);

                panel.Children.Add(b);
                Grid.SetColumn(b, 0);
            }

            var d = DocumentHelper.CreateFlowDocument("Segoe UI", new Thickness(15, 0,15, 15));

            d.FontSize = 13;

            var scrollViewer = AccessibleFlowDocumentScrollViewer.Create(d);
            // Navigation links are excluded here because they are drawn in the navigation bar
            // instead.
            UIElementHelper.AddElementsToDocument(templateData.Elements.Where(e => !(e is IViewNavigationLink)), d, scrollViewer);

            panel.Children.Add(scrollViewer);
            Grid.SetColumn(scrollViewer, 1);

            messageButtonsBar = new Grid();
            messageButtonsBar.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            // The Figure starts zero pixels wide, an absolute width that SetFigureWidth grows as
            // buttons are added.
            messageButtonBarHolder = new Figure(new BlockUIContainer(messageButtonsBar)) { Width = new FigureLength(0, FigureUnitType.Pixel), Margin = new Thickness(0, 5, 0, 0), Padding = new Thickness(0) };

            // Uses the first Paragraph among the blocks, which may come after blocks of other
            // types. A new paragraph is made only if none exists, and it then goes before every
            // other block.
            var p = d.Blocks.Where(block => block is Paragraph).FirstOrDefault() as Paragraph;
            if (p == null)
            {
                p = new Paragraph();

                if (d.Blocks.Count > 0)
                {
                    d.Blocks.InsertBefore(d.Blocks.FirstBlock, p);
                }
                else
                {
                    d.Blocks.Add(p);
                }
            }

            // The Figure and a line-break span go before any existing inlines, so they come first
            // in the paragraph, in that order.
            var inline = p.Inlines.FirstInline;
            if (inline == null)
            {
                p.Inlines.Add(messageButtonBarHolder);
                p.Inlines.Add(new Span { Inlines = { "\n" } });
            }
            else
            {
                p.Inlines.InsertBefore(inline, messageButtonBarHolder);
                p.Inlines.InsertBefore(inline, new Span { Inlines = { "\n" } });
            }

            return new AccessibleBorder { Style = UIElementHelper.FindResource("WhiteAddOnBorder") as Style, Margin = new Thickness(5), Child = panel };

        }
    }
}
