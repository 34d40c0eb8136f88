/*
 * A user control that shows wrapping white text over a background image, with a row of navigation
 * buttons. ContentLabel supplies the text, and each AddNavigationLink call loads the image and
 * adds a button labelled from the link that runs the link's action when clicked.
 */
using PelviMex;
using PelviMex.AddOn;

namespace wpfview.views.CustomControls.Expander
{
	public partial class AddOnExpanderSimpleBody : System.Windows.Controls.UserControl
	{
		public AddOnExpanderSimpleBody()
		{
			InitializeComponent();
		}

		/// <summary>
		/// This property is write-only and goes straight to contentTextBlock.
		/// </summary>
		public string ContentLabel
		{
			set
			{
				this.contentTextBlock.Text = value;
			}
		}

		internal void AddNavigationLink(IViewNavigationLink iViewNavigationLink)
		{
			// Every call loads the same picture from the Images folder beside the executable, so
			// the background does not depend on the link.
			this.image.Source =
				PelviMex.Utilities.Ui.Presentation.BitmapImageIgnoreProfile.GetBitmapImage(
					System.Windows.Forms.Application.StartupPath + "\\Images\\scriptlets\\backgrounds\\AntiVirus.png");
			// If the found resource is not a Style, the as cast yields null. The label's own white
			// foreground and padding then still apply.
			System.Windows.Controls.Button button =
				new System.Windows.Controls.Button
				{
					Style = PelviMex.Utilities.Ui.Presentation.Helpers.UIElementHelper.FindResource("Common Button Text Button Black") as System.Windows.Style,
					Margin = new System.Windows.Thickness(5, 0, 5, 5),
					HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
					Content = new System.Windows.Controls.TextBlock
					{
						Text = iViewNavigationLink.Label,
						Foreground = System.Windows.Media.Brushes.White,
						Margin = new System.Windows.Thickness(15, 5, 15, 5)
					}
				};
			if (iViewNavigationLink.Action != null)
			{
				button.Tag = PelviMex.View.ElementTagHelper.CreateFromElement(new PelviMex.View.ElementTagWithAction(iViewNavigationLink.Action), button);
			}
			button.Click += (sender, e) => PelviMex.View.ElementTagHelper.ExecuteActionOfTaggedElement(sender);
			this.navigationGrid.Children.Add(button);
		}
	}
}
