/*
 * A button with its icon over wrapped text, whose click runs the action stored in its tag. Its
 * enabled state is the AND of two waiting flags, one for each goal it depends on; each goal's
 * callback clears its flag and recomputes the state on the UI thread.
 */
using System.Windows;
using System.Windows.Controls;
using PelviMex.Actions;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.View;

namespace PelviMex.AddOns.Common.Controls
{
    /// <summary>
    /// A button of the home page's links: an icon above its text; a click runs the action. A link that needs the
    /// system information (or its real-time part) stays disabled until that goal is complete.
    /// </summary>
    public class LinkButton : AccessibleButton
    {
        private readonly Image icon = new Image { Stretch = System.Windows.Media.Stretch.None };
        private bool waitingForSysinfo;
        private bool waitingForRealTime;

        public LinkButton(string text, string iconName, IAction action, bool dependsOnSysinfo, bool dependsOnRealTime, string name)
        {
            Name = name;
            var panel = new StackPanel();
            panel.Children.Add(icon);
            panel.Children.Add(new TextBlock { Text = text, TextAlignment = TextAlignment.Center, TextWrapping = TextWrapping.Wrap });
            Content = panel;
            // The icon's source is set inside the callback, so the icon may appear after the
            // constructor has returned.
            Framework.Get.ImageManager.GetImage(iconName, source => { icon.Source = source; });

            Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(action), this);
            Click += (sender, e) => ElementTagHelper.ExecuteActionOfTaggedElement(sender);

            waitingForSysinfo = dependsOnSysinfo;
            waitingForRealTime = dependsOnRealTime;
            // Disabled while any flag is set: with dependsOnSysinfo true and dependsOnRealTime
            // false, the button waits only for the system information.
            IsEnabled = !waitingForSysinfo && !waitingForRealTime;
            // When this returns true, the handler runs at once instead of waiting for the goal's
            // event.
            if (dependsOnSysinfo && SystemInformationGathered.Instance.IfNotCompleteSubscribe(OnSysinfoGathered))
            {
                OnSysinfoGathered(SystemInformationGathered.Instance);
            }
            if (dependsOnRealTime && SystemInformationRealTimeStarted.Instance.IfNotCompleteSubscribe(OnRealTimeStarted))
            {
                OnRealTimeStarted(SystemInformationRealTimeStarted.Instance);
            }
        }

        private void OnSysinfoGathered(IGoal goal)
        {
            waitingForSysinfo = false;
            UpdateIsEnabled();
        }

        private void OnRealTimeStarted(IGoal goal)
        {
            waitingForRealTime = false;
            UpdateIsEnabled();
        }

        private void UpdateIsEnabled()
        {
            // Goal callbacks may arrive off the UI thread, so the update is queued onto it.
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(UpdateIsEnabled);
                return;
            }

            IsEnabled = !waitingForSysinfo && !waitingForRealTime;
        }
    }
}
