/*
 * A sub-header holding a back button and a page title. It listens to the shared action manager for
 * executed page actions and copies each action's header string into the title. It also disables
 * itself while the action is a diagnostics test run. The back button's action is stored in its Tag
 * and carried out on click.
 */
using System.Windows;
using System.Windows.Controls;
using meldanix.controllers;
using PelviMex.Actions;
using PelviMex.GAPI;
using PelviMex.View;
using wpfview.controllers;
using wpfview.controllers.actions.pagenav;

namespace wpfview.views.headers
{
	/// <summary>
	/// Interaction logic for RENBELIXSubHeader.xaml
	/// </summary>
	public partial class RENBELIXSubHeader : UserControl
	{
		public RENBELIXSubHeader()
		{
			InitializeComponent();
			this.Name = "SubHeader";
			// The Name is assigned before the Tag is built from this element.
			this.Tag = ElementTagHelper.CreateFromElement(this);
			
			// The title is empty until the first page action runs after this subscription, since
			// nothing else sets it.
			MainController.Instance.ActionManager.OnPageActionExecuted += ActionManager_OnPageActionExecuted;
			// The Tag is built here so that backButton_Click can find the action to execute.
			backButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new ShowMostRecentNonPcCheckupPage()), backButton);	
		}

		
		// Called whenever a page action has been executed
		private void ActionManager_OnPageActionExecuted(object sender, PageActionExecutedEvtArgs e)
		{
			this.titleLabel.Text = e.PageAction.HeaderString;
			// Disabling the control also disables the back button, so the user cannot leave during
			// a test run. The next page action re-enables it.
			this.IsEnabled = !e.PageAction.DiagnosticsTestRun;
		}

		private void backButton_Click(object sender, RoutedEventArgs e)
		{
			// The sender is backButton, so the action stored in its Tag in the constructor is the
			// one that runs.
			ElementTagHelper.ExecuteActionOfTaggedElement(sender);
		}
	}
}
