/*
 * A message container for the case of no new messages. It adds one centered, bold text block of
 * size 30 to the base container's grid, using localized text and the sysinfoLabel style.
 */
using System.Windows;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;

namespace PelviMex.AddOns.Pages.Messages
{
    public class NoNewMessagesMessageContainer : MessageContainer
    {
        public NoNewMessagesMessageContainer()
        {
            ContentGrid.Children.Add(new AccessibleTextBlock()
                                     {
                                         Text = Core.Instance.Localization.GetAlternateString("cui", "messages.page.no.new.messages"),
                                         TextAlignment = TextAlignment.Center,
                                         VerticalAlignment = VerticalAlignment.Center,
                                         FontSize = 30,
                                         FontWeight = FontWeights.Bold,
                                         Style = UIElementHelper.FindResource("sysinfoLabel") as Style
                                     });
        }
    }
}
