/*
 * Drives the toolbar state and the exit-time toast for message add-ons. A derived class supplies
 * the ToolbarWriter and fills in each toast kind, while this base class decides whether a toast is
 * shown and which kind wins. The constructor hooks the writer's DataUpdated event once system
 * information gathering has finished, and each update rewrites the toolbar data off the UI thread.
 * ShowNotificationThenExit writes the toolbar, picks a toast by priority from the message filters
 * and toolbar issue counts, shows it with a timeout, and then either exits or relaunches and runs
 * the toast's action. A weekly timestamp kept in the data store is shared by the show decision,
 * the special-offer rule and the write made while the weekly interval has expired.
 */
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.Utilities.AddOn.Messages;
using PelviMex.View;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace PelviMex.AddOns.Common
{
    public abstract class CommonMessageManagerBase : MessageManagerBase
    {
        /// <summary>
        /// This is read from the base constructor through RegisterForUpdates, so a derived class
        /// must be able to return it before its own constructor body has run.
        /// </summary>
        protected abstract ToolbarWriter ToolbarWriter
        {
            get;
        }

        protected CommonMessageManagerBase()
        {
            // A true result is treated as gathering already being done, so the constructor
            // registers itself and pushes an initial write. On false, RegisterForUpdates has been
            // handed over as the callback and nothing is written yet.
            if (!SystemInformationGathered.Instance.IfNotCompleteSubscribe(RegisterForUpdates))
                return;

            RegisterForUpdates(SystemInformationGathered.Instance);
            OnDataUpdated();
        }

        /// <summary>
        /// This method is called on construction to make sure SI has been gathered when OnDataUpdated is called
        /// </summary>
        /// <param name="goal"></param>
        protected virtual void RegisterForUpdates(PelviMex.IGoal goal)
        {
            ToolbarWriter.DataUpdated += OnDataUpdated;
            ToolbarWriter.Subscribe();
        }

        /// <summary>
        /// Always writes with updateAvailable false; the real update flag is written only in
        /// ShowNotificationThenExit. On the UI thread the write moves to a new named thread so the
        /// caller is not blocked, and on any other thread it runs inline.
        /// </summary>
        protected void OnDataUpdated()
        {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                WriteRegistryData(false);
                return;
            }

            Thread t = new Thread(() => WriteRegistryData(false)){Name = "ToolbarWriterThread"};
            t.Start();
        }

        protected virtual void WriteRegistryData(bool updateAvailable)
        {
            ToolbarWriter.Write(updateAvailable);
        }

        public override void ShowNotificationThenExit()
        {
            // The toolbar is written with the real update flag before any toast decision, so it is
            // refreshed even when the process exits without a toast.
            ToolbarWriter.Write(Core.Instance.Application.IsUpdateAvailable);

            bool exitOnFailToToast = true;
            IToastWindow toast = ((IUIFramework)PelviMex.Utilities.Ui.Presentation.Framework.Get).GetTypedToastWindow();
            if (toast != null && ShouldShowToast())
            {
                SetToastValues(toast);

                // Stamping the time here restarts the 6.5-day window whenever a toast is shown
                // after the weekly interval has expired, whichever toast kind SetToastValues
                // chose.
                if (ShouldWriteWeekly())
                    WriteWeekly();

                bool? showResult = toast.ShowDialogWithTimeout();
                // A null or false result counts as failure and leads to the normal exit; only an
                // explicit true takes the relaunch path.
                exitOnFailToToast = showResult != true;
            }

            if (exitOnFailToToast)
                Core.Instance.ActionManager.Execute(Core.Instance.ActionFactory.CreateExitAction(false, MeldanixExitCode.Normal));
            else
            {
                // The toast cannot be null here, because exitOnFailToToast only becomes false
                // inside the toast branch. The toast type set by SetToastValues is passed to the
                // relaunch before the toast's action runs.
                Core.Instance.Application.RelaunchAfterSilentEnumeration(toast.ToastType);

                Actions.IAction action = toast.Action;
                if (action != null)
                    Core.Instance.ActionManager.Execute(action);
            }
        }

        public override void ShowNotification(string addonId)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Precondition: ShouldShowToast() == true
        /// </summary>
        /// <param name="toast"></param>
        private void SetToastValues(IToastWindow toast)
        {
            // Branches are tried in priority order: new critical messages, then an available
            // update, new support messages, a special offer, the red issue count, the yellow issue
            // count, and finally the message summary. Critical, support and special-offer toasts
            // always open expanded; the summary opens expanded only when undismissed messages
            // exist.
            if (NewCriticalMessages().Count() > 0)
            {
                SetCriticalToastValues(toast);
                toast.IsExpanded = true;
            }
            else if (Core.Instance.Application.IsUpdateAvailable)
                SetUpdateToastValues(toast);
            else
            {
                int num;
                if ((num = NewSupportMessages().Count()) > 0)
                {
                    SetSupportMessagesToastValues(toast, num);
                    toast.IsExpanded = true;
                }
                else
                {
                    IMessageWrapper specialOffer;
                    if ((specialOffer = SpecialOffer) != null)
                    {
                        SetSpecialOfferToastValues(toast, specialOffer);
                        toast.IsExpanded = true;
                    }
                    else
                    {
                        // Example: with 3 Bad items and 5 Warning items, only the red toast is
                        // set, with num 3; the Warning count is read only when the Bad count is 0.
                        if ((num = ToolbarWriter.NumberWithStatus(ActionItemStatus.Bad)) > 0)
                            SetIssuesToastValues(toast, "ToastRedIssues", num, Severity.High);
                        else if ((num = ToolbarWriter.NumberWithStatus(ActionItemStatus.Warning)) > 0)
                            SetIssuesToastValues(toast, "ToastYellowIssues", num, Severity.Medium);
                        else
                        {
                            // With no undismissed messages the type stays ToastNoMessages and the
                            // toast is not expanded. With some, the type is ToastNewMessages if
                            // any of them is new and ToastNoIssues otherwise.
                            bool anyNew = UnDismissedMessages().Any(m => m.IsNew());
                            string toastType = "ToastNoMessages";
                            if (UnDismissedMessages().Any())
                            {
                                toast.IsExpanded = true;
                                toastType = (anyNew) ? "ToastNewMessages" : "ToastNoIssues";
                            }

                            SetNoIssuesToastValues(toast, toastType, anyNew);
                        }
                    }
                }
            }
        }

        protected virtual void SetSpecialOfferToastValues(IToastWindow toast, IMessageWrapper specialOffer)
        { }

        protected abstract void SetNoIssuesToastValues(IToastWindow toast, string toastType, bool newMessages);

        protected abstract void SetIssuesToastValues(IToastWindow toast, string p, int num, Severity severity);

        protected abstract void SetSupportMessagesToastValues(IToastWindow toast, int num);

        protected abstract void SetUpdateToastValues(IToastWindow toast);

        protected abstract void SetCriticalToastValues(IToastWindow toast);

        /// <summary>
        /// This is a shared setter for derived classes; the ToastType set here is what
        /// ShowNotificationThenExit later passes to the relaunch.
        /// </summary>
        protected static void SetToastValues(IToastWindow toast, string toastType, string description,
            string actionText, Actions.IAction action, Severity severity, string statusImage, IEnumerable<IMessageWrapper> visibleMessages, int timeout)
        {
            toast.ToastType = toastType;
            toast.TimeoutInSeconds = timeout;
            toast.Body.StatusDescription = description;
            toast.Body.ActionText = actionText;
            toast.Body.ToastSeverity = severity;
            toast.Body.StatusImage = statusImage;
            toast.SetVisibleMessages(visibleMessages);
            toast.Action = action;
        }

        protected IEnumerable<IMessageWrapper> UnDismissedMessages()
        {
            return VisibleMessages.Where(message => !message.IsDismissed());
        }

        /// <summary>
        /// Each filter narrows the previous one: these are undismissed new messages with
        /// MarketingValue 0, and NewCriticalMessages keeps only those with Severity 1. The queries
        /// are deferred, so every Count() or Any() reruns the whole chain.
        /// </summary>
        protected IEnumerable<IMessageWrapper> NewSupportMessages()
        {
            return UnDismissedMessages().Where(message => message.IsNew() && message.MarketingValue == 0);
        }

        protected IEnumerable<IMessageWrapper> NewCriticalMessages()
        {
            return NewSupportMessages().Where(message => message.Severity == 1);
        }

        protected static string LaunchString
        {
            get { return Core.Instance.Localization.GetString("toast.button.launch"); }
        }

        /// <summary>
        /// Each read calls the action factory again for the messages page add-on.
        /// </summary>
        protected static IAction MessagesPageAction
        {
            get { return Core.Instance.ActionFactory.CreateShowPageAddOn(new StringToIProcessUniqueIdentification("PelviMex.AddOns.Pages.Messages.MessagesPageAddOn")); }
        }

        protected IMessageWrapper SpecialOffer
        {
            get
            {
                // Returns null when the weekly interval has expired or new critical messages
                // exist. Otherwise it returns the first visible message with Severity 1,
                // MarketingValue 1 and ShouldNotify, read from VisibleMessages directly, so
                // dismissal is not checked here. Reading this property can also store the weekly
                // timestamp through ShouldWriteWeekly.
                return ShouldWriteWeekly() || (NewCriticalMessages().Count() > 0)
                           ? null
                           : VisibleMessages.FirstOrDefault(
                               delegate(IMessageWrapper message)
                               {
                                   return ((message.Severity == 1) && (message.MarketingValue == 1) && message.ShouldNotify);
                               });
            }
        }

        private static readonly ILog Log = Core.Instance.GetLogger(typeof(CommonMessageManagerBase));

        /// <summary>
        /// Order matters: forcetoast wins even when the system tray is disabled, and a disabled
        /// tray blocks critical messages, special offers and the weekly toast.
        /// </summary>
        private bool ShouldShowToast()
        {
            if (Core.Instance.Configuration.HasCommandLineOption("forcetoast"))
            {
                Log.Debug("ShouldShowToast() returning true due to forcetoast.");
                return true;
            }

            if (!Core.Instance.DataStore.Settings.SystemTrayEnabled)
            {
                Log.Debug("ShouldShowToast() returning false due to no system tray enabled.");
                return false;
            }

            if (NewCriticalMessages().Count() > 0)
            {
                Log.Debug("ShouldShowToast() returning true if there are any new critical messages");
                return true;
            }
            
            if (SpecialOffer != null)
            {
                Log.Debug("ShouldShowToast() returning true due to SpecialOffer != null");
                return true;
            }

            return ShouldWriteWeekly();
        }

        /// <summary>
        /// A missing or unparsable timestamp is stored as now and reported as false, so the first
        /// weekly toast can appear about 6.5 days after the first check. Example: a value stored 7
        /// days ago gives true, and one stored 6 days ago gives false.
        /// </summary>
        private static bool ShouldWriteWeekly()
        {
            long lastRunTime;
            if (!long.TryParse(Core.Instance.DataStore.GetValue("WeeklyToastLastRunTime"), out lastRunTime))
            {
                WriteWeekly();
                Log.Debug("ShouldWriteWeekly returning false; no weekly toast found");
                return false;
            }
            bool ret =  ((new DateTime(lastRunTime)) < DateTime.Now.AddDays(-6.5)); //At least, 6 days 12 hours ago
            Log.Debug("ShouldWriteWeekly Returning " + ret.ToString());
            return ret;
        }

        private static void WriteWeekly()
        {
            // The timestamp is stored as local-time DateTime ticks, which matches how
            // ShouldWriteWeekly parses it back.
            Core.Instance.DataStore.WriteValue("WeeklyToastLastRunTime", DateTime.Now.Ticks.ToString());
        }
    }
}
