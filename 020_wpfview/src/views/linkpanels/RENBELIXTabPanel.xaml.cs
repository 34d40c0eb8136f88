/*
 * A WPF user control for the navigation strip: radio-button tabs, back and forward history
 * buttons, a settings button, scroll arrows and a search box that opens a web search. The
 * constructor stores an action in each element's Tag, and the click handlers read that action back
 * and run it through the shared action manager. Each page action the manager runs updates the
 * history buttons, the control's enabled state and the remembered selected tab. Main window width
 * changes go to SetSize, which shows or hides the scroll arrows and shrinks or widens the search
 * box, switching its text between the localized placeholder and lastText.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using PelviMex;
using PelviMex.Actions;
using PelviMex.GAPI;
using PelviMex.Utilities.Ui;
using static PelviMex.Utilities.Ui.Presentation.Framework;
using PelviMex.View;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.models;
using meldanix.models.properties;
using wpfview.controllers.actions;
using wpfview.controllers.actions.decorator;
using wpfview.controllers.actions.pagenav;

namespace wpfview.views.linkpanels
{
	/// <summary>
	/// Interaction logic for RENBELIXTabPanel.xaml
	/// </summary>
	public partial class RENBELIXTabPanel : UserControl, INavigable
	{
		#region Fields (5) 

		/// <summary>
		/// Holds the back and forward buttons and every tab set up through SetupLink, in that
		/// order.
		/// </summary>
		private readonly List<ContentControl> _gapiControls = new List<ContentControl>();
		private RadioButton previouslySelectedTab;
        /// <summary>
        /// The last trimmed search text typed by the user; TextChanged never stores blank text or
        /// the placeholder, so focus can bring the query back.
        /// </summary>
        string lastText = "";
        /// <summary>
        /// True when the last page action was a PC checkup or sub-header page; it lets OnLinkClick
        /// run the already selected tab's action again.
        /// </summary>
        bool IsOnPCCheckupPage = false;
        /// <summary>
        /// Read once per instance and used as the URL template whose "search" substitution receives
        /// the query.
        /// </summary>
        private readonly string searchUrl = Core.Instance.Configuration.GetSetting("link.search.url");

		#endregion Fields 

		#region Constructors (1) 

		/// <summary>
		/// Initializes a new instance of the <see cref="RENBELIXTabPanel"/> class.
		/// </summary>
		public RENBELIXTabPanel()
		{
            this.InitializeComponent();

            // Click handlers read these actions back from Tag, so tagging must happen before any
            // click.
            TagElementWithAction(BackButton, new GoBackInHistoryAction());
            TagElementWithAction(ForwardButton, new GoForwardInHistoryAction());
            TagElementWithAction(SettingsButton, new ShowSettingsDialog());

            // These arrow actions are run by LeftArrowClick and RightArrowClick, which also move
            // the panel alignment.
            TagElementWithAction(LeftArrow, new SubpageSimple("LeftArrow", SubpageUpdates.DontKeepInHistory, ""));
            TagElementWithAction(RightArrow, new SubpageSimple("RightArrow", SubpageUpdates.DontKeepInHistory, ""));

            BackButton.Click += NavButtonClicked;
            ForwardButton.Click += NavButtonClicked;

            BackButton.ToolTip = MeldanixLocalization.GetString("back");
            ForwardButton.ToolTip = MeldanixLocalization.GetString("forward");

            _gapiControls.Add(BackButton);
            _gapiControls.Add(ForwardButton);

		    AddLinks();

			SettingsButton.ToolTip = MeldanixLocalization.GetString("CUIWindow.tablink.settings");

            SearchTextBox.Text = MeldanixLocalization.GetString("HelpWindow.Search");
            SearchTextBox.TextChanged += SearchTextBox_TextChanged;

            // These subscriptions are on objects that live longer than this control, so the
            // handlers keep running for every page action and window resize.
            MainController.Instance.ActionManager.OnPageActionExecuted += ActionManager_OnPageActionExecuted;
            Application.Current.MainWindow.SizeChanged += MainWindow_SizeChanged;

            // When the call returns false the settings button starts disabled;
            // OnSettingsInitialized enables it later.
            if (!SettingsInformationInitialized.Instance.IfNotCompleteSubscribe(OnSettingsInitialized))
                this.SettingsButton.IsEnabled = false;

            // Home starts as the remembered tab, so the first click on Home is ignored by
            // OnLinkClick.
            this.previouslySelectedTab = this.Home;
            this.Home.IsChecked = true;

            // ActualWidth is zero before layout, so the first sizing waits for Loaded.
            Loaded += OnLoaded;

            if (Core.Instance.Configuration.Variant == "aa") {
                RightGradient.Visibility = LeftGradient.Visibility = Visibility.Collapsed;
            }
		}

		#endregion Constructors 

	    private void OnLoaded(object sender, RoutedEventArgs e) {
	        SetSize(Application.Current.MainWindow.ActualWidth);
	    }

        private void OnSettingsInitialized(IGoal goal)
        {
            // The callback may come from another thread; the method queues itself onto the UI
            // thread before touching the button.
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(() => OnSettingsInitialized(goal));
                return;
            }
            this.SettingsButton.IsEnabled = true;
        }

        void MainWindow_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (e.WidthChanged)
                SetSize(e.NewSize.Width);
        }

        private void SetSize(double p)
        {
            // Example: a panel 500 wide with a left margin of 20 needs 640, so in a 600-wide
            // control the arrows appear; the alignment then stays where the arrows last set it.
            if (this.NavigationPanel.ActualWidth + this.NavigationPanel.Margin.Left + 120 > this.ActualWidth)
            {
                ArrowsGrid.Visibility = Visibility.Visible;
            }
            else {
                ArrowsGrid.Visibility = Visibility.Collapsed;
                NavigationPanel.HorizontalAlignment = HorizontalAlignment.Left;
            }

            // p is the main window width, not this control's: with p = 800 the limit is 560, so a
            // 600-wide panel collapses an unfocused search box to 40 px and clears its text.
            if (NavigationPanel.ActualWidth > p*0.7 && !SearchTextBox.IsFocused)
            {
				SearchTextBox.MaxWidth = 40;
				SearchTextBox.MinWidth = 40;
				SearchTextBox.Width = 40;
                SearchTextBox.Text = "";
            }
            else {
                SearchTextBox.MaxWidth = 250;
                SearchTextBox.MinWidth = 100;
                SearchTextBox.ClearValue(WidthProperty);

                // A focused box shows the user's query; an unfocused one shows the placeholder
                // again.
                if (SearchTextBox.IsFocused)
                    SearchTextBox.Text = lastText;
                else SearchTextBox.Text = MeldanixLocalization.GetString("HelpWindow.Search");
            }

        }


        void SearchTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Skipping blank text and the placeholder keeps the programmatic writes in SetSize and
            // LostFocus from overwriting the stored query.
            string trimT = SearchTextBox.Text.Trim();
            if (!string.IsNullOrEmpty(trimT) && trimT != MeldanixLocalization.GetString("HelpWindow.Search"))
                this.lastText = SearchTextBox.Text.Trim();
        }

        private void SearchTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Restores the query and lifts the fixed 40 px width that SetSize may have set, then
            // puts the caret at the end.
            this.SearchTextBox.Text = this.lastText;
            SearchTextBox.MaxWidth = 250;
            SearchTextBox.MinWidth = 100;
            SearchTextBox.ClearValue(WidthProperty);
            SearchTextBox.ScrollToEnd();
            if (!string.IsNullOrEmpty(this.SearchTextBox.Text))
                this.SearchTextBox.CaretIndex = this.SearchTextBox.Text.Length;
        }


        private void SearchTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // The query is saved before the placeholder replaces it; SetSize then runs again and
            // may collapse the box, since it is no longer focused.
            this.lastText = SearchTextBox.Text.Trim();
            SearchTextBox.Text = MeldanixLocalization.GetString("HelpWindow.Search");
            SetSize(Application.Current.MainWindow.ActualWidth);
        }

		/// <summary>
		/// Tags the element with action.
		/// </summary>
		/// <param name="element">The element.</param>
		/// <param name="action">The action.</param>
		private static void TagElementWithAction(FrameworkElement element, IAction action)
		{
			// The action is wrapped in a tag object on the element; ElementTagHelper later unwraps
			// or executes it.
			element.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(action), element);
		}

        private void ActionManager_OnPageActionExecuted(object sender, PageActionExecutedEvtArgs e)
        {
            IsOnPCCheckupPage = e.PageAction is ShowPCCheckupWithAction || e.PageAction is ShowSubHeaderWithAction;
			BackButton.IsEnabled = MainController.Instance.ActionManager.PageHistory.CanGoBack();
			ForwardButton.IsEnabled = MainController.Instance.ActionManager.PageHistory.CanGoForward();
            // The whole strip is disabled while a diagnostics test run is shown.
            IsEnabled = !e.PageAction.DiagnosticsTestRun;

            // Taken after the action ran, so it is the tab checked now, or null when none is.
            previouslySelectedTab = NavigationLinksPanel.Children.OfType<RadioButton>().FirstOrDefault(rb => rb.IsChecked.GetValueOrDefault() == true);
        }

		private void NavButtonClicked(object sender, RoutedEventArgs e)
		{
			IAction action = ElementTagHelper.IActionFromTaggedElement(sender);
            if (action != null)
            {
				MainController.Instance.ActionManager.Execute(action);
			}
		}

        private void AddLinks() {
            ImageSource backupOverlayImage = null;
            bool isAA = Core.Instance.Configuration.Variant == "aa";
            // backupOverlayImage is read when the actions below are created, so they get the image
            // only if GetImage calls back before returning.
            Get.ImageManager.GetImage(isAA ? "AA\\status_eyes_blue" : "RENBELIX\\status_bar_arrows", imageSource => backupOverlayImage = imageSource);

            SetupLink(Home, MeldanixLocalization.GetString("title"), "Home", new ShowHomePage());
            SetupLink(BackupAndRecovery, MeldanixLocalization.GetString("link.backup.and.recovery"), "BackupAndRecovery", 
                MainController.Instance.Core.ActionFactory.CreateShowPageAddOn(new StringToIProcessUniqueIdentification("PelviMex.AddOns.Renbelix.Pages.Backup.BackupPageAddOn"), new StringToIProcessUniqueIdentification("PelviMex.AddOns.Renbelix.Headers.BackupHeaderContentAddOn"), backupOverlayImage, true));
            // The help page gets the overlay image only in the "aa" variant.
            SetupLink(GetHelp, MeldanixLocalization.GetString("link.get.help"), "GetHelp",
                MainController.Instance.Core.ActionFactory.CreateShowPageAddOn(new StringToIProcessUniqueIdentification("PelviMex.AddOns.Renbelix.Pages.GetHelp.GetHelpPageAddOn"), new StringToIProcessUniqueIdentification("PelviMex.AddOns.Renbelix.Headers.HomeHeaderContentAddOn"), isAA ? backupOverlayImage : null, false));
        }

		private void SetupLink(RadioButton element, string text, string name, IAction action)
		{
		    element.Content = text;
            if (action != null)
			    TagElementWithAction(element, action);
            _gapiControls.Add(element);
        }

		private void OnLinkClick(object sender, RoutedEventArgs e)
		{
            if ((sender as RadioButton) != null)
            {
                RadioButton sRb = (sender as RadioButton);
                // Clicking the tab that is already selected does nothing, except on the PC checkup
                // pages, where it runs the tab's action again.
                if (sRb == previouslySelectedTab && !IsOnPCCheckupPage)
                    return;
            }
			IAction action = ElementTagHelper.IActionFromTaggedElement(sender);
            if (action != null)
			{
				MainController.Instance.ActionManager.Execute(action);
			}
		}

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            Home.Focus();
        }

        public string CurrentNavigation
        {
            get {
                var btn = NavigationLinksPanel.Children.OfType<RadioButton>().FirstOrDefault(rb => rb.IsChecked.GetValueOrDefault() == true);
                // Falls back to "Home" when no tab is checked.
                return (btn != null) ? (btn.Name) : "Home";
            }
            set {
                // An unknown name matches no tab and is ignored.
                RadioButton btn = NavigationLinksPanel.Children.OfType<RadioButton>().FirstOrDefault(rb => rb.Name == value);
                if (btn != null)
                {
                    btn.IsChecked = true;
                    btn.Focus();
                }
            }
        }

        private void SearchTextBox_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return && !string.IsNullOrEmpty(SearchTextBox.Text.Trim()))
            {
                // The cast throws InvalidCastException if the factory returns any other action
                // type.
                var searchAction = (meldanix.controllers.actions.utility.LaunchWebPage)MainController.Instance.ViewController.ActionFactory.CreateLaunchWebPage(searchUrl);
                searchAction.Substitutions = new Hashtable { { "search", SearchTextBox.Text.Trim() } };
                // The element name is rebuilt from the query through NameUtility each time a
                // search runs.
                SearchTextBox.Name = "SearchTextBox_" + NameUtility.GetValidName(SearchTextBox.Text.Trim());
                // The box is tagged again on every search, so the executed action carries the
                // current query.
                TagElementWithAction(SearchTextBox, searchAction);
                ElementTagHelper.ExecuteActionOfTaggedElement(SearchTextBox);
            }
        }

        private void LeftArrowClick(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            // Left alignment shows the start of the tab panel after scrolling left.
            NavigationPanel.HorizontalAlignment = HorizontalAlignment.Left;
        }
        private void RightArrowClick(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            // Right alignment shows the end of the tab panel after scrolling right.
            NavigationPanel.HorizontalAlignment = HorizontalAlignment.Right;
        }

    }
}
