/*
 * Draws the highlighted look of a home-page category tab and shows or hides a bubble with a count
 * of new messages.
 */
using System.Windows;
using System.Windows.Controls;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using meldanix.controllers;

namespace wpfview.views.pages.home
{
	public partial class JALDALIXCategorySelection : UserControl
	{
		public JALDALIXCategorySelection ()
		{
			InitializeComponent();
			
			// The "idea" variant swaps the blue highlight for the gray one and uses 14pt
			// accessible orange text on both labels.
			if (MainController.Instance.Core.Configuration.Variant == "idea") {
				BlueSelection.Visibility = Visibility.Collapsed;
				GraySelection.Visibility = Visibility.Visible;
				
				textBlock.FontSize = textBlock2.FontSize = 14;
				textBlock.Style = textBlock2.Style = UIElementHelper.FindResource("AccessibleOrangeText") as Style;
			}
		}

		public void ShowNumNewMessages(int num)
		{
			if(num > 0) {
				statusIconEllipse.Visibility = Visibility.Visible;
				statusIconLabel.Visibility = Visibility.Visible;
				statusIconLabel.Content = num.ToString();
			} else {
				// A zero or negative count hides the bubble.
				HideMessageBubble();
			}
		}

		public void HideMessageBubble ()
		{
			// Hidden keeps the bubble's layout space, so the text doesn't shift.
			statusIconEllipse.Visibility = Visibility.Hidden;
			statusIconLabel.Visibility = Visibility.Hidden;
		}
	}
}
