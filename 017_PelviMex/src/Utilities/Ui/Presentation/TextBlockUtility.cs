/*
 * Checks whether the text of a TextBlock or ContentControl fits its current size, and sets a
 * StyledToolTip with the full text only when it does not. The extension methods run one shared
 * check on SizeChanged and whenever Text or Content changes, re-registering the change hook on
 * Loaded and dropping it on Unloaded. Each check builds a FormattedText from the element's font
 * settings, turns trimming off, and compares the measured text with the element's size minus
 * padding. Other helpers binary-search the longest prefix of a TextBlock's text that fits, and
 * measure the unconstrained width of text under given styles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using PelviMex.CustomControls;

namespace PelviMex.Utilities.Ui.Presentation
{
    public static class TextBlockUtility
    {
        /// <summary>
        /// These overloads pass EventArgs.Empty so the event-handler form of the check can also be
        /// run directly.
        /// </summary>
        private static void AddTooltipIfTrimmed(TextBlock textBlock)
        {
            AddTooltipIfTrimmedImp(textBlock, EventArgs.Empty);
        }

        private static void AddTooltipIfTrimmed(ContentControl control)
        {
            AddTooltipIfTrimmedImp(control, EventArgs.Empty);
        }

        public static void AddTooltipIfTrimmedOnChanged(this TextBlock textBlock)
        {
            AddTooltipIfTrimmedOnChanged(textBlock, true);
        }

        public static void AddTooltipIfTrimmedOnChanged(this ContentControl control)
        {
            AddTooltipIfTrimmedOnChanged(control, true);
        }

        /// <summary>
        /// Each call adds its own SizeChanged and value-changed subscriptions, so calling it twice
        /// on one element runs the check twice per event.
        /// </summary>
        public static void AddTooltipIfTrimmedOnChanged(this TextBlock textBlock, bool checkNow)
        {
            textBlock.SizeChanged += AddTooltipIfTrimmedImp;
            HookValueChanged(textBlock, DependencyPropertyDescriptor.FromProperty(TextBlock.TextProperty, typeof(TextBlock)));
            if (checkNow)
            {
                AddTooltipIfTrimmed(textBlock);
            }
        }

        /// <summary>
        /// Same wiring as the TextBlock overload, but watches ContentProperty and checks the
        /// content converted to a string.
        /// </summary>
        public static void AddTooltipIfTrimmedOnChanged(this ContentControl control, bool checkNow)
        {
            control.SizeChanged += AddTooltipIfTrimmedImp;
            HookValueChanged(control, DependencyPropertyDescriptor.FromProperty(ContentControl.ContentProperty, typeof(ContentControl)));
            if (checkNow)
            {
                AddTooltipIfTrimmed(control);
            }
        }

        /// <summary>
        /// Loaded removes and then re-adds the hook, so an element that is loaded, unloaded and
        /// loaded again keeps exactly one registration. The check then runs again once the element
        /// is loaded. Unloaded drops the hook until the next Loaded.
        /// </summary>
        private static void HookValueChanged(FrameworkElement element, DependencyPropertyDescriptor descriptor)
        {
            descriptor.AddValueChanged(element, AddTooltipIfTrimmedImp);
            element.Loaded += (s, e) =>
            {
                descriptor.RemoveValueChanged(element, AddTooltipIfTrimmedImp);
                descriptor.AddValueChanged(element, AddTooltipIfTrimmedImp);
                AddTooltipIfTrimmedImp(element, EventArgs.Empty);
            };
            element.Unloaded += (s, e) => descriptor.RemoveValueChanged(element, AddTooltipIfTrimmedImp);
        }

        /// <summary>
        /// A TextBlock is not a ContentControl, so at most one branch runs. Any other sender is
        /// ignored. The ToolTip is replaced on every check and set to null when the text fits,
        /// which clears any tooltip assigned elsewhere.
        /// </summary>
        private static void AddTooltipIfTrimmedImp(object sender, EventArgs e)
        {
            var textBlock = sender as TextBlock;
            var control = sender as ContentControl;

            if ((textBlock == null) && (control == null))
            {
                return;
            }

            if (textBlock != null)
            {
                var ft = GetFormattedText(textBlock);
                ft.Trimming = TextTrimming.None; // turn off clipping when checking if its hidden
                // The tooltip shows the text joined from the inlines by GetText, not only the Text
                // property.
                textBlock.ToolTip = DoesContentFit(ft, textBlock.ActualWidth, textBlock.ActualHeight, textBlock.Padding)
                    ? null : new StyledToolTip(textBlock) {Content = GetText(textBlock)};
            }
            else if (control != null)
            {
                var ft = GetFormattedText(control);
                ft.Trimming = TextTrimming.None; // turn off clipping when checking if its hidden
                // Non-string content appears in the tooltip as its Convert.ToString form.
                control.ToolTip = DoesContentFit(ft, control.ActualWidth, control.ActualHeight, control.Padding)
                    ? null : new StyledToolTip(control) {Content = Convert.ToString(control.Content)};
            }
        }

        /// <summary>
        /// A null block counts as not trimmed. Otherwise the result is the inverse of
        /// DoesContentFit, using the block's current ActualWidth and ActualHeight.
        /// </summary>
        public static bool IsContentTrimmed(TextBlock textBlock)
        {
            if (textBlock == null)
            {
                return false;
            }

            var ft = GetFormattedText(textBlock);
            ft.Trimming = TextTrimming.None; // turn off clipping when checking if its hidden
            return !DoesContentFit(ft, textBlock.ActualWidth, textBlock.ActualHeight, textBlock.Padding);
        }

        public static FormattedText GetFormattedText(TextBlock textBlock)
        {
            var ft = new FormattedText(GetText(textBlock),
                CultureInfo.CurrentCulture,
                textBlock.FlowDirection,
                new Typeface(textBlock.FontFamily, textBlock.FontStyle, textBlock.FontWeight, textBlock.FontStretch),
                textBlock.FontSize,
                textBlock.Foreground);
            return ft;
        }

        public static FormattedText GetFormattedText(ContentControl control)
        {
            // The ?? string.Empty fallback guarantees FormattedText a non-null string.
            var ft = new FormattedText(Convert.ToString(control.Content) ?? string.Empty,
                CultureInfo.CurrentCulture,
                control.FlowDirection,
                new Typeface(control.FontFamily, control.FontStyle, control.FontWeight, control.FontStretch),
                control.FontSize,
                control.Foreground);
            return ft;
        }

        /// <summary>
        /// Sets MaxTextWidth on the passed FormattedText, so the text wraps at the available width.
        /// The width is kept at 1 or more even when the padding exceeds it. The text does not fit
        /// if its wrapped height is too tall, or its width or MinWidth (the widest part that cannot
        /// wrap) exceeds the space. The 0.0001 margin absorbs rounding. Empty text always fits.
        /// Example: width 100 with padding 5 on each side leaves 90, so a single word 95 wide gives
        /// MinWidth 95 &gt; 90.0001 and returns false.
        /// </summary>
        public static bool DoesContentFit(FormattedText ft, double width, double height, Thickness elementPadding)
        {
            var elementHeight = height - elementPadding.Top - elementPadding.Bottom;
            var elementWidth = width - elementPadding.Left - elementPadding.Right;
            ft.MaxTextWidth = Math.Max(elementWidth, 1);

            if (!string.IsNullOrEmpty(ft.Text))
            {
                if (ft.Height > elementHeight || ft.Width > (elementWidth + 0.0001) || ft.MinWidth > elementWidth + 0.0001)

                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Binary search: min is always a length known to fit (0 fits because empty text always
        /// fits), and max is a length known not to fit (Length + 1 is past the end). The search
        /// assumes a longer prefix never fits when a shorter one does not. Example with "Hello":
        /// min 0, max 6, try 3. If 3 fits, min becomes 3; if 4 then fails, max becomes 4, the loop
        /// ends and "Hel" is returned.
        /// </summary>
        public static string GetFittedContent(TextBlock textBlock, double width, double height, Thickness padding)
        {
            var content = textBlock.Text;
            var min = 0;
            var max = textBlock.Text.Length + 1;
            var amount = 0;

            while (max - min > 1)
            {
                amount = (min + max)/2;
                var ft = new FormattedText(content.Substring(0, amount),
                                           CultureInfo.CurrentCulture,
                                           textBlock.FlowDirection,
                                           new Typeface(textBlock.FontFamily, textBlock.FontStyle, textBlock.FontWeight,
                                                        textBlock.FontStretch), textBlock.FontSize,
                                           textBlock.Foreground);

                if (DoesContentFit(ft, width, height, padding))
                {
                    min = amount;
                }
                else
                {
                    max = amount;
                }
            }
            return content.Substring(0, min);
        }

        /// <summary>
        /// Uses Text directly when it is non-empty and there are fewer than two inlines. Otherwise
        /// it concatenates each top-level Run and only the first Run inside each Span. Other inline
        /// kinds, and anything after a Span's first inline, add nothing.
        /// </summary>
        private static string GetText(TextBlock block)
        {
            if (!string.IsNullOrEmpty(block.Text) && block.Inlines.Count < 2)
            {
                return block.Text;
            }

            var sb = new StringBuilder();
            foreach (var inline in block.Inlines)
            {
                var run = inline as Run;
                if (run != null)
                {
                    sb.Append(run.Text);
                }
                else
                {
                    var span = inline as Span;
                    if (span != null)
                    {
                        var spanRun = span.Inlines.FirstInline as Run;
                        if (spanRun != null)
                        {
                            sb.Append(spanRun.Text);
                        }
                    }
                }
            }

            return sb.ToString();
        }
        
        /// <summary>
        /// Tries every style with every string on one reused block and keeps the largest width.
        /// Returns 0 when either list is empty.
        /// </summary>
        public static double GetMaxTextBlockWidth(List<string> possibleStrings, List<Style> possibleStyles)
        {
            var maxWidth = 0.0;
            var textBlock = new AccessibleTextBlock();

            foreach (var style in possibleStyles)
            {
                foreach (var str in possibleStrings)
                {
                    textBlock.Text = str;
                    textBlock.Style = style;
                    maxWidth = Math.Max(maxWidth, GetTextBlockWidth(textBlock));
                }
            }

            return maxWidth;
        }

        // Instead of using ActualWidth, we want to use the width calculated with measure to make the 
        // element as large as it needs to be.
        public static double GetTextBlockWidth(AccessibleTextBlock textBlock)
        {
            // Measuring against infinite space means no wrapping or parent constraint limits the
            // result, and the block does not need to be in a visual tree.
            textBlock.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
            return textBlock.DesiredSize.Width;
        }

        /// <summary>
        /// Creates a fresh block on each call, so repeated calls do not share style or text.
        /// </summary>
        public static double GetDesiredTextBlockWidth(string text, Style style)
        {
            var textBlock = new AccessibleTextBlock
            {
                Text = text,
                Style = style
            };

            return GetTextBlockWidth(textBlock);
        }
    }
}
