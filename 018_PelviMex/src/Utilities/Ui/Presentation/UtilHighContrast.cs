/*
 * Moves the foreground of each Span in a paragraph into a new style based on the shared
 * "AddOnColorSpan" style. The span keeps its color, but now through a style setter. Inlines that
 * are not Spans are left as they are.
 */
using PelviMex;
using PelviMex.Utilities.Ui.Presentation.Helpers;

using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace PelviMex.Utilities.Ui.Presentation
{
    public class UtilHighContrast
    {
        public static void ApplyForegroundStyle(Paragraph paragraph, bool separateFormatting)
        {
            foreach (var inline in paragraph.Inlines)
            {
                if (inline is Span)
                {
                    var oldStyle = FindResource("AddOnColorSpan") as Style;
                    
                    if (oldStyle != null)
                    {
                        var oldBrush = inline.Foreground;

                        // For this customer, plain black is replaced with the theme's normal
                        // foreground brush.
                        if (oldBrush == Brushes.Black && Core.Instance.Configuration.Customer == "dell")
                        {
                            oldBrush = FindResource("ForegroundNormal") as Brush;
                        }

                        // A local value beats a style setter, so the local foreground is cleared
                        // here; otherwise the new style's color would have no effect.
                        inline.ClearValue(TextElement.ForegroundProperty);

                        var style = new Style(oldStyle.TargetType) { BasedOn = oldStyle };                        
                        style.Setters.Add(new Setter {Property = TextElement.ForegroundProperty, Value = oldBrush});
                        inline.Style = style;
                    }
                }
            }
        }

        /// <summary>
        /// Any lookup error becomes null, and the caller then leaves the span unchanged.
        /// </summary>
        private static object FindResource(string key)
        {
            try
            {
                return UIElementHelper.FindResource(key);
            }
            catch { return null; }
        }
    }
}
