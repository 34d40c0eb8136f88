/*
 * Shows a home-page welcome panel with the date, a system picture, a status line, an issues
 * summary with a coloured icon, a messages line and a rotating footer link. The constructor loads
 * the footer links, sets images and text, and subscribes to date-change, enumeration and
 * enable-state events. When an enumeration finishes, a one-shot timer drives the footer cycle:
 * ShowNextFooterLink starts the fade out, FadeOutCompleted moves to the next link and starts the
 * fade in, and FadeInCompleted restarts the timer. Add-ons from several categories are registered
 * once; their action-item statuses fill a locked dictionary that UpdateIssuesText folds into a
 * colour and count, and other add-ons feed supportMessages, which UpdateSupportMessages turns into
 * the messages text. After each visible text change, SetOverriddenContent rebuilds one combined
 * string from the status, issues and messages text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Documents;
using System.Windows.Media.Animation;

using System.Threading;

using meldanix.controllers;
using meldanix.helpers.Utilities;
using meldanix.interfaces;
using meldanix.models.messages;
using meldanix.models.properties;
using meldanix.models.sysinfo.custom;
using meldanix.models.test;
using meldanix.models.alerts;
using meldanix.views;
using meldanix.controllers.tonopah;
using PelviMex;
using PelviMex.AddOn;
using PelviMex.Loader;
using PelviMex.Utilities;
using PelviMex.View;
using wpfview.controllers.actions.pagenav;
using meldanix.controllers.actions.pagenav;
using wpfview.models.properties;
using System.Timers;
using Timer = System.Timers.Timer;

namespace wpfview.views.pages.home
{
	/// <summary>
	/// Interaction logic for HomePageWelcomePanel.xaml
	/// </summary>
	public partial class HomePageWelcomePanel : UserControl
	{
		#region constants
		/// <summary>
		/// Placeholder in the localized issues string; ReplaceNumIssues swaps it for the issue
		/// count in bold.
		/// </summary>
		const string NUMISSUES = "{NumIssues}";
		#endregion


		#region member variables
		private string currentStatusString = "";
		string systemType = "";
		List<string> supportMessages = new List<string>();
		/// <summary>
		/// Colour last computed by UpdateIssuesText; UpdateSupportMessages reads it to decide the
		/// overall status.
		/// </summary>
		ScriptletCategoryResultManager.ScriptletCategoryColor cachedSystemColor = ScriptletCategoryResultManager.ScriptletCategoryColor.Green;
		List<WelcomePanelLink> footerLinks;
		/// <summary>
		/// -1 means no footer link has been shown yet; FadeOutCompleted increments before use, so
		/// the first link shown is index 0, and Hyperlink_Click ignores clicks while it is still
		/// -1.
		/// </summary>
		int currentFooterLinkIndex = -1;
		WelcomePanelLink lastScanLink = null;
		/// <summary>
		/// Becomes true after the first finished enumeration, so category registration and the
		/// marketing observer are set up only once.
		/// </summary>
		bool changeHandlersRegistered = false;
		String lastScanTime;
		/// <summary>
		/// One-shot timer for the footer rotation, replaced on every finished enumeration.
		/// </summary>
		Timer timer;
		Storyboard fadeOutAnimation;
		Storyboard fadeInAnimation;
		/// <summary>
		/// Action items and their corresponding status. This is to prevent multiple index calculations.
		/// </summary>
		Dictionary<IActionItem, ActionItemStatus> actionItemStatusByActionItem = new Dictionary<IActionItem, ActionItemStatus>();
		List<Hyperlink> hyperlinks = new List<Hyperlink>();
		#endregion

		public HomePageWelcomePanel()
		{
			InitializeComponent();

			// When animation is off, both storyboards stay null and the rotation calls
			// FadeOutCompleted and FadeInCompleted directly, so links still rotate, just without
			// fading.
			if (AppSetting.HOMEPAGE_WELCOME_ANIMATE_LINKS.BoolValue)
			{
				fadeOutAnimation = FindResource("FadeOut") as Storyboard;
				fadeInAnimation = FindResource("FadeIn") as Storyboard;
				if (fadeOutAnimation != null)
					fadeOutAnimation.Completed += (a, b) => FadeOutCompleted();
				if (fadeInAnimation != null)
					fadeInAnimation.Completed += (a, b) => FadeInCompleted();
			}

			footerLinks = WelcomePanelLink.Load();
			// Only the first link flagged IsLastScan is kept; UpdateLastScanTime refreshes the
			// footer only while that link is showing.
			foreach (WelcomePanelLink link in footerLinks)
			{
				if (link.IsLastScan)
				{
					lastScanLink = link;
					break;
				}
			}

			DayChange.Instance.ObserveDateChange(new ExecuteOperationDelegate(OnDateChanged));
			// Called once right away so the date appears before the first day change arrives.
			OnDateChanged();

			Title.Text = TitleShadow.Text = MeldanixLocalization.GetString("homepage.welcome.welcome") + "!";
			if (MeldanixLocalization.GetLanguage() == "ru")
			{
				Title.FontSize = TitleShadow.FontSize = 30;
			}
			BackgroundImage.Source = ImageManager.GetImage("jaldalix\\home\\ubt_welcome");
			SetSystemImage();
			SupportImage.Source = ImageManager.GetImage("blue_talk_bubble");

			UpdateLastScanTime();

			Status.Text = MeldanixLocalization.GetString("homepage.welcome.obtaining.status") + "...";
			MainController.Instance.EnumerationManager.OnEnumerationFinished += new EnumerationFinishedHandler(EnumerationManager_OnEnumerationFinished);
			MainController.Instance.EnumerationManager.OnPreStartEnumeration += (a, b) => UpdateLastScanTime();

			// Keeps keyboard focus in step with the panel's enabled state; the messages link stays
			// unfocusable whenever IsIMSDisabled is true.
			this.IsEnabledChanged += (a, b) =>
			{
				FooterHyperlink.Focusable = this.IsEnabled;
				if (IsIMSDisabled)
					MessagesLink.Focusable = false;
				else
					MessagesLink.Focusable = this.IsEnabled;
			};
			SetOverriddenContent();

			Name = "WelcomePanel";
			Tag = ElementTagHelper.CreateFromElement(this);
			MessagesLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("Messages")), MessagesLink);
			FooterHyperlink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("Footer")), FooterHyperlink);
			NoAccessTextBlock.Text = MeldanixLocalization.GetString("homepage.welcome.ims.disabled");
			// Wraps the whole no-access text in a hyperlink. Clicking it sets
			// DownloadMarketingContent to true, which makes IsIMSDisabled false, before running
			// the action tagged on the link.
			Hyperlink hl = new Hyperlink(NoAccessTextBlock.ContentStart, NoAccessTextBlock.ContentEnd);
			hl.Name = "NoAccessLink";
			hl.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new ShowPanel("messages")), hl);
			hl.Click += (a, b) =>
			{
				MainController.Instance.Core.Internet.Access.DownloadMarketingContent = true;
				ElementTagHelper.ExecuteActionOfTaggedElement(hl);
			};


		}

		/// <summary>
		/// The date-change notification may arrive off the UI thread, so the call is re-sent
		/// through MainController first.
		/// </summary>
		void OnDateChanged()
		{
			if (MainController.Instance.InvokeRequired)
			{
				MainController.Instance.Invoke(new ExecuteOperationDelegate(OnDateChanged));
				return;
			}

			// "D" is the long date pattern of the current culture.
			Date.Text = DateShadow.Text = DateTime.Today.ToString("D");
		}

		private void SetSystemImage()
		{
			// Check system type to show correct image
			String sType = SystemTypeInfo.ChassisType(null);
			String image_name;
			// An empty or null chassis type gives the combined image; "laptop" in any letter case
			// gives the laptop image; any other value gives the desktop image.
			if (String.IsNullOrEmpty(sType))
				image_name = "jaldalix\\home\\ubt_welcome_system_combo";
			else if (sType.ToLowerInvariant() == "laptop")
				image_name = "jaldalix\\home\\ubt_welcome_laptop";
			else
				image_name = "jaldalix\\home\\ubt_welcome_desktop";


			SystemImage.Source = SystemImageGlow.Source = ImageManager.GetImage(image_name);
		}


		#region set color
		/// <summary>
		/// Loads each add-on in the category. Action items are recorded with their status and
		/// subscribed for later changes. Any other add-on becomes a support-message candidate keyed
		/// by its process id, and one without INewInfo counts as able to be new.
		/// </summary>
		private void RegisterForCategoryChange(string category)
		{
			ActionItemStatusChangedEventHandler actionItemStatusChangedHandler = (ITypeProvider typeProvider, ActionItemStatus status) =>
			{
				IActionItem actionItem = typeProvider.ProvideType<IActionItem>();
				lock (actionItemStatusByActionItem)
				{
					// Assigning by key overwrites the entry, so each action item is counted once
					// however often its status changes.
					actionItemStatusByActionItem[actionItem] = actionItem.Status;
				}
				UpdateIssuesText();
			};

			ViewCategoryLoader.LoadAddOnsInCategory(category, loadedTypeProvider =>
			{
				IActionItem actionItem = loadedTypeProvider.ProvideType<IActionItem>();
				if (actionItem != null)
				{
					actionItem.StatusChanged += actionItemStatusChangedHandler;
					lock (actionItemStatusByActionItem)
					{
						actionItemStatusByActionItem[actionItem] = actionItem.Status;
					}
				}
				else
				{
					INewInfo newInfo = loadedTypeProvider.ProvideType<INewInfo>();
					AddOrRemoveSupportMessage(loadedTypeProvider.ProvideType<IProcessUniqueIdentification>().Id, newInfo == null || newInfo.CanBeNew);
				}
			});
		}
		#endregion

		#region handling display results
		void EnumerationManager_OnEnumerationFinished(object source, EnumerationFinishedEventArgs args)
		{
			// Stopping and disposing the previous timer keeps repeated enumerations from running
			// two rotations at once.
			if (timer != null)
			{
				timer.Stop();
				timer.Dispose();
			}
			timer = new Timer(WelcomePanelLink.TimerDelay);
			timer.AutoReset = false;
			timer.Elapsed += (a, b) => ShowNextFooterLink();
			// The first link is shown at once rather than after the timer delay.
			ShowNextFooterLink();
			MainController.Instance.Invoke(new ExecuteOperationDelegate(() =>
			{
				// The footer is shown except on XP when the rendering tier (its major value sits
				// in the high 16 bits) is below the configured level; the same test gates
				// ShowNextFooterLink.
				if ((int)(System.Windows.Media.RenderCapability.Tier >> 16) >= AppSetting.WPF_RENDERING_LEVEL_TO_USE_ANIMATION.IntValue && MainController.Instance.CustomizationManager.IsXP
					|| !MainController.Instance.CustomizationManager.IsXP)
				{
					Footer.IsEnabled = true;
					Footer.Visibility = Visibility.Visible;
				}
			}));

			if (!changeHandlersRegistered)
			{
				RegisterForCategoryChange("PelviMex.AddOns.Jaldalix.Health");
				RegisterForCategoryChange("PelviMex.AddOns.Jaldalix.Security");
				RegisterForCategoryChange("PelviMex.AddOns.Jaldalix.Diagnostics");
				RegisterForCategoryChange("PelviMex.AddOns.Jaldalix.NewsAndInformation");
				RegisterForCategoryChange("PelviMex.AddOns.Jaldalix.Support");
				RegisterForCategoryChange("PelviMex.AddOns.Jaldalix.Accessories");
				RegisterForCategoryChange("PelviMex.AddOns.Jaldalix.Value");
				RegisterForCategoryChange("PelviMex.AddOns.Jaldalix.CriticalAlert");
				RegisterForCategoryChange("PelviMex.AddOns.Jaldalix.NonCriticalAlert");
			}

			UpdateIssuesText();
			UpdateSupportMessages();

			if (!changeHandlersRegistered)
			{
				// Set here so the registration block above and this observer both run only on the
				// first finished enumeration.
				changeHandlersRegistered = true;
				MainController.Instance.Core.Internet.Access.RegisterMarketingDownloadEnabledObserver(new ExecuteOperationDelegate(UpdateSupportMessages));
			}

			Dispatcher.BeginInvoke(DispatcherPriority.Background, new SendOrPostCallback(o =>
			{
				var device = zalnono.asapicsharp.findDeviceProperty(zalnono.DeviceCapability.Chassis(), "ChassisType");
				if (device != null)
				{
					bool isLaptop = (device.value().toString() == "Laptop");
				}
			}), null);
		}

		/// <summary>
		/// Calls from other threads are queued to the view controller and the work runs on the UI
		/// thread.
		/// </summary>
		void UpdateIssuesText()
		{
			if (MainController.Instance.InvokeRequired)
			{
				MainController.Instance.ViewController.QueueAsynchronousProcess(new ExecuteOperationDelegate(UpdateIssuesText));
			}
			else
			{
				// Blue marks that nothing has been found yet. A failure sets Red; a recommendation
				// sets Yellow only while the colour is still Blue, so Red is never lowered. Both
				// kinds count as issues. Example: RecommendationReady then Failed gives Yellow,
				// then Red, with num = 2.
				cachedSystemColor = ScriptletCategoryResultManager.ScriptletCategoryColor.Blue;

				int num = 0;
				lock (actionItemStatusByActionItem)
				{
					foreach (ActionItemStatus status in actionItemStatusByActionItem.Values)
					{
						if (status == ActionItemStatus.Failed || status == ActionItemStatus.HardwareFailure)
						{
							cachedSystemColor = ScriptletCategoryResultManager.ScriptletCategoryColor.Red;
							++num;
						}
						else if (status == ActionItemStatus.RecommendationReady)
						{
							if (cachedSystemColor == ScriptletCategoryResultManager.ScriptletCategoryColor.Blue)
								cachedSystemColor = ScriptletCategoryResultManager.ScriptletCategoryColor.Yellow;
							++num;
						}
					}
				}
				// No failures or recommendations means the system is shown as Green.
				if (cachedSystemColor == ScriptletCategoryResultManager.ScriptletCategoryColor.Blue)
					cachedSystemColor = ScriptletCategoryResultManager.ScriptletCategoryColor.Green;

				if (cachedSystemColor != ScriptletCategoryResultManager.ScriptletCategoryColor.Blue)
				{
					SetSystemStatus(!IsIMSDisabled && supportMessages.Count == 0 && cachedSystemColor == ScriptletCategoryResultManager.ScriptletCategoryColor.Green);

					SetColor(IssuesImage, cachedSystemColor);
					IssuesTextBlock.Inlines.Clear();
					if (cachedSystemColor == ScriptletCategoryResultManager.ScriptletCategoryColor.Green)
						SetBoldedText(IssuesTextBlock, MeldanixLocalization.GetString("homepage.welcome.no.system.issues"));
					else
						SetNumberOfIssues(IssuesTextBlock, MeldanixLocalization.GetString("homepage.welcome.address." + (num == 1 ? "one." : "") + "issue" + (num == 1 ? "" : "s")), num);
					SetOverriddenContent();
				}
			}
		}

		/// <summary>
		/// Removes the name when it cannot be new or has been viewed or dismissed, and adds it
		/// otherwise. Each flag lookup gets a callback that re-runs this method, and the messages
		/// view refreshes only when the list actually changes.
		/// </summary>
		void AddOrRemoveSupportMessage(string name, bool canBeNew)
		{
			bool modifiedSupportMessages = false;
			if (!canBeNew ||
				ViewFlag.Get(name, () => AddOrRemoveSupportMessage(name, canBeNew)) ||
				DismissFlag.Get(name, () => AddOrRemoveSupportMessage(name, canBeNew)))
			{
				lock (supportMessages)
				{
					if (supportMessages.Contains(name))
					{
						modifiedSupportMessages = true;
						supportMessages.Remove(name);
					}
				}
			}
			else
			{
				lock (supportMessages)
				{
					if (!supportMessages.Contains(name))
					{
						modifiedSupportMessages = true;
						supportMessages.Add(name);
					}
				}
			}

			if (modifiedSupportMessages)
			{
				UpdateSupportMessages();
			}
		}

		/// <summary>
		/// Both branches change controls inside MainController.BeginInvoke; the disabled branch
		/// shows the no-access text and hides the normal messages line.
		/// </summary>
		void UpdateSupportMessages()
		{
			if (IsIMSDisabled)
			{
				MainController.Instance.BeginInvoke((AsyncInvokeDelegate)(delegate
				{
					SetSystemStatus(false);
					NoAccessTextBlock.Visibility = Visibility.Visible;
					MessagesTextBlock.Visibility = Visibility.Collapsed;
					MessagesLinkText.Visibility = Visibility.Collapsed;
					MessagesLink.Focusable = false;
					foreach (Hyperlink l in hyperlinks)
						l.Focusable = this.IsEnabled;
					SetOverriddenContent();
				}));
				return;
			}

			// Chosen from the list count at call time, before the UI update is queued.
			string categoryText =
				supportMessages.Count == 0
					? MeldanixLocalization.GetString("homepage.welcome.no.new.messages")
					: MeldanixLocalization.GetString("homepage.welcome.new.messages");

			MainController.Instance.BeginInvoke((AsyncInvokeDelegate)(delegate
			{
				SetSystemStatus(supportMessages.Count == 0 && cachedSystemColor == ScriptletCategoryResultManager.ScriptletCategoryColor.Green);
				NoAccessTextBlock.Visibility = Visibility.Collapsed;
				MessagesTextBlock.Visibility = Visibility.Visible;
				MessagesLinkText.Visibility = Visibility.Visible;
				MessagesLinkText.Text = categoryText;
				MessagesLink.OverriddenContent = categoryText;
				MessagesLink.Focusable = this.IsEnabled;
				// While messages are available, the no-access hyperlinks are made unfocusable, the
				// reverse of the disabled branch.
				foreach (Hyperlink l in hyperlinks)
					l.Focusable = false;
				SetOverriddenContent();
			}));
		}

		void MessagesLink_Click(object sender, RoutedEventArgs e)
		{
			ParentPage.ShowMessageTab();
			ElementTagHelper.ExecuteActionOfTaggedElement(sender);
		}

		#endregion

		/// <summary>
		/// True when the global display-content setting is on and marketing downloads are not
		/// explicitly enabled; a null setting counts as disabled.
		/// </summary>
		private static bool IsIMSDisabled
		{
			get { return TonopahSettings.Get.GlobalDisplayContent && (!MainController.Instance.Core.Internet.Access.DownloadMarketingContent.GetValueOrDefault(false)); }
		}

		#region formatting text
		/// <summary>
		/// Adds the text up to the count and the bold count through ReplaceNumIssues, then adds
		/// whatever text is left as a plain run.
		/// </summary>
		private void SetNumberOfIssues(TextBlock tb, String issuesString, int num)
		{
			String leftOver = ReplaceNumIssues(tb, issuesString, num);
			if (leftOver.Length > 0)
				tb.Inlines.Add(new Run(leftOver));
		}


		private void SetColor(Image image, ScriptletCategoryResultManager.ScriptletCategoryColor color)
		{
			switch (color)
			{
				case ScriptletCategoryResultManager.ScriptletCategoryColor.Green:
					image.Source = ImageManager.GetImage("circle_green_tick");
					break;
				case ScriptletCategoryResultManager.ScriptletCategoryColor.Red:
					image.Source = ImageManager.GetImage("circle_red_x");
					break;
				case ScriptletCategoryResultManager.ScriptletCategoryColor.Yellow:
					image.Source = ImageManager.GetImage("circle_yellow_bang");
					break;
				case ScriptletCategoryResultManager.ScriptletCategoryColor.Blue:
					image.Source = ImageManager.GetImage("circle_blue_i");
					break;
			}
		}

		private void SetSystemStatus(bool isAllGood)
		{
			IssuesGrid.Visibility = Visibility.Visible;


			// The "{Status}" placeholder is removed, so the status line shows no status word.
			CurrentStatusString = MeldanixLocalization.GetString("homepage.welcome.system.status").Replace("{Status}", "");
		}

		/// <summary>
		/// The setter writes Status.Text with "{SystemType}" filled in; reading SystemType may
		/// start a lookup that later sets this property again.
		/// </summary>
		string CurrentStatusString
		{
			get { return currentStatusString; }
			set
			{
				Status.Text = value.Replace("{SystemType}", SystemType);
				SetOverriddenContent();
				currentStatusString = value;
			}
		}

		string SystemType
		{
			get
			{
				if (String.IsNullOrEmpty(systemType))
					this.systemType = SystemTypeInfo.SystemType(() => Dispatcher.BeginInvoke(new Action(() => SystemType = SystemTypeInfo.SystemType(null)), null));
				return systemType;
			}
			set
			{
				systemType = value;
				CurrentStatusString = CurrentStatusString; // re-evluate the string now that we have a type
			}
		}
		#endregion
		#region private methods

		public JALDALIXAddOnHomePage ParentPage
		{
			get;
			set;
		}

		/// <summary>
		/// Example: "Fix {NumIssues} now" with num 3 gives i = 4 and str "Fix  now", adds the run
		/// "Fix ", adds bold "3" and returns " now". With the placeholder at the start, no leading
		/// run is added. Without it (i = -1), nothing is added and the whole string is returned.
		/// </summary>
		private string ReplaceNumIssues(TextBlock tb, string str, int num)
		{
			int i = str.IndexOf(NUMISSUES);
			str = str.Replace(NUMISSUES, "");
			if (i > 0)
			{
				tb.Inlines.Add(new Run(str.Substring(0, i)));
				str = str.Substring(i);
			}
			if (i >= 0)
				tb.Inlines.Add(new Bold(new Run(num.ToString())));
			return str;
		}

		/// <summary>
		/// Example: "Your &lt;b&gt;PC&lt;/b&gt; is fine" gives start 5; removing &lt;b&gt; leaves
		/// "Your PC&lt;/b&gt; is fine", and "Your " is added. In the rest, &lt;/b&gt; is at 2, so
		/// bold "PC" is added, then " is fine".
		/// </summary>
		private void SetBoldedText(TextBlock tb, String str)
		{
			const string START_BOLD = "<b>";
			const string END_BOLD = "</b>";
			int start = str.IndexOf(START_BOLD);
			int end = str.IndexOf(END_BOLD);
			if (start < 0 || end < 0)
				tb.Text = str;

			tb.Inlines.Clear();
			String op1 = START_BOLD;
			String op2 = END_BOLD;

			// If </b> comes before <b>, the two markers swap roles, so the text between them is
			// still made bold.
			if (start > end)
			{
				start = end;
				op1 = END_BOLD;
				op2 = START_BOLD;
			}

			str = str.Replace(op1, "");
			if (start > 0)
			{
				tb.Inlines.Add(new Run(str.Substring(0, start)));
				str = str.Substring(start);
			}

			end = str.IndexOf(op2);
			str = str.Replace(op2, "");
			if (end > 0)
			{
				tb.Inlines.Add(new Bold(new Run(str.Substring(0, end))));
				str = str.Substring(end);
			}
			if (str.Length > 0)
				tb.Inlines.Add(new Run(str));

		}

		#endregion

		private void UpdateLastScanTime()
		{
			// Only the dispatcher thread may touch the footer, so calls from other threads are
			// re-posted to it.
			if (!Dispatcher.CheckAccess())
			{
				Dispatcher.BeginInvoke(new ExecuteOperationDelegate(UpdateLastScanTime));
				return;
			}

			ExecuteOperationDelegate callback = null;
			callback = () => UpdateLastScanTime();

			// The callback lets the scan-info source call this method again; DateTime.MinValue
			// means no scan has been recorded.
			DateTime lastScanTime = LastHardwareCheckInfo.GetTimeOfLastScan(callback);
			if (lastScanTime == DateTime.MinValue)
				this.lastScanTime = MeldanixLocalization.GetString("homepage.welcome.last.scan.not.performed");
			else
				this.lastScanTime = lastScanTime.ToString("f");

			if (lastScanLink != null && currentFooterLinkIndex == footerLinks.IndexOf(lastScanLink))
			{
				Footer.Text = lastScanLink.Text.Replace("{Time}", this.lastScanTime);
				FooterHyperlink.OverriddenContent = lastScanLink.Text.Replace("{Time}", this.lastScanTime);
			}
		}

		private void ShowNextFooterLink()
		{
			if (MainController.Instance.InvokeRequired)
			{
				// The timer's Elapsed event runs on a thread-pool thread, so the step is queued
				// back to the UI thread.
				MainController.Instance.ViewController.QueueAsynchronousProcess(new ExecuteOperationDelegate(ShowNextFooterLink));
				return;
			}

			// If this test fails, no fade starts and the timer is not restarted, so the rotation
			// stops.
			if ((int)(RenderCapability.Tier >> 16) >= AppSetting.WPF_RENDERING_LEVEL_TO_USE_ANIMATION.IntValue && MainController.Instance.CustomizationManager.IsXP
				|| !MainController.Instance.CustomizationManager.IsXP)
			{
				if (fadeOutAnimation == null)
					FadeOutCompleted();
				else
					fadeOutAnimation.Begin();
			}
		}

		private void FadeOutCompleted()
		{
			// The index wraps around; with 3 links, index 2 moves to 3 and resets to 0.
			if (++currentFooterLinkIndex >= footerLinks.Count)
				currentFooterLinkIndex = 0;
			String linkText = footerLinks[currentFooterLinkIndex].Text;
			if (footerLinks[currentFooterLinkIndex].IsLastScan)
				linkText = linkText.Replace("{Time}", lastScanTime);
			Footer.Text = linkText;
			FooterHyperlink.OverriddenContent = linkText;

			if (fadeInAnimation == null)
				FadeInCompleted();
			else
				fadeInAnimation.Begin();
		}

		private void FadeInCompleted()
		{
			// The timer does not auto-reset, so each cycle is the timer delay plus both fade
			// durations.
			timer.Start();
		}

		private void Hyperlink_Click(object sender, RoutedEventArgs e)
		{
			if (currentFooterLinkIndex < 0)
				return;

			ElementTagHelper.ExecuteActionOfTaggedElement(sender);
			footerLinks[currentFooterLinkIndex].Launch();
		}

		private void SetOverriddenContent()
		{
			// Rebuilds the combined text as "status. issues. messages. ", with the no-access text
			// in place of the messages text while IsIMSDisabled is true.
			OverriddenGrid.OverriddenContent = Status.Text + ". " + IssuesTextBlock.Text + ". ";
			if (IsIMSDisabled)
				OverriddenGrid.OverriddenContent += NoAccessTextBlock.Text + ". ";
			else
				OverriddenGrid.OverriddenContent += MessagesLinkText.Text + ". ";
			OverriddenGrid.Focusable = true;
		}
	}
}
