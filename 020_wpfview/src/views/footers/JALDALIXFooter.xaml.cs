/*
 * A footer bar that takes its background from the app's configured back colour and shows a single
 * localized feedback hyperlink. Clicking the link asks the shared action manager to open the
 * feedback URL from app settings.
 */
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using meldanix.controllers;
using meldanix.controllers.actions.utility;
using meldanix.models.properties;
using wpfview.controllers;
using wpfview.models.properties;

namespace wpfview.views.footers
{
	/// <summary>
	/// Interaction logic for JALDALIXFooter.xaml
	/// </summary>
	public partial class JALDALIXFooter : UserControl
	{
		public JALDALIXFooter()
		{
			InitializeComponent();
			this.Background = new System.Windows.Media.SolidColorBrush(AppSettingsExtensions.WpfColorValue(AppSetting.COLOR_BACKCOLOR));
			// Any inlines declared in markup are removed first, so the hyperlink shows only the
			// localized text.
			this.footerLink.Inlines.Clear();
			this.footerLink.Inlines.Add(MeldanixLocalization.GetString("footer.feedback"));
		}

		public bool HasVisibleElements()
		{
			// The footer always reports that it has visible content.
			return true;
		}

		private void Hyperlink_Click(object sender, RoutedEventArgs e)
		{
			// The URL is read from settings on each click, not cached at construction.
			MainController.Instance.ActionManager.Execute(new LaunchWebPage(AppSetting.SEND_FEEDBACK_URL.StringValue));
		}
	}
}
