/*
 * Shows a modal message dialog whose contents are built at run time. They are either a fixed
 * button set from a message-box option, or radio or check inputs plus output buttons described by
 * DialogOption values. Each generated control gets a name and tag derived from its option key, and
 * a click runs the tagged action before the result is stored in SelectedInputOptions,
 * SelectedOutputOption or ReturnValue. Check changes flow into EnableOrDisableButtons, which
 * enables run-disabled buttons and syncs an optional select-all box. The window starts at zero
 * size, grows in height when first rendered, and shrinks to zero before it really closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using PelviMex;
using PelviMex.Actions;
using PelviMex.Utilities.Ui.Presentation;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.models.properties;
using meldanix.models.script.conditionalscripts;
using PelviMex.Utilities.Ui;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.View;

namespace wpfview.views.windows.dialogs
{
    /// <summary>
    /// Interaction logic for RENBELIXMessageDialog.xaml
    /// </summary>
    public partial class RENBELIXMessageDialog : IMessageBox
    {
        #region Fields (12)

        /// <summary>
        /// Used whenever a constructor receives a null or empty name.
        /// </summary>
        private const string DefaultName = "ModalMessageDialog";

        /// <summary>
        /// Created only for checkbox input with more than one checkbox; otherwise it stays null,
        /// which EnableOrDisableButtons checks for.
        /// </summary>
        private readonly CheckBox checkAll;
        /// <summary>
        /// Every non-header input control in creation order; the source of SelectedInputOptions and
        /// of every any/all check.
        /// </summary>
        private readonly List<ToggleButton> inputControls = new List<ToggleButton>();
        /// <summary>
        /// Output buttons whose option has IsRunDisabled; they are enabled only while at least one
        /// input is checked.
        /// </summary>
        private readonly List<Button> runDisabled = new List<Button>();
        private readonly Duration defaultDuration = new Duration(TimeSpan.FromSeconds(0.5));
        /// <summary>
        /// once stops the opening animation from running again on a later render; didAnimation and
        /// animationInProgress drive the two-pass close in ClosingAnimation.
        /// </summary>
        private bool once, didAnimation, animationInProgress;

        #endregion Fields

        #region Constructors (2)

        /// <summary>
        /// Shared setup for plain-text messages, used by the message-box-option constructor.
        /// </summary>
        private RENBELIXMessageDialog(string title, string message, string name)
        {
            InitializeComponent();

            Name = string.IsNullOrEmpty(name) ? DefaultName : name;
            Tag = ElementTagHelper.CreateFromElement(this);

            if (MeldanixLocalization.IsRTLLanguage)
            {
                FlowDirection = FlowDirection.RightToLeft;
            }

            Owner = Application.Current.MainWindow;
            // Starts collapsed so that OpeningAnimation can grow the height from zero.
            Width = Height = 0;
            titleString.Text = title;
            messageString.Text = message;
            titleString.AddTooltipIfTrimmedOnChanged();

        }

        /// <summary>
        /// Same setup as the string overload, but it moves the inlines of a prepared TextBlock over
        /// so formatted text can be shown.
        /// </summary>
        private RENBELIXMessageDialog(string title, TextBlock textBlock, string name)
        {
            InitializeComponent();

            Name = string.IsNullOrEmpty(name) ? DefaultName : name;
            Tag = ElementTagHelper.CreateFromElement(this);

            if (MeldanixLocalization.IsRTLLanguage)
            {
                FlowDirection = FlowDirection.RightToLeft;
            }

            Owner = Application.Current.MainWindow;
            Width = Height = 0;
            titleString.Text = title;
            messageString.Inlines.Clear();

            // Explicitely copy inlines, this is a long standing Microsoft bug with adding TextBlock.Inlines
            // It removes inlines from the original - https://connect.microsoft.com/VisualStudio/feedback/details/350308/unable-to-clone-textblock-with-embedded-inline-objects
            foreach (var inline in textBlock.Inlines.ToList())
            {
                messageString.Inlines.Add(inline);
            }
            titleString.AddTooltipIfTrimmedOnChanged();
        }

        #endregion Constructors

        #region Constructors (1)

        /// <summary>
        /// A modal dialog 
        /// </summary>
        public RENBELIXMessageDialog(string title, string message, InputType inputType
            , IEnumerable<DialogOption> inputOptions
            , IEnumerable<DialogOption> outputOptions, Orientation inputOrientation, string trackingName = null)
            : this(title, new AccessibleTextBlock { Text = message }, inputType, inputOptions, outputOptions, inputOrientation, trackingName)
        {
        }

        /// <summary>
        /// A modal message dialog
        /// </summary>
        public RENBELIXMessageDialog(string title, TextBlock messageTextBlock, InputType inputType
            , IEnumerable<DialogOption> inputOptions
            , IEnumerable<DialogOption> outputOptions,
            Orientation inputOrientation, string name)
            : this(title, messageTextBlock, name)
        {
            // Counts created checkboxes; the select-all box appears only when more than one
            // exists.
            int numChecks = 0;
            // The first panel follows inputOrientation; panels opened after a header are always
            // horizontal.
            WrapPanel panel = new WrapPanel { Orientation = inputOrientation };
            extendedPanel.Children.Add(panel);
            Thickness labelMargin = new Thickness(0, 3, 10, 0);
            foreach (DialogOption option in inputOptions)
            {
                if (option.IsHeader)
                {
                    AccessibleTextBlock label = new AccessibleTextBlock
                    {
                        Margin = new Thickness(0, 10, 0, 0),
                        FontWeight = FontWeights.Bold,
                        Text = option.Display,
                        Style = UIElementHelper.FindResource(@"AccessibleWhiteText") as Style
                    };

                    extendedPanel.Children.Add(label);
                    // Controls after a header get a 10-unit left indent instead of the 10-unit
                    // right gap used before any header.
                    labelMargin = new Thickness(10, 3, 0, 0);

                    // Equalizes widths in the panel that this header closes, before a new panel
                    // takes the following options.
                    PerformGridLayout(panel);
                    panel = new WrapPanel { Orientation = Orientation.Horizontal };
                    extendedPanel.Children.Add(panel);
                }
                else
                {
                    ToggleButton button;
                    // The type is checked only for non-header options, so a list made only of
                    // headers never throws, even with an unknown inputType.
                    switch (inputType)
                    {
                        case InputType.RadioButton:
                            button = new RadioButton();
                            break;
                        case InputType.Checkbox:
                            button = new CheckBox();
                            numChecks++;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException(@"inputType");
                    }
                    button.Margin = labelMargin;
                    button.Content = new AccessibleTextBlock { Text = option.Display, Style = UIElementHelper.FindResource(@"AccessibleWhiteText") as Style };
                    // Handlers are attached before IsChecked is set below, so a preselected option
                    // raises testRunButton during construction; runDisabled and checkAll are still
                    // empty at that point, and the call at the end of the constructor settles
                    // their state.
                    button.Checked += testRunButton;
                    if (button is CheckBox)
                    {
                        // Only checkboxes react to Unchecked; for radio buttons the Checked event
                        // of the newly checked button covers the change.
                        button.Unchecked += testRunButton;
                    }
                    button.IsChecked = option.IsSelected;
                    NameAndTagElement(button, option);
                    panel.Children.Add(button);
                    inputControls.Add(button);
                }
            }

            // Lays out the last panel, which no header closed.
            PerformGridLayout(panel);
            // If any buttons will be added, then we'll focus on the first one.
            // This will guarantee that this dialog will announce itself with UIAItems and also provide focus to something useful.
            bool focusNextButton = true;
            Button tabFocusButton = null;
            // Example: three output options give three buttons; only the first becomes
            // tabFocusButton, and IsSelected picks the recommended style over the plain one.
            foreach (DialogOption option in outputOptions)
            {
                AccessibleButton button = new AccessibleButton();
                if (focusNextButton)
                {
                    tabFocusButton = button;
                    focusNextButton = false;
                }
                button.Margin = new Thickness(10, 20, 10, 20);
                button.Padding = new Thickness(20, 5, 20, 5);
                NameAndTagElement(button, option);
                button.Content = option.Display;
                if (option.IsSelected)
                {
                    button.Style = UIElementHelper.FindResource(@"RecommendedRibbonActionButton") as Style;
                }
                else
                {
                    button.Style = UIElementHelper.FindResource(@"RibbonActionButton") as Style;
                }
                // These buttons are enabled or disabled later by EnableOrDisableButtons, never
                // here.
                if (option.IsRunDisabled)
                {
                    runDisabled.Add(button);
                }
                button.Click += ScriptConfirmationClick;
                buttonPanel.Children.Add(button);
            }
            // Example: Checkbox input with two options gives numChecks 2 and a select-all box; a
            // single option, or RadioButton input, gives none.
            if (inputType == InputType.Checkbox && numChecks > 1)
            {
                checkAll = new CheckBox
                {
                    Name = @"CheckAll",
                    Content = new AccessibleTextBlock { Text = MeldanixLocalization.GetString(@"AbstractTestConfirmationPage.selectall"), Style = UIElementHelper.FindResource(@"AccessibleWhiteText") as Style },
                    HorizontalAlignment = HorizontalAlignment.Right,
                    Margin = new Thickness(0, 10, 0, 10)
                };
                checkAll.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple(checkAll.Name)), checkAll);
                // Set before the handlers below are attached, so the initial state raises no
                // CheckButtons or UncheckButtons call.
                checkAll.IsChecked = inputControls.All(c => c.IsChecked.GetValueOrDefault(false));
                checkAll.Checked += (a, b) => CheckButtons();
                checkAll.Unchecked += (a, b) => UncheckButtons();
                layoutGrid.Children.Add(checkAll);
                Grid.SetRow(checkAll, 1);
                Grid.SetColumn(checkAll, 1);
            }

            if (tabFocusButton != null)
            {
                tabFocusButton.Focus();
            }

            buttonPanel.SetDefaultButtons();
            // Brings the run-disabled buttons and the select-all box in line with the initial
            // check states.
            EnableOrDisableButtons();
        }

        /// <summary>
        /// Unchecked fires both when the user clears select-all and when EnableOrDisableButtons
        /// clears it after one input was unchecked. Only in the first case are all inputs still
        /// checked, so only then are they all cleared; in the second case the user's other choices
        /// stay.
        /// </summary>
        private void UncheckButtons()
        {
            checkAll.ExecuteActionOfTaggedElement();
            if (inputControls.All(c => c.IsChecked.GetValueOrDefault(false)))
            {
                inputControls.ForEach(b => CheckButton(b, false));
            }
            EnableOrDisableButtons();
        }

        /// <summary>
        /// Checking select-all sets every input; when EnableOrDisableButtons checked it because all
        /// inputs already were, this changes nothing.
        /// </summary>
        private void CheckButtons()
        {
            checkAll.ExecuteActionOfTaggedElement();
            inputControls.ForEach(b => CheckButton(b, true));
            EnableOrDisableButtons();
        }

        /// <summary>
        /// A modal message dialog
        /// </summary>
        /// <param name="title">The title of the dialog</param>
        /// <param name="message">The message</param>
        /// <param name="option">The buttons of the dialog</param>
        /// <param name="name">Tracking name of dialog</param>
        public RENBELIXMessageDialog(string title, string message, MELDANIXMessageBoxOption option, string name = null)
            : this(title, message, name)
        {
            // This path builds no input controls, and its button clicks go to OnButtonClick, which
            // reads a MELDANIXMessageBoxReturn from the button's tag.
            buttonPanel.SetupButtonPanel(option, UIElementHelper.FindResource(@"RecommendedRibbonActionButton") as Style, UIElementHelper.FindResource(@"RibbonActionButton") as Style, new Thickness(10, 20, 10, 20), OnButtonClick);
        }

        #endregion Constructors

        #region Methods (8)

        // Protected Methods (2) 

        /// <summary>
        /// Starts the opening animation.
        /// </summary>
        protected override void OnContentRendered(System.EventArgs e)
        {
            base.OnContentRendered(e);

            OpeningAnimation();
        }

        /// <summary>
        /// Close with animation.
        /// </summary>
        /// <param name="e">Event details.</param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // The base Closing handlers run first; ClosingAnimation may then cancel the close
            // after them.
            base.OnClosing(e);

            ClosingAnimation(e);
        }

        // Private Methods (6) 

        private void CheckButton(ToggleButton button, bool isChecked)
        {
            // Detaching testRunButton keeps a programmatic change from running the tagged action
            // and re-entering EnableOrDisableButtons; the handlers are reattached the same way the
            // constructor attached them.
            button.Checked -= testRunButton;
            if (button is CheckBox)
            {
                button.Unchecked -= testRunButton;
            }
            button.IsChecked = isChecked;
            button.Checked += testRunButton;
            if (button is CheckBox)
            {
                button.Unchecked += testRunButton;
            }
        }


        // Private Methods (5) 

        /// <summary>
        /// Animates the height of the window from 0 to the appropriate height.
        /// </summary>
        private void OpeningAnimation()
        {
            if (once)
            {
                return;
            }

            once = true;

            // Measures at the current width with a 1000-unit height limit to find the content
            // height. Example: a DesiredSize.Height of 320 animates Height from 0 to 320 over the
            // half-second defaultDuration.
            Measure(new Size(ActualWidth, 1000));
            double desiredHeight = DesiredSize.Height;
            Height = 0;

            DoubleAnimation animation = new DoubleAnimation(desiredHeight, defaultDuration);

            BeginAnimation(HeightProperty, animation);
        }

        /// <summary>
        /// Cancels closing, collapses the height, and then closes.
        /// </summary>
        /// <param name="e">Event args.</param>
        private void ClosingAnimation(CancelEventArgs e)
        {
            // On the first Close, the close is cancelled and the height animates to zero, and the
            // Completed callback calls Close again. Any Close during the animation is cancelled
            // too. Once CloseAnimation clears animationInProgress, the next Close passes through.
            if (!didAnimation)
            {
                didAnimation = true;
                animationInProgress = true;

                e.Cancel = true;

                DoubleAnimation animation = new DoubleAnimation(0, defaultDuration);
                animation.Completed += (a, b) => CloseAnimation();
                BeginAnimation(HeightProperty, animation);
            }
            else if (animationInProgress)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Finished with animation, so really close.
        /// </summary>
        private void CloseAnimation()
        {
            // Cleared before Close so that ClosingAnimation lets this call through.
            animationInProgress = false;
            Close();
        }

        private void OnButtonClick(object sender, RoutedEventArgs e)
        {
            // ReturnValue keeps its earlier value when the sender has no tag helper.
            sender.ExecuteActionOfTaggedElement();
            ElementTagHelper tag = ElementTagHelper.FromTaggedElement(sender);
            if (tag != null)
            {
                ReturnValue = tag.GetElementTag<MELDANIXMessageBoxReturn>();
            }
            Close();
        }

        private static void NameAndTagElement(FrameworkElement element, DialogOption option)
        {
            // Names come from a string key or a ScriptContainer's Key, passed through
            // NameUtility.GetValidName; any other key type gets the fixed name Unknown.
            string key = option.Key as string;
            if (key != null)
            {
                element.Name = NameUtility.GetValidName(key);
            }
            else if (option.Key is ScriptContainer)
            {
                element.Name = NameUtility.GetValidName(((ScriptContainer)option.Key).Key);
            }
            else
            {
                element.Name = @"Unknown";
            }
            ElementTagHelper tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple(element.Name)), element);
            element.Tag = tag;
            // The option key is attached to the tag so that ScriptConfirmationClick and
            // OnButtonClick can read it back by type.
            tag.AddTag(option.Key);
        }

        private void EnableOrDisableButtons()
        {
            // Example: inputs checked false, true, false make Any true, so every run-disabled
            // button is enabled; with none checked, they are all disabled.
            runDisabled.ForEach(b => b.IsEnabled = inputControls.Any(c => c.IsChecked.GetValueOrDefault(false)));
            if (checkAll != null)
            {
                // CheckButton detaches only testRunButton, which checkAll never has, so this
                // change still raises checkAll's own Checked or Unchecked handlers.
                CheckButton(checkAll, inputControls.All(c => c.IsChecked.GetValueOrDefault(false)));
            }
        }

        /// <summary>
        /// Handles Checked on every input and Unchecked on checkboxes.
        /// </summary>
        private void testRunButton(object sender, RoutedEventArgs e)
        {
            sender.ExecuteActionOfTaggedElement();
            EnableOrDisableButtons();
        }

        private void ScriptConfirmationClick(object sender, RoutedEventArgs e)
        {
            sender.ExecuteActionOfTaggedElement();
            // Deferred LINQ query, so IsChecked is read when the caller enumerates
            // SelectedInputOptions, not at this line. Each key is the ScriptContainer in the tag
            // if there is one, otherwise the string.
            SelectedInputOptions = inputControls.Where(tb => tb.IsChecked.GetValueOrDefault(false)).Select(tb =>
            {
                object key = tb.FromTaggedElement<ScriptContainer>();
                return key ?? tb.FromTaggedElement<string>();
            });
            // Read from the clicked button's tag, so it is null when that button's key is not a
            // string.
            SelectedOutputOption = sender.FromTaggedElement<string>();
            Close();
        }

        private static void PerformGridLayout(Panel wrapPanel)
        {
            // The first pass measures each child with no limits and keeps the widest; the second
            // gives every child that width. Example: widths 80, 120 and 95 all become 120. An
            // empty panel changes nothing.
            double width = 0;
            IEnumerable<FrameworkElement> elements;
            // Do a first pass to determine the desired width.
            elements = wrapPanel.Children.OfType<FrameworkElement>().ToList();
            elements.ToList().ForEach(e =>
            {
                e.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
                width = Math.Max(width, e.DesiredSize.Width);
            });
            // Do a second pass and set the max width of the controls to that width.
            elements = wrapPanel.Children.OfType<FrameworkElement>().ToList();
            elements.ToList().ForEach(e =>
            {
                e.Width = width;
            });
        }

        #endregion Methods

        #region Properties (3)

        /// <summary>
        /// Gets the keys of the input options that were checked when the dialog was dismissed.
        /// </summary>
        public IEnumerable<object> SelectedInputOptions { get; private set; }

        public string SelectedOutputOption { get; private set; }

        /// <summary>
        /// Gets the return value of the dialog.
        /// </summary>
        public MELDANIXMessageBoxReturn ReturnValue { get; private set; }

        /// <summary>
        /// Gets the text that was typed into a box.
        /// </summary>
        public string InputValue
        {
            // Always null.
            get { return null; }
        }

        #endregion Properties

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs the subpage action for this dialog through ExecuteWithoutTracking each time the
            // window loads.
            MainController.Instance.ActionManager.ExecuteWithoutTracking(new SubpageSimple(@"RENBELIXMessageDialog", SubpageUpdates.Neither));
        }

        /// <summary>
        /// Updates a button's label text.
        /// </summary>
        /// <param name="key">Unique button identifier key.</param>
        /// <param name="label">New button label text.</param>
        public void UpdateButtonLabel(string key, string label)
        {
            // Off the UI thread, the call is queued through QueueAsynchronousProcess and returns
            // at once; the queued call repeats this check.
            if (MainController.Instance.Core.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                MainController.Instance.QueueAsynchronousProcess(() => UpdateButtonLabel(key, label));
                return;
            }
            // Matches by control Name, which NameAndTagElement derived with GetValidName, so key
            // must equal that name. Only the first match is changed, and no match changes nothing.
            foreach (var child in buttonPanel.Children)
            {
                if (child is AccessibleButton && ((child as AccessibleButton).Name == key))
                {
                    AccessibleButton node = child as AccessibleButton;
                    // The width from before the new label is pinned, so the button keeps its size
                    // instead of resizing to the new text.
                    var width = node.ActualWidth;
                    node.Content = label;
                    node.Width = width;
                    return;
                }
            }
        }

        /// <summary>
        /// Simulates a click on a button in this dialog by its key.
        /// </summary>
        /// <param name="buttonKey">Button to click.</param>
        public void SimulateClick(string buttonKey)
        {
            if (MainController.Instance.Core.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                MainController.Instance.QueueAsynchronousProcess(() => SimulateClick(buttonKey));
                return;
            }
            foreach (var child in buttonPanel.Children)
            {
                if (child is AccessibleButton && ((child as AccessibleButton).Name == buttonKey))
                {
                    // Runs ScriptConfirmationClick whichever handler the button has, so it sets
                    // the selected options and closes the dialog.
                    ScriptConfirmationClick(child, new RoutedEventArgs());
                    return;
                }
            }
        }

        #region Nested Types (2)

        /// <summary>
        /// An option shown in the dialog, either as an input control or as a button.
        /// </summary>
        public struct DialogOption
        {
            /// <summary>
            /// A string or ScriptContainer; it names the control and is stored in its tag.
            /// </summary>
            public readonly object Key;
            public readonly string Display;
            /// <summary>
            /// Initial check state for inputs; the recommended style for output buttons.
            /// </summary>
            public readonly bool IsSelected;
            /// <summary>
            /// Makes the option a bold label that starts a new panel instead of a control.
            /// </summary>
            public readonly bool IsHeader;
            public readonly bool IsRunDisabled;

            /// <summary>
            /// The shorter constructors chain down, defaulting each omitted flag to false.
            /// </summary>
            public DialogOption(object key, string display)
                : this(key, display, false)
            {
            }

            public DialogOption(object key, string display, bool isSelected)
                : this(key, display, isSelected, false)
            {
            }

            public DialogOption(object key, string display, bool isSelected, bool isHeader)
                : this(key, display, isSelected, isHeader, false)
            {
            }

            public DialogOption(object key, string display, bool isSelected, bool isHeader, bool isRunDisabled)
            {
                Key = key;
                Display = display;
                IsSelected = isSelected;
                IsHeader = isHeader;
                IsRunDisabled = isRunDisabled;
            }
        }

        /// <summary>
        /// The kind of control used for input options.
        /// </summary>
        public enum InputType
        {
            RadioButton = 0,
            Checkbox = 1
        }

        #endregion Nested Types
    }
}
