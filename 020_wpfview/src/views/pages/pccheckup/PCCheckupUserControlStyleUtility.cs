/*
 * Fills the named title, description and powered-by text blocks in a user control's template,
 * limiting the description's height with ellipsis trimming and a tooltip when it is trimmed.
 */
using System.Windows;
using System.Windows.Controls;
using meldanix.models.properties;
using PelviMex.Utilities.Ui.Presentation;

namespace wpfview.views.pages.pccheckup
{
    internal static class PCCheckupUserControlStyleUtility
    {
        public static void UpdateTemplateElements(UserControl PCCheckupPage, string title, string description)
        {
            // The powered-by text always comes from the localized footer.logo string.
            UpdateTemplateElements(PCCheckupPage, title, description, MeldanixLocalization.GetString("footer.logo"));
        }

        private static void UpdateTemplateElements(Control PCCheckupPage, string title, string description, string poweredby)
        {
            // Each element is set only if the template holds an AccessibleTextBlock of that name;
            // a missing or differently typed element is skipped.
            if (PCCheckupPage.Template.FindName("PoweredBy", PCCheckupPage) is AccessibleTextBlock poweredByTextBlock)
                poweredByTextBlock.Text = poweredby;

            if (PCCheckupPage.Template.FindName("Title", PCCheckupPage) is AccessibleTextBlock titleTextBlock)
                titleTextBlock.Text = title;

            if (PCCheckupPage.Template.FindName("Description", PCCheckupPage) is AccessibleTextBlock descriptionTextBlock) { 
                descriptionTextBlock.Text = description;
                // Height is capped at 75 and overflow ends in an ellipsis; the utility adds a
                // tooltip when the text ends up trimmed.
                descriptionTextBlock.MaxHeight = 75;
                descriptionTextBlock.TextTrimming = TextTrimming.CharacterEllipsis;
                TextBlockUtility.AddTooltipIfTrimmedOnChanged(descriptionTextBlock); 
            } 
        }
    }
}
