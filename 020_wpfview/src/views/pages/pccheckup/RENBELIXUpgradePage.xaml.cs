/*
 * Shows an upgrade panel whose button opens a web page through a tagged action, and fills the
 * panel's templated text with localized strings.
 */
using System.Windows;
using meldanix.controllers;
using meldanix.models.properties;
using PelviMex.View;
using ControlTemplate = System.Windows.Controls.ControlTemplate;
using UserControl = System.Windows.Controls.UserControl;

namespace wpfview.views.pages.pccheckup
{
	/// <summary>
	/// Interaction logic for RENBELIXUpgradePage.xaml
	/// </summary>
	public partial class RENBELIXUpgradePage : UserControl
	{
		public RENBELIXUpgradePage ()
		{
			InitializeComponent();
			
			upgradeButton.Content = MeldanixLocalization.GetString("panel.link.upgrade");
			// The action is stored in the button's Tag, so that the click handler and anything
			// else that reads the tag share it.
			upgradeButton.Tag = ElementTagHelper.CreateFromElement(
				new ElementTagWithAction(MainController.Instance.ViewController.ActionFactory.CreateLaunchWebPage("http://www.vendor.example")), upgradeButton);
		}

		public override void OnApplyTemplate ()
		{
			base.OnApplyTemplate();
			// Template parts exist only after the template is applied, so this call has to wait
			// until now.
			PCCheckupUserControlStyleUtility.UpdateTemplateElements(
				this, MeldanixLocalization.GetString("panel.link.upgrade"), MeldanixLocalization.GetString("upgrade.textContent"));
		}

		void upgradeButton_Click (object sender, RoutedEventArgs e)
		{
			ElementTagHelper.ExecuteActionOfTaggedElement(upgradeButton);
		}
	}
}
