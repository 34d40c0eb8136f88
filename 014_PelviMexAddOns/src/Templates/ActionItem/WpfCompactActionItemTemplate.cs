/*
 * Shows an action item as one wrapped text block with ellipsis trimming. Its text comes from the
 * first IParagraph2 element and stays empty when there is none.
 */
using System.Linq;
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.View;
using System.Windows;
using System.Windows.Media;
using Color = System.Windows.Media.Color;

namespace PelviMex.AddOns.Templates.ActionItem
{
    public class WpfCompactActionItemTemplate : AccessibleTextBlock
    {
        public WpfCompactActionItemTemplate(IViewTemplateData templateData)
        {
            FontSize = 11;
            TextWrapping = TextWrapping.Wrap;
            TextTrimming = TextTrimming.CharacterEllipsis;

            var p = templateData.Elements.OfType<IParagraph2>().FirstOrDefault();
            if (p != null)
            {
                Text = ParagraphBase.GetText(p);
            }

            // For any variant other than these two, the default size of 11 is replaced by 13.33,
            // with regular weight and a fixed RGB foreground colour.
            if (Core.Instance.Configuration.Variant != "renbelix" && Core.Instance.Configuration.Variant != "aa")
            {
                FontSize = 13.33;
                FontWeight = FontWeights.Regular;
                Foreground = new SolidColorBrush(
                    Color.FromRgb(77, 77, 75));
            }
        }
    }
}
