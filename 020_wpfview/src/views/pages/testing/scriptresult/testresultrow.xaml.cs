using System.Collections.Generic;
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Automation.Peers;
using zalnono;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.models.alerts;
using meldanix.models.device;
using meldanix.models.properties;
using meldanix.models.script;
using meldanix.models.script.scriptresult;
using meldanix.models.test;
using meldanix.views.custom.formatters;
using meldanix.views.pages.testing.scriptrunning;
using wpfview.models.properties;
using wpfview.models.script;
using wpfview.views.pages.performanceandhistory;
using wpfview.views.pages.testing.scriptconfirmation;
using PelviMex.GAPI;
using PelviMex.SystemInformation;
using PelviMex.Utilities.Ui;
using PelviMex.View;
using PelviMex.Utilities.Ui.Presentation;
using ImageManager = wpfview.models.properties.ImageManagerFactory;
using TipType = PelviMex.SystemInformation.TipType;
using DateTime = System.DateTime;
using TestResultUtility = wpfview.models.script.TestResultUtility;

namespace wpfview.views.pages.testing.scriptresult
{
	public partial class TestResultRow : UserControl, ITestNameHolder, ITestResultHandler
	{
        // These are set at OnTest
        private Test _test;
        private Device _device;
        private TestResult result;
        /// <summary>
        /// Comes from the constructor. Its pass count decides whether the status text becomes a
        /// summary link, and its test run spec index picks what the summary dialog shows.
        /// </summary>
        private readonly MultiPassTestRun multiPassTestRun;

        // These are set at launch
        public TestRunSummaryDialog TestRunSummaryDialog { private get; set; }

		/// <summary>
		/// When alt is false the border gets the TestRowBorder style; when alt is true it keeps the
		/// style given in XAML, so a caller can alternate the look of rows.
		/// </summary>
		public TestResultRow(MultiPassTestRun multiPassTestRun, bool alt)
		{
			this.InitializeComponent();

            this.multiPassTestRun = multiPassTestRun;

            if (!alt)
            {
                // SetResourceReference looks the style up as a dynamic resource, so the border
                // follows later changes to that resource instead of keeping a one-time copy.
                this.border.SetResourceReference(Border.StyleProperty, "TestRowBorder");
            }

            this.helpImage.Source = AppSettingsExtensions.WpfImage24Value(AppSetting.IMAGES_TESTROW_HELP);
            this.helpImage.Margin = new System.Windows.Thickness(0, 8, 0, 7.5);

            this.Name = "TestResultPage";
            this.Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.FULLPAGE);    
		}

		#region ITestNameHolder
	    public string TestName 
	    { 
	        get { return testNameText.Text; } 
	        // Rebuilds the help icon's element name the same way OnTest does, so a renamed row
	        // keeps a matching icon name. For example, "Memory" gives "helpImage_Memory_Device_"
	        // plus the device id, passed through GetValidName.
	        set 
	        { 
	            testNameText.Text = value;
	            helpImage.Name = NameUtility.GetValidName("helpImage_" + value + "_Device_" + DeviceUtility.GetUniqueGAPIDeviceIdentifier(_device));
	        } 
	    }
		#endregion

		#region ITestResultHandler Members

