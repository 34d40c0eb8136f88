/*
 * Lists the BSOD records whose status is not Completed, with one BsodView per record, and rebuilds
 * that list when the page is constructed and after each application refresh. Each rebuild first
 * updates the BSOD data and then reads its cache. Calls that arrive off the UI thread are requeued
 * onto it. A nested factory hands out a new page instance on each request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using PelviMex;
using PelviMex.SystemInformation;
using PelviMex.Utilities;
using PelviMex.Utilities.SystemInformation;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.interfaces;
using meldanix.models;
using meldanix.models.properties;
using System.Windows.Controls;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.View;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.AddOn;
using wpfview.Properties;
using wpfview.views.pages.pccheckup;
using PelviMex.Utilities.AddOn.SoftwareDiagnostics;

namespace wpfview.views.pages.bsod
{
	/// <summary>
	/// Interaction logic for BSODTroubleshooterPage.xaml
	/// </summary>
	public partial class BSODTroubleshooterPage : UserControl, ICachedPage
	{
		public BSODTroubleshooterPage()
		{
			InitializeComponent();

			this.Name = "BSODTroubleshooterPage";
			Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.Containing);
			// Fills the list right away so the page has content before the first refresh event.
			ShowBSODAlerts();

			// The localized link text holds a {SystemHistory} placeholder, which is replaced with
			// the performance page's title.
			SystemHistoryLink.Inlines.Add(MeldanixLocalization.GetString("bsod.history.link").Replace("{SystemHistory}", MeldanixLocalization.GetString("PerformancePage.title")));
			// The tag carries the navigation action that Hyperlink_Click runs.
			SystemHistoryLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(Core.Instance.ActionFactory.CreateShowPerformanceAndConfigurationHistoryPage()), SystemHistoryLink);

			if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Beautified)
			{
				SystemHistoryLink.FontSize = 14;
			}

			// The refresh event can be raised on a worker thread; ShowBSODAlerts handles this by
			// requeuing itself onto the UI thread.
			AppRefreshManager.RefreshFinished += ShowBSODAlerts;
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			// The description depends on whether any non-Completed BSOD exists when the template
			// is applied; ShowBSODAlerts does not reselect it.
			PCCheckupUserControlStyleUtility.UpdateTemplateElements(this, MeldanixLocalization.GetString("bsod.troubleshooter.title"),
				GetUnfixedBsods().Any() ? MeldanixLocalization.GetString("bsod.troubleshooter.description") : MeldanixLocalization.GetString("bsod.troubleshooter.description.nobsods"));
		}

		private void ShowBSODAlerts()
		{
			if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
			{
				Core.Instance.UISynchronization.QueueTask(ShowBSODAlerts);
				return;
			}

			// Update runs before the rebuild so that CachedBSODs below returns current data.
			Core.Instance.SystemInformation.Bsod.Update();
			// Clearing first means a repeated refresh replaces the views instead of appending
			// duplicates.
			BSODStacker.Children.Clear();

			var taskViews = GetUnfixedBsods().Select(bsod => new BsodView(bsod));

			foreach (var taskView in taskViews)
			{
				BSODStacker.Children.Add(taskView);
			}
		}

		private static IEnumerable<IBsod> GetUnfixedBsods()
		{
			return Core.Instance.SystemInformation.Bsod.CachedBSODs().Where(bsod => bsod.Status != BsodStatus.Completed);
		}

		#region ICachedPage Members

		public void HidePage()
		{
		}

		public void ShowPage()
		{
		}
		#endregion

		public static IPageFactory getPageFactory()
		{
			return new BSODTroubleshooterPageFactory();
		}

		private class BSODTroubleshooterPageFactory : IPageFactory
		{
			#region IPageFactory Members

			/// <summary>
			/// object.ToString is not overridden here, so this returns the nested class's full type
			/// name, which is the same for every factory instance.
			/// </summary>
			public string getHash()
			{
				return this.ToString();
			}

			public object getNewPage()
			{
				return new BSODTroubleshooterPage();
			}
			#endregion
		}

		private void Hyperlink_Click(object sender, RoutedEventArgs e)
		{
			ElementTagHelper.ExecuteActionOfTaggedElement(sender);
		}
	}
}
