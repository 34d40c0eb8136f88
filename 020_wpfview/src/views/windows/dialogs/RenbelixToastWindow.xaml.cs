/*
 * Shows a corner notification window that pages through message previews one at a time, records
 * which ones were displayed, and dismisses those when it closes. SetVisibleMessages builds a
 * preview container for each message and stores it in messages. On Loaded, the window shows the
 * preview at currentIndex and fades in, and the arrow buttons move currentIndex and redraw. A
 * registry watcher closes the window without an action when a watched value changes.
 * SetActionAndClose stores the chosen IAction in Action, sets DialogResult and closes; the Closed
 * handler also stops the watcher, however the window is closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using appupdatercommon.utilities;
using appupdatercommon.utilities.Registry;
using meldanix.helpers.Utilities;
using meldanix.models.properties;
using PelviMex;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.CustomControls;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.View;
using Application = System.Windows.Application;
using Window = System.Windows.Window;
using PelviMex.Utilities.Tracking;

namespace wpfview.views.windows.dialogs
{
    /// <summary>
    /// Interaction logic for RenbelixToastWindow.xaml
    /// </summary>
    public partial class RenbelixToastWindow : ToastWindowBase, IToastWindow
    {
        /// <summary>
        /// Every preview that is displayed is appended, including repeats when the user pages back.
        /// DismissViewedMessages dismisses all of these entries, so a revisited message is
        /// dismissed once per visit.
        /// </summary>
        private readonly List<IMessageWrapper> viewedMessages = new List<IMessageWrapper>();
        /// <summary>
        /// Null when opening failed or after StopRegistryWatcher has run.
        /// </summary>
        private RegistryWatcher registryWatcher;
        readonly PelviMex.ILog Log = meldanix.interfaces.MeldanixLog.GetLogger(typeof (RenbelixToastWindow));
        /// <summary>
        /// Position among messages' keys of the preview on screen. Only the arrow clicks change it,
        /// and ShowPreviewAtCurrentIndex hides an arrow at either end, which keeps it between 0 and
        /// Count - 1.
        /// </summary>
        private int currentIndex;
        /// <summary>
        /// Restored on every preview change, so a title set by one add-on does not carry over to
        /// the next.
        /// </summary>
        private readonly string defaultNotificationTitle;

        public RenbelixToastWindow()
        {
            InitializeComponent();
            DataContext = new RenbelixToastWindowViewModel();
            WindowStartupLocation = WindowStartupLocation.Manual;
            // Starts invisible; OnToastLoaded reveals it with openFadeAnimation.
            Opacity = 0;
            Loaded += OnToastLoaded;
            // Releases the watcher even when the window closes by a path that does not stop it.
            Closed += (sender, args) => StopRegistryWatcher();
            // Repositions on every layout pass, so changes in ActualHeight as content arrives keep
            // the window anchored to the corner.
            LayoutUpdated += OnToastLayoutUpdated;
            Title = MeldanixLocalization.GetString("title");
            defaultNotificationTitle = MeldanixLocalization.GetString("tab.notification");
            NotificationText.Text = defaultNotificationTitle;
            ToastType = "Toast";

            Name = "RenbelixToastWindow";
            SettingsButton.Name = "SettingsButton";
            LeftArrow.Name = "LeftArrow";
            RightArrow.Name = "RightArrow";
            CloseButton.Name = "CloseButton";

            Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.Key);
            SettingsButton.Tag = ElementTagHelper.CreateFromElement(SettingsButton, UIElementSignificance.Key);
            LeftArrow.Tag = ElementTagHelper.CreateFromElement(LeftArrow, UIElementSignificance.Key);
            RightArrow.Tag = ElementTagHelper.CreateFromElement(RightArrow, UIElementSignificance.Key);
            CloseButton.Tag = ElementTagHelper.CreateFromElement(CloseButton, UIElementSignificance.Key);

            // Load the correct header image and set the icon
            if (PelviMex.Core.Instance.Configuration.Variant.ToLowerInvariant() == "aa")
            {
                // TryFindResource returns null rather than throwing when a key is missing. The
                // "aa" variant also gets a fixed 14x20 logo size and a bundled font for the
                // product link.
                TorritixHeaderIcon.Child = TryFindResource("CyberelLogoCanvas") as Canvas;
                TorritixHeaderIcon.Height = 20;
                TorritixHeaderIcon.Width = 14;
                HeaderProductLink.FontFamily = new FontFamily(new Uri("pack://application:,,,/PelviMex.Themes.Renbelix;component/Fonts/"), "./#Pill Gothic 600mg Light");
            }
            else
            {
                TorritixHeaderIcon.Child = TryFindResource("TorritixLogoCanvas") as Canvas;
            }

            // Load the correct Settings and Close icons
            SettingsButton.NormalBrush = new VisualBrush(TryFindResource("SettingsIconNormalCanvas") as Canvas);
            SettingsButton.HoverBrush = new VisualBrush(TryFindResource("SettingsIconHoverCanvas") as Canvas);
            CloseButton.NormalBrush = new VisualBrush(TryFindResource("CloseIconNormalCanvas") as Canvas);
            CloseButton.HoverBrush = new VisualBrush(TryFindResource("CloseIconHoverCanvas") as Canvas);

            HeaderProductLink.Inlines.Add(MeldanixLocalization.GetString("home.product.name"));
            // Clicking the product name runs a tagged action that shows the home page.
            HeaderProductLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(meldanix.controllers.MainController.Instance.Core.ActionFactory.CreateShowHomePage()), HeaderProductLink);

            if (MeldanixLocalization.IsRTLLanguage)
            {
                FlowDirection = FlowDirection.RightToLeft;
            }

            try
            {
                var normalRegistry = AppSetting.REGISTRY_BASEDIRECTORY.StringValue;
                // The key sits under the configured base registry path in the local-machine hive,
                // and changes are listened for with "click".
                var imsTooltipKeyPath = normalRegistry + @"\IMS\Tooltip";
                registryWatcher = RegistryWatcher.Open(appupdatercommon.utilities.Registry.Hive.LOCAL_MACHINE,
                    imsTooltipKeyPath);
                // Open can return null instead of throwing, so both outcomes are logged and the
                // window still works without a watcher.
                if (registryWatcher != null)
                {
                    registryWatcher.OnError += LogRegistryWatcherError;
                    registryWatcher.OnRegistryValueChanged += OnRegistryChanged;
                    registryWatcher.ListenForChanges("click");
                }
                else
                {
                    Log.Error("Could not configure the registry watcher for the toast window.  RegistryWatcher is null!");
                }
            }
            catch (Exception e)
            {
                Log.Error("Exception starting registry watch for toast. " + e);
            }
        }

        private void OnToastLayoutUpdated(object sender, EventArgs e)
        {
            // The working area is divided by the getDPIFactor value before use. For example,
            // Bottom 1040 with factor 2 and ActualHeight 200 gives Top = 520 - 200 = 320.
            var workingArea = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            // The window needs to be moved to the bottom right above the system tray regardless of the 
            // resolution, or the DPI scaling, of the display it is on.
            Top = (workingArea.Bottom / UtilDPIFactor.getDPIFactor()) - ActualHeight;
            // In right-to-left languages the window hugs the left edge instead of the right.
            if (MeldanixLocalization.IsRTLLanguage)
            {
                Left = workingArea.Left / UtilDPIFactor.getDPIFactor();
            }
            else
            {
                Left = (workingArea.Right / UtilDPIFactor.getDPIFactor()) - ActualWidth;
            }
        }

        /// <summary>
        /// Can run more than once, because the null check and reset make later calls do nothing. A
        /// Dispose exception is logged rather than propagated into a close path.
        /// </summary>
        private void StopRegistryWatcher()
        {
            try
            {
                if (registryWatcher != null)
                {
                    registryWatcher.Dispose();
                    registryWatcher = null;
                }
            }
            catch (Exception e)
            {
                Log.Error("Exception stopping registry watch for toast. " + e);
            }
        }

        private void LogRegistryWatcherError(string errorMessage)
        {
            Log.Error("Error reported from registry watcher:  " + errorMessage);
        }

        /// <summary>
        /// Watcher events are moved to the UI thread before they touch the window.
        /// </summary>
        private void OnRegistryChanged(string value)
        {
            ExecuteOnMainThread(() =>
            {
                // SetActionAndClose calls StopRegistryWatcher again; that second call finds the
                // field null and does nothing.
                StopRegistryWatcher();

                // Reset the registry to avoid repeated attempts to relaunch
                RegistrySetting.IMS_TRAYICON_CLICK.StringValue = "reset";

                // Marks this close as coming from the registry signal, replacing the default
                // "Toast" set in the constructor.
                ToastType = "imstrayicon";

                // Close the window without performing an action
                SetActionAndClose(null);
            });
        }

        private void OnToastLoaded(object sender, RoutedEventArgs e)
        {
            // Content is placed while Opacity is still 0, so the fade reveals a finished preview.
            ShowTrayIcon();
            Log.Debug("Showing the default Toast");
            ShowPreviewAtCurrentIndex();
            BeginAnimation(OpacityProperty, openFadeAnimation);
        }

        private void ShowPreviewAtCurrentIndex()
        {
            PreviewContainer.Children.Clear();
            LeftArrow.Visibility = currentIndex > 0 ? Visibility.Visible : Visibility.Hidden;
            // With 3 messages, index 1 shows both arrows and index 2 hides the right one; with no
            // messages both arrows are hidden, because 0 < -1 is false.
            RightArrow.Visibility = currentIndex < messages.Count - 1 ? Visibility.Visible : Visibility.Hidden;

            // If there are no more messages, don't try to show a preview
            if (messages.Count <= currentIndex)
            {
                // Nothing is displayed or recorded as viewed when there is no message at this
                // index.
                return;
            }

            var element = messages.Keys.ElementAt(currentIndex);
            var container = element as IPreviewContainer;
            if (container != null)
            {
                // When the element is not an IPreviewContainer, hasTimeOut keeps its previous
                // value.
                hasTimeOut = container.HasTimeOut;
            }

            NotificationText.Text = defaultNotificationTitle;
            CloseButton.Visibility = Visibility.Visible;

            if (container != null)
            {
                // Clicks inside the preview go to OnPerformActionClick, which reads the action
                // from the clicked element's tag.
                container.SetViewClickDelegate(OnPerformActionClick);

                // Update the title if the add-on sets it
                if (!string.IsNullOrEmpty(container.Title))
                {
                    NotificationText.Text = container.Title;
                }

                // Hide the close button if not dismissable
                if (!container.IsDismissable)
                {
                    CloseButton.Visibility = Visibility.Hidden;
                }
            }

            // The tooltip is added only when the heading is cut off on screen.
            if (TextBlockUtility.IsContentTrimmed(NotificationText))
            {
                NotificationText.ToolTip = new StyledToolTip(NotificationText)
                    { Content = NotificationText.Text };
            }

            PreviewContainer.Children.Add(element);
            // Recorded only once displayed, so messages the user never paged to are not dismissed.
            viewedMessages.Add(messages[element]);
        }

        public IAction Action { get; set; }

        public IToastBody Body
        {
            // Always null.
            get { return null; }
        }

        public bool IsExpanded
        {
            // The assigned value is ignored.
            set { }
        }

        public void SetVisibleMessages(IEnumerable<IMessageWrapper> visibleMessages)
        {
            // Callers on any thread are accepted; the work runs on the UI thread. Each call builds
            // fresh containers, so passing the same messages twice adds a second set of keys.
            ExecuteOnMainThread(() =>
            {
                foreach (var message in visibleMessages)
                {
                    var container = BuildPreviewContainer(message);
                    PelviMex.Core.Instance.AddOnLoader.AddAddOnToContainer(message.AddOn, container);
                    var containerAsUIElement = container as UIElement;
                    // Containers that are not UIElements are still given their add-on but are
                    // never stored, so they are never shown.
                    if (containerAsUIElement != null)
                    {
                        messages[containerAsUIElement] = message;
                    }
                }
            });
        }

        private static IViewContainer BuildPreviewContainer(IMessageWrapper message)
        {
            return new CustomControls.ViewContainers.RenbelixPreviewContainer(message.AddOn);
        }

        private void OnPerformActionClick(object sender, RoutedEventArgs e)
        {
            SetActionAndClose(ElementTagHelper.IActionFromTaggedElement(sender));
        }
        
        public string ToastType { get; set; }

        /// <summary>
        /// Senders that are not DependencyObjects, including null from a failed cast, are skipped
        /// without tracking.
        /// </summary>
        private static void TrackButtonClick(IFrameworkInputElement button)
        {
            var buttonAsDependencyObject = button as DependencyObject;
            if (buttonAsDependencyObject == null)
            {
                return;
            }

            var track = new ClickTrack(buttonAsDependencyObject);
            var rawTrackingData = new RawTrackingData(track.ToXml("click").ToString());
            PelviMex.Core.Instance.DataRedistributor.SubmitData(rawTrackingData);
        }

        private void SettingsButton_Click(object sender, RoutedEventArgs e)
        {
            TrackButtonClick(sender as IFrameworkInputElement);
            PelviMex.Core.Instance.Application.RelaunchAfterSilentEnumeration("");
            SetActionAndClose(new controllers.actions.ShowSettingsDialog());
        }

        /// <summary>
        /// Closes without setting Action or DialogResult, unlike SetActionAndClose, but it still
        /// dismisses the viewed messages.
        /// </summary>
        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            TrackButtonClick(sender as IFrameworkInputElement);
            DismissViewedMessages();
            // Ensure resources are cleaned up.
            StopRegistryWatcher();
            Close();
        }

        private void LeftArrow_Click(object sender, RoutedEventArgs e)
        {
            TrackButtonClick(sender as IFrameworkInputElement);
            currentIndex--;
            ShowPreviewAtCurrentIndex();
        }

        private void RightArrow_Click(object sender, RoutedEventArgs e)
        {
            TrackButtonClick(sender as IFrameworkInputElement);
            currentIndex++;
            ShowPreviewAtCurrentIndex();
        }

        /// <summary>
        /// The shared close path for preview actions, settings and the registry signal; a null
        /// action closes with nothing to run.
        /// </summary>
        private void SetActionAndClose(IAction action)
        {
            // Ensure resources are cleaned up
            StopRegistryWatcher();
            Action = action;

            // When the open process raises the activate event,
            // it causes the result to be set twice.
            // Catch the exception that gets thrown when result gets set twice.
            try
            {
                DialogResult = true;
            }
            catch (Exception ex)
            {
                PelviMex.Core.Instance.GetLogger(typeof(RenbelixToastWindow)).Info("Swallowed exception: " + ex);
            }

            // CancelAsync is requested only when WorkerSupportsCancellation is set, since a
            // BackgroundWorker throws otherwise.
            if (closeWorker != null && closeWorker.WorkerSupportsCancellation)
            {
                closeWorker.CancelAsync();
            }
            DismissViewedMessages();
            Close();
        }

        private void DismissViewedMessages()
        {
            // Uses the IDismissable the add-on provides, falling back to the wrapper itself;
            // messages offering neither are skipped. ToList is taken before Dismiss(true) runs on
            // each.
            viewedMessages.Where(d => d != null)
                .Select(message => message.AddOn.ProvideType<IDismissable>() ??
                                   message as IDismissable)
                .Where(d => d != null)
                .ToList()
                .ForEach(x => x.Dismiss(true));
        }

        protected override void OpenFadeAnimationCompleted(object sender, EventArgs e)
        {
            if (hasTimeOut)
            {
                Log.Debug("Open animation completed, starting timeout: " + TimeoutInSeconds);
                // Unsubscribing stops later completions of the same animation from starting the
                // countdown again; without a timeout, the handler stays attached.
                openFadeAnimation.Completed -= OpenFadeAnimationCompleted;
                ExecuteOnMainThread(() => this.EnableCloseTimeout(null, null));
            }
            else
            {
                Log.Debug("Open animation completed, timeout has been diabled.");
            }
        }
    }

    /// <summary>
    /// Supplies the title bar brush for the toast window's DataContext.
    /// </summary>
    public class RenbelixToastWindowViewModel : appupdatercommon.ui.controls.ViewModelBase
    {
        public Brush TitleBarBackgroundColor
        {
            get
            { 
                // Uses the same "aa" variant test the window uses for its logo. BrushConverter
                // turns the hex string into a new brush on every read.
                var bgColor = PelviMex.Core.Instance.Configuration.Variant.ToLowerInvariant() == "aa" ? "#282829" : "#007db8";
                return new BrushConverter().ConvertFromString(bgColor) as Brush;
            }
        }
    }
}
