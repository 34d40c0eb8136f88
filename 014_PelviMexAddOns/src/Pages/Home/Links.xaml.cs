/*
 * Builds the home page's strip of tool links in code. Separators fill the odd grid columns 1, 3, 5
 * and 7, and five link buttons fill the even columns 0 to 8. The order depends on the customer
 * setting: diagnostics comes first by default, but for one specific customer it moves after
 * history and is flagged as depending on system information. Column definitions after the last
 * link are then removed.
 */
namespace PelviMex.AddOns.Pages.Home
{
	using System.Windows;
	using System.Windows.Controls;
	using PelviMex.Actions;
	using PelviMex.Utilities;
	using PelviMex.Utilities.Ui.Presentation;
	using PelviMex.Utilities.Ui.Presentation.Helpers;

	/// <summary>
	/// Interaction logic for Links.xaml
	/// </summary>
	public partial class Links : UserControl
	{
		public Links()
		{
			InitializeComponent();

			// The next even column for a link; it advances by 2 after each link so that separators
			// stay between the links.
			int col = 0;
			AddSeparator(1);
			AddSeparator(3);
			AddSeparator(5);
			AddSeparator(7);

			if (Core.Instance.Configuration.Customer != "veldarex")
			{
				AddLinkToLinkPanel(Core.Instance.Localization.GetString("Homebutton.diagntools.title"),
					"inc/tools_diagnostics", Core.Instance.Localization.GetString("toolbar.run-diagnostics"), col,
					Core.Instance.ActionFactory.CreateShowScriptConfirmationPage(), "Diagnostics", false);
				col += 2;
			}
			AddLinkToLinkPanel(Core.Instance.Localization.GetString("label.windows-tools"),
					"inc/tools_windows_tools", Core.Instance.Localization.GetString("WindowsTools.button.tooltip"), col,
					Core.Instance.ActionFactory.CreateShowPCCheckupToolsPage(), "WindowsTools", true);
			col += 2;

			AddLinkToLinkPanel(Core.Instance.Localization.GetString("PerformancePage.title"),
				"inc/tools_history", Core.Instance.Localization.GetAlternateString("scriptlets", "PerformanceAndConfigueationHistory.bullet.1"),
				col, Core.Instance.ActionFactory.CreateShowPerformanceAndConfigurationHistoryPage(), "History", false, true);
			col += 2;

			if (Core.Instance.Configuration.Customer == "veldarex")
			{
				AddLinkToLinkPanel(Core.Instance.Localization.GetString("Homebutton.diagntools.title"),
					"inc/tools_diagnostics", Core.Instance.Localization.GetString("toolbar.run-diagnostics"), col,
					Core.Instance.ActionFactory.CreateShowScriptConfirmationPage(), "Diagnostics", true);
				col += 2;
			}

			AddLinkToLinkPanel(Core.Instance.Localization.GetString("SystemInformation.systemInformationTitle"),
					"inc/tools_information", Core.Instance.Localization.GetString("toolbar.show-system-information"), col,
					Core.Instance.ActionFactory.CreateShowSystemInformationPage(), "Information", false);
			col += 2;
			AddLinkToLinkPanel(Core.Instance.Localization.GetString("DriveSpaceTool.title"),
					"inc/tools_drive_space_manager", Core.Instance.Localization.GetAlternateString("scriptlets", "DriveSpaceManager.explanation"), col,
					Core.Instance.ActionFactory.CreateShowDiskUtilityAppPage(), "DriveSpaceManager", false);

			// Both branches place five links, so col ends at 8 and every column after index 8 is
			// removed; for example, with 11 columns defined, RemoveRange(9, 2) leaves nine.
			if (col + 1 != LinksPanel.ColumnDefinitions.Count)
				LinksPanel.ColumnDefinitions.RemoveRange(col + 1, LinksPanel.ColumnDefinitions.Count - col - 1);
		}

		private void AddSeparator(int column)
		{
			// Separator border styled by the ButtonSeparatorBorder resource and placed in row 1 of
			// the given column.
			Border border = new AccessibleBorder
			{
				Margin = new Thickness(0),
				Style = UIElementHelper.FindResource("ButtonSeparatorBorder") as Style
			};

			LinksPanel.Children.Add(border);

			Grid.SetRow(border, 1);
			Grid.SetColumn(border, column);
		}

		private void AddLinkToLinkPanel(string text, string iconName, string tooltip, int slot, IAction action, string name, bool dependsOnSysinfo)
		{
			// Shorthand for links that do not depend on real-time data: passes false for
			// dependsOnRealTime.
			AddLinkToLinkPanel(text, iconName, tooltip, slot, action, name, dependsOnSysinfo, false);
		}

		private void AddLinkToLinkPanel(string text, string iconName, string tooltip, int slot, IAction action, string name, bool dependsOnSysinfo, bool dependsOnRealTime)
		{
			var btnLink = new Common.Controls.LinkButton(text, iconName, action, dependsOnSysinfo, dependsOnRealTime, name);
			// A null or empty tooltip leaves the button without one.
			if (!string.IsNullOrEmpty(tooltip))
			{
				btnLink.ToolTip =
						tooltip;
			}

			LinksPanel.Children.Add(btnLink);
			Grid.SetRow(btnLink, 1);
			Grid.SetColumn(btnLink, slot);
		}
	}
}