		/// <summary>
		/// Stores the test, device and result for later tip rows, then fills every visual part of
		/// the row from them. It always returns true.
		/// </summary>
		public bool OnTest(string testName, TestResult overallTestResult, string ErrorCode, Test test, Device device)
        {
            this._test = test;
            this._device = device;
            this.result = overallTestResult;

            this.testNameText.Text = testName;
            this.statusText.Text = overallTestResult.localizedName();
            this.statusImage.Fill = new ImageBrush(TestResultUtility.GetImage16FromTestResult(overallTestResult));
            this.statusText.Style = ScanHistoryUtil.GetTestResultStyle(overallTestResult);
            // The automation peer also reports this tooltip as the icon's help text, so it has to
            // be set before a screen reader asks for it.
            this.helpImage.ToolTip = test.localizedDescription() + "\r\n" + MeldanixLocalization.GetString("TestResultsPage.nextStepToolTip");
            // This is the spoken name the automation peer returns: the device description, test
            // name, status and the word Help, joined with periods.
            this.helpImage.OverriddenContent = device.capabilities().localizedDescription() + ". " + testName + ". " + this.statusText.Text + ". Help. ";
            // An error code is written only when one is given; an empty or null code leaves the
            // errorCode block untouched.
            if (!string.IsNullOrEmpty(ErrorCode))
            {
                this.errorCode.Text = ErrorCode;
                this.errorCode.Style = ScanHistoryUtil.GetTestResultStyle(overallTestResult);
            }

            this.helpImage.Name = NameUtility.GetValidName("helpImage_" + testName + "_Device_" + DeviceUtility.GetUniqueGAPIDeviceIdentifier(device));
            // The Tag carries a ShowHelpWindow action for this test. The mouse-up and Return-key
            // handlers run it through ExecuteActionOfTaggedElement.
            this.helpImage.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new meldanix.controllers.actions.utility.ShowHelpWindow(test)), this.helpImage);
            
            // With more than one pass, the status text is wrapped in a hyperlink that opens the
            // run summary. With exactly one pass it stays plain text; for example, passes() of 3
            // makes a link and 1 does not.
            if (multiPassTestRun.passes() > 1)
            {
                AccessibleHyperlink summaryLink = new AccessibleHyperlink(this.statusText.ContentStart, this.statusText.ContentEnd){ Name = "Summary" };
                // Clicking the link first runs this tagged Summary subpage action, and only then
                // opens the dialog.
                summaryLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("Summary", PelviMex.Actions.SubpageUpdates.NONE, "")), summaryLink);
                summaryLink.Click += summaryLink_Click;
            }   
            
            return true;
        }

        /// <summary>
        /// Runs the link's tagged action, then shows the summary dialog only if one was assigned,
        /// pointed at this row's test run spec.
        /// </summary>
        private void summaryLink_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            if (TestRunSummaryDialog == null) return;
            
            TestRunSummaryDialog.ChangeTestRunSpec(multiPassTestRun.testRunSpec().indexInScript());
            System.Windows.Window win = System.Windows.Application.Current.MainWindow;
            // The dialog is placed 5 px right of and 30 px below the main window's top-left
            // corner. The casts drop fractions, so a Left of 100.7 gives X = 105.
            TestRunSummaryDialog.Location = new System.Drawing.Point((int)win.Left + 5, (int)win.Top + 30);
            TestRunSummaryDialog.Show();
            TestRunSummaryDialog.BringToFront();
        }

		/// <summary>
		/// This row shows no exit or per-event data; both handlers only return true so the caller
		/// goes on.
		/// </summary>
		public bool OnTestExit()
		{
			return true;
		}

		public bool OnEvent(string Event, string Message, DateTime Timestamp, uint passNumber, TestResult passTestResult, UIEventType UIEventType)
		{
			return true;
		}

		/// <summary>
		/// Converts the tip type, builds a row with the stored device, test and result, and adds it
		/// as a new auto-height grid row.
		/// </summary>
		public bool OnTip(zalnono.TipType tipType, string Text, string ExtendedText)
        {
            TipRow tip = TipRowFactory.GetTipRow(MeldanixTip.GetTipType(tipType), Text, ExtendedText, this._device, this._test, this.result);

            // The first tip makes the expander visible and opens it, and gets no top margin. Each
            // later tip gets a 3 px top margin to separate it from the one above.
            if (tipsExpander.Visibility != Visibility.Visible)
            {
                tipsExpander.Visibility = Visibility.Visible;
                tipsExpander.IsExpanded = true;
            }
            else
            {
                tip.Margin = new System.Windows.Thickness(0, 3, 0, 0);
            }

            // The row index is read before the definition is added, so it is the index of the new
            // row. With 2 rows present, the tip goes into row 2 and the grid then has 3
            // definitions.
            Grid.SetRow(tip, tipsGrid.RowDefinitions.Count);
            tipsGrid.RowDefinitions.Add(new RowDefinition { Height = new System.Windows.GridLength(1, System.Windows.GridUnitType.Auto) });
            tipsGrid.Children.Add(tip);

			return true;
        }
		#endregion

		private void helpImage_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

		/// <summary>
		/// Only Return triggers the help action from the keyboard, matching a mouse click on the
		/// icon.
		/// </summary>
		private void helpImage_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
                ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }
	}

    /// <summary>
    /// An image whose automation peer uses OverriddenContent as its accessible name instead of
    /// anything taken from the image itself.
    /// </summary>
    public class AccessibleImageControl : Image
    {
        public string OverriddenContent { get; set; }
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new AccessibleImageAutomationPeer(this);
        }
    }
    /// <summary>
    /// Makes the image look like a button to UI Automation, with its name from OverriddenContent
    /// and its help text from the owner's ToolTip.
    /// </summary>
    internal class AccessibleImageAutomationPeer : ImageAutomationPeer
    {
        private readonly AccessibleImageControl owner;

        public AccessibleImageAutomationPeer(AccessibleImageControl owner) : base(owner) { this.owner = owner; }
        protected override string GetNameCore() { return owner.OverriddenContent; }
        protected override AutomationControlType GetAutomationControlTypeCore() { return AutomationControlType.Button; }
        protected override string GetHelpTextCore() { return owner.ToolTip.ToString(); }
    }

    /// <summary>
    /// Builds a results section as rows in the public content Grid instead of a XAML control. It
    /// holds the test name and error code between OnTest and OnEvent.
    /// </summary>
    public class TestResultUI : ITestResultHandler, ITestNameHolder 
	{
        public readonly Grid content;
        private TextBlock titleHolder;
        private readonly MultiPassTestRun multiPassTestRun;
		private string errorCode;
		private string testName;

		/// <summary>
		/// Summary and event blocks are indented by twice this value, so 20 or 40 px depending on
		/// DeviceInfoTable.defaultStyle.
		/// </summary>
		private readonly int indentation = DeviceInfoTable.defaultStyle ? 10 : 20;

		public TestResultUI (MultiPassTestRun mptr)
        {
            this.multiPassTestRun = mptr;
            this.content = new Grid();
        }

		#region ITestNameHolder
	    public string TestName {
			get
			{
				return testName;
			}
			// Writes to titleHolder, the header block created in OnTest, so setting the name only
			// reaches the screen after OnTest.
			set
			{
				// Now we want the name to be in the header
				titleHolder.Text = value;
				testName = value;
			} 
		}
		#endregion

		/// <summary>
		/// Keeps the name and error code for later events and adds the header row. The TextBlock
		/// that AddDeviceRow returns becomes titleHolder.
		/// </summary>
		public bool OnTest(string name, TestResult overallTestResult, string ErrorCode, Test test, Device device)
		{
			testName = name;
			errorCode = ErrorCode;

            titleHolder = DeviceInfoTable.AddDeviceRow(indentation, name, null, content);

            // For more than one pass, a single-line summary follows the header. Line breaks become
            // two spaces, so "Pass 1: PASS\r\nPass 2: FAIL\r\n" becomes "Pass 1: PASS  Pass 2:
            // FAIL" after Trim.
            if (multiPassTestRun.passes() > 1)
            {
                DeviceInfoTable.AddChild(
                    DeviceInfoTable.CreateBlock(
                        new TestRunTextSummary(this.multiPassTestRun, false).ToString().Trim().Replace("\r\n", "  "),
                        indentation * 2), 
                    this.content);

                DeviceInfoTable.AddSeparator(content);
            }

			return true;
		}

		public bool OnTestExit()
		{
			return true;
		}

        /// <summary>
        /// Appends one three-column row per event: the event name in a fixed 160 px column, the
        /// message in a star column, and the timestamp in a star column capped at 200 px and
        /// right-aligned. A separator follows each row.
        /// </summary>
        public bool OnEvent(string Event, string Message, DateTime Timestamp, uint passNumber, TestResult passTestResult, UIEventType UIEventType)
		{
            Grid eventGrid = new Grid();
            eventGrid.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = new System.Windows.GridLength(160, System.Windows.GridUnitType.Pixel) });
			// A null event name is shown as empty text.
			TextBlock eventBlock = DeviceInfoTable.CreateBlock(Event ?? "", indentation * 2);
            eventGrid.Children.Add(eventBlock);

            eventGrid.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Star) });
            // Only OVERALLRESULT events get a result style on the message; other event types use
            // the default style.
            TextBlock messageBlock = DeviceInfoTable.CreateBlock(Message, 0, UIEventType == UIEventType.OVERALLRESULT ? ScanHistoryUtil.GetTestResultStyle(passTestResult) : null);
            // The error code from OnTest is added only to an overall-result message whose pass
            // result equals FAIL. For example, code E12 appends " (<localized label>: E12)".
            if (UIEventType == UIEventType.OVERALLRESULT && TestResult.FAIL().operatorEquals(passTestResult) && !string.IsNullOrEmpty(errorCode))
            {
                messageBlock.Text += " (" + MeldanixLocalization.GetString("TestResultsPage.accessibleErrorCode") + ": " + errorCode + ")";
            }
            eventGrid.Children.Add(messageBlock);
            // After two columns, Count - 1 is 1, so the message sits in the second column; the
            // event block stays in column 0 by default.
            Grid.SetColumn(messageBlock, eventGrid.ColumnDefinitions.Count - 1);

            eventGrid.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Star), MaxWidth = 200 });
			// The timestamp is turned into local time and formatted with the current culture's
			// default date and time pattern.
			TextBlock statusBlock = DeviceInfoTable.CreateBlock(Timestamp.ToLocalTime().ToString(), 0);
            statusBlock.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
            eventGrid.Children.Add(statusBlock);
            Grid.SetColumn(statusBlock, eventGrid.ColumnDefinitions.Count - 1);

            DeviceInfoTable.AddChild(eventGrid, content);
            DeviceInfoTable.AddSeparator(content);    
			return true;
		}

		/// <summary>
		/// Tips are not shown in this layout; the call only returns true.
		/// </summary>
		public bool OnTip(zalnono.TipType tipType, string Text, string ExtendedText)
		{
			return true;
		}
	}

    /// <summary>
    /// Base for all tip rows. It keeps the extended text for subclasses that act on it; text-only
    /// and HTML rows pass null.
    /// </summary>
    abstract class TipRow : UserControl
    {
        protected string ExtendedText { get; set; }

        protected TipRow(string ExtendedText)
        {
            this.ExtendedText = ExtendedText;
        }
    }

    /// <summary>
    /// A wrapping, focusable text block. Except in the NEW_STYLE page style it is led by a 24 px
    /// column holding a 16x16 "na" image.
    /// </summary>
    class TextTipRow : TipRow
    {
        public TextTipRow(string Text) : base(null)
        {
            Grid grid = new Grid();
            this.Content = grid;

            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() != PageStyle.NEW_STYLE)
            {
                grid.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = new System.Windows.GridLength(24, System.Windows.GridUnitType.Pixel) });
                Image image = new Image()
                {
                    Height = 16,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                    Source = ImageManager.GetImage16("na"),
                    VerticalAlignment = System.Windows.VerticalAlignment.Top,
                    Width = 16
                };

                grid.Children.Add(image);
            }

            grid.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Star) });
            TextBlock block = new AccessibleTextBlock()
                                {
                                    Text = Text,
                                    TextWrapping = System.Windows.TextWrapping.Wrap,
                                    VerticalAlignment = VerticalAlignment.Center,
                                    Focusable = true,
                                    FontWeight = System.Windows.FontWeights.Regular
                                };

            grid.Children.Add(block);
            // Count - 1 is 0 in NEW_STYLE, where only the star column exists, and 1 otherwise, so
            // the text always lands in the last column.
            Grid.SetColumn(block, grid.ColumnDefinitions.Count - 1);
        }
    }

    class LinkTipRow : TipRow
    {
        /// <summary>
        /// Lays out like a text tip but turns the whole text into a hyperlink. The subclass chooses
        /// the action that the link's Tag carries.
        /// </summary>
        protected LinkTipRow(string Text, string ExtendedText, PelviMex.Actions.IAction action, string name)
            : base(ExtendedText)
        {
            Grid grid = new Grid();
            this.Content = grid;

            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() != PageStyle.NEW_STYLE)
            {
                grid.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = new System.Windows.GridLength(24, System.Windows.GridUnitType.Pixel) });
                Image image = new Image()
                {
                    Height = 16,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                    Source = ImageManager.GetImage16("na"),
                    VerticalAlignment = System.Windows.VerticalAlignment.Top,
                    Width = 16
                };

                grid.Children.Add(image);
            }

            grid.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Star) });
            TextBlock block = new AccessibleTextBlock()
                                {
                                    Text = Text,
                                    TextWrapping = System.Windows.TextWrapping.Wrap,
                                    VerticalAlignment = VerticalAlignment.Center,
                                    FontWeight = System.Windows.FontWeights.Regular
                                };
            grid.Children.Add(block);
            Grid.SetColumn(block, grid.ColumnDefinitions.Count - 1);
            // The hyperlink spans the block's full content. Its name is "LinkTip_" plus the name
            // the factory builds from the test key.
            AccessibleHyperlink link = new AccessibleHyperlink(block.ContentStart, block.ContentEnd){ Name = "LinkTip_" + name };
            link.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(action), link);
			// Clicks go through the virtual LinkClicked, so subclasses can run code after the
			// tagged action or take its place.
			link.Click += LinkClicked;
        }

		protected virtual void LinkClicked(object sender, System.Windows.RoutedEventArgs e)
		{
			ElementTagHelper.ExecuteActionOfTaggedElement(sender);
		}
    }

    /// <summary>
    /// A link tip whose action launches a tool chosen from the extended text, with an optional
    /// hardware re-enumeration after the launch.
    /// </summary>
    class AppLauncherTipRow : LinkTipRow
    {
        private readonly bool postRefresh;

        public AppLauncherTipRow(string text, string extendedText, bool postRefresh, string name)
            : base(text, extendedText, GetAction(extendedText), name)
        {
            this.postRefresh = postRefresh;
        }

		protected override void LinkClicked(object sender, System.Windows.RoutedEventArgs e)
		{
            // The tool launch runs first; only when postRefresh is set does an
            // EnumerateHardwareAction follow it.
            base.LinkClicked(sender, e);
            if (postRefresh)
            {
               MainController.Instance.ActionManager.Execute(new meldanix.controllers.actions.utility.EnumerateHardwareAction(true, true));
            }
		}

		private static PelviMex.Actions.IAction GetAction(string extendedText)
		{
			if (extendedText.ToLowerInvariant().StartsWith("chkdsk"))
			{
				return new meldanix.controllers.actions.utility.RunExternalToolAction(extendedText) { UseShellExecute = true, UseTaskUACLaunch = false };
			}

            if (extendedText.StartsWith("tool://"))
            {
                extendedText = extendedText.Replace("tool://", "");
            }

            var tool = meldanix.models.externaltools.ExternalToolsUtility.tryLoadTool(extendedText);

            if (tool != null)
            {
                return tool;
            }

            // The prefix is added only when it is missing, so "applauncher.exe x" is not doubled.
            if (!extendedText.StartsWith("applauncher.exe"))
            {
                extendedText = "applauncher.exe " + extendedText;
            }

			return new meldanix.controllers.actions.utility.RunExternalToolAction(extendedText);
		}
    }

    /// <summary>
    /// Shows "Text - ExtendedText" as the link and opens the operating system help for the extended
    /// text.
    /// </summary>
    class HelpAndSupportTipRow : LinkTipRow
    {
        public HelpAndSupportTipRow(string Text, string ExtendedText, string name)
            : base(Text + " - " + ExtendedText, ExtendedText, new meldanix.controllers.actions.utility.ShowWindowsOSHelp(ExtendedText), name)
        {
        }
    }

    /// <summary>
    /// Opens the help window for the given test; no extended text is kept.
    /// </summary>
    class MelvatoHelpTipRow : LinkTipRow
    {
        public MelvatoHelpTipRow(string Text, Test test, string name)
            : base(Text, null, new meldanix.controllers.actions.utility.ShowHelpWindow(test), name)
        {
        }
    }

    /// <summary>
    /// Its default action opens ExtendedText as a web page. LinkClicked catches three custom link
    /// schemes before that default runs.
    /// </summary>
    class UrlTipRow : LinkTipRow
    {
        private static readonly meldanix.interfaces.MeldanixLog LOG = meldanix.interfaces.MeldanixLog.GetLogger( typeof(UrlTipRow) );
		private readonly Device device;

        public UrlTipRow(string Text, string ExtendedText, Device device, string name)
            : base(Text, ExtendedText, MainController.Instance.ViewController.ActionFactory.CreateLaunchWebPage(ExtendedText), name)
        {
			this.device = device;
        }

		protected override void LinkClicked(object sender, System.Windows.RoutedEventArgs e)
		{
			if (ExtendedText.StartsWith("script://"))
			{
				string scriptName = ExtendedText.Replace("script://", "");
				Script orig = new Script();
				orig.loadFromFile("scripts\\" + scriptName);
				Script newOne = new Script();
				newOne.setPasses(orig.passes());
				newOne.setDescription(orig.description());
				newOne.setName(orig.name());
				for (uint i = 0; i < orig.testRunSpecCount(); ++i)
				{
					if (device != null &&	orig.testRunSpecAtIndex(i).device().hwLocator() == device.hwLocator())
					{
						newOne.append(orig.testRunSpecAtIndex(i));
					}
				}

				MainController.Instance.ActionManager.Execute(new wpfview.controllers.actions.pagenav.ShowScriptRunningPage(new UIScriptContainer(newOne, device)));
				return;
			}
			else if (ExtendedText.StartsWith("actionitem://"))
			{
				string[] addOnParts = ExtendedText.Replace("actionitem://", "").Split('|');
                if (addOnParts.Length == 2 && !string.IsNullOrEmpty(addOnParts[0]) && !string.IsNullOrEmpty(addOnParts[1]))
				{
				    MainController.Instance.ActionManager.Execute(MainController.Instance.ViewController.ActionFactory.CreateShowActionItemAddOn(addOnParts[0], addOnParts[1]));
				}
				return;
			}
			else if (ExtendedText.StartsWith("pagechange://"))
			{
				string pageName = ExtendedText.Replace("pagechange://", "");
				// GetHelp is the only page name handled; any other name is logged and the click
				// ends without navigation.
				if (pageName == "GetHelp")
				{
					MainController.Instance.ActionManager.Execute(MainController.Instance.Core.ActionFactory.CreateShowSupportPage());
					return;
				}
				else
				{
					LOG.Error("Unexcpected page name encountered: " + pageName);
					return;
				}
			}

			// Any other text falls through to the tagged web-page action built in the constructor.
			base.LinkClicked(sender, e);
		}
    
    }

    /// <summary>
    /// Shows a tip given as HTML by rewriting it into XAML. Its optional leading image column is 19
    /// px wide here, not 24.
    /// </summary>
    class HtmlTipRow : TipRow
    {
        private static readonly meldanix.interfaces.MeldanixLog LOG = meldanix.interfaces.MeldanixLog.GetLogger(typeof(HtmlTipRow));

        public HtmlTipRow(TipType tipType, string Text) : base(null)
        {
            Grid grid = new Grid();
            this.Content = grid;

            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() != PageStyle.NEW_STYLE)
            {
                grid.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = new System.Windows.GridLength(19, System.Windows.GridUnitType.Pixel) });
                Image image = new Image()
                {
                    Height = 16,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                    Source = ImageManager.GetImage16("na"),
                    VerticalAlignment = System.Windows.VerticalAlignment.Top,
                    Width = 16
                };

                grid.Children.Add(image);
            }

            grid.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Star) });
            object content;
            // If the rewritten XAML cannot be parsed, the row shows the result of stripXmlTags on
            // the original text instead of a document.
            if (!TryParseXamlToDocument(ParseHtmlToXAML(Text), out content)) content = stripXmlTags(Text);
            ContentPresenter presenter = new ContentPresenter { Content = content };
            grid.Children.Add(presenter);
            Grid.SetColumn(presenter, grid.ColumnDefinitions.Count - 1);
        }

        /// <summary>
        /// Turns a small HTML subset into a FlowDocument by plain string replacement. Only these
        /// exact lowercase spellings are matched; any other markup is left as it is.
        /// </summary>
        private static string ParseHtmlToXAML(string HtmlString)
        {
            string ParsedHtml = HtmlString;

            // Get rid of html before and after <body>
            int bodyStart = ParsedHtml.IndexOf("<body>");
            int bodyEnd = ParsedHtml.IndexOf("</body>");
            // "<body>" is 6 characters long. For "<html><body>Hi</body></html>", bodyStart is 6
            // and bodyEnd is 14, so Substring(12, 2) gives "Hi". Without both tags in order, the
            // whole string is kept.
            if (bodyStart >= 0 && bodyEnd >= bodyStart + 6) ParsedHtml = ParsedHtml.Substring(bodyStart + 6, bodyEnd - bodyStart - 6);

            ParsedHtml = "<Paragraph>" + ParsedHtml + "</Paragraph>";
            // A list closes the open paragraph and a new one opens after it, so the wrapper stays
            // balanced. "A<ul><li>B</li></ul>C" becomes
            // "<Paragraph>A</Paragraph><List><ListItem><Paragraph>B</Paragraph></ListItem></List><Paragraph>C</Paragraph>".
            ParsedHtml = ParsedHtml.Replace("<ul>", "</Paragraph><List>");
            ParsedHtml = ParsedHtml.Replace("</ul>", "</List><Paragraph>");
            ParsedHtml = ParsedHtml.Replace("<li>", "<ListItem><Paragraph>");
            ParsedHtml = ParsedHtml.Replace("</li>", "</Paragraph></ListItem>");
            ParsedHtml = ParsedHtml.Replace("<a href", "<Hyperlink NavigateUri");
            ParsedHtml = ParsedHtml.Replace("</a>", "</Hyperlink>");
            ParsedHtml = ParsedHtml.Replace("<br />", "</Paragraph><Paragraph>");
            // Image sources are treated as relative to the application's startup folder.
            ParsedHtml = ParsedHtml.Replace("<img src=\"", "<Image Stretch=\"UniformToFill\" Source=\"" + System.Windows.Forms.Application.StartupPath + "/");

            // xamlize the html string
            ParsedHtml = "<FlowDocumentScrollViewer VerticalScrollBarVisibility=\"Disabled\" HorizontalAlignment=\"Stretch\" BorderThickness=\"0\" Padding=\"0\" xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"><FlowDocument>" + ParsedHtml + "</FlowDocument></FlowDocumentScrollViewer>";
            // A single space between two tags is removed, so it does not become text in the
            // document.
            ParsedHtml = ParsedHtml.Replace("> <", "><");
            while (ParsedHtml.Contains("<Paragraph></Paragraph></FlowDocument>")) ParsedHtml = ParsedHtml.Replace("<Paragraph></Paragraph></FlowDocument>", "</FlowDocument>");

            return ParsedHtml;
        }

        /// <summary>
        /// Any exception from XamlReader.Parse is logged at info level. The method then reports
        /// false with a null result, so the caller uses its fallback.
        /// </summary>
        private static bool TryParseXamlToDocument(string xaml, out object result)
        {
            try
            {
                result = XamlReader.Parse(xaml);
                return true;
            }
            catch (Exception e)
            {
                LOG.Info("Swallowed exception: " + e);
            }
            result = null;
            return false;
        }

        private static string stripXmlTags(string XmlString)
        {
            return XmlString;
        }
    }

    class TipRowFactory
	{
        private static readonly meldanix.interfaces.MeldanixLog LOG = meldanix.interfaces.MeldanixLog.GetLogger(typeof(TipRowFactory));

        /// <summary>
        /// Maps a tip type to its row class. Link names come from the test's key, or "Tip" when
        /// there is no test; URL rows use the key alone, or "Tip_Url". Unknown types are logged and
        /// shown as plain text.
        /// </summary>
        public static TipRow GetTipRow(TipType tipType, string Text, string ExtendedText,  Device device, Test test, TestResult result)
        {
            switch (tipType)
            {
                case TipType.APPLAUNCHERWITHREFRESH:
                    return new AppLauncherTipRow(Text, ExtendedText, true, (test == null ? "Tip" : NameUtility.GetValidName(test.keyInModule())) + "_LaunchAppRefreshSysinfo");
                case TipType.APPLAUNCHER:
                    return new AppLauncherTipRow(Text, ExtendedText, false, (test == null ? "Tip" : NameUtility.GetValidName(test.keyInModule())) + "_LaunchApp");
                case TipType.WINHELP:
                    return new HelpAndSupportTipRow(Text, ExtendedText, (test == null ? "Tip" : NameUtility.GetValidName(test.keyInModule())) + "_WinHelp");
                case TipType.HTML:
                    return new HtmlTipRow(tipType, Text);
                case TipType.PCDHELP:
                    return new MelvatoHelpTipRow(Text, test, NameUtility.GetValidName(test.keyInModule()) + "_MELDANIXHelp");
                case TipType.TEXT:
                    return new TextTipRow(Text);
                case TipType.URL:
                    return new UrlTipRow(Text, ExtendedText, device, test == null ? "Tip_Url" : NameUtility.GetValidName(test.keyInModule()));
                default:
                    LOG.Error("Unknown Tip Type: " + tipType);
                    return new TextTipRow(Text);
            }
        }
	}
}
