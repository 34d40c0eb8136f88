/*
 * Completes the mobile broadband goal once the WWANPresent custom property is updated. Subscribe
 * waits for the GUIDisplayed goal and then registers for that property. When ForceShow is set,
 * onComplete is also called immediately at the end of Subscribe.
 */
using PelviMex.Utilities;
using System.Collections.Generic;
using PelviMex.SystemInformation;

namespace PelviMex.AddOns.Jaldalix.Goal
{
    /// <summary>
    /// This goal is used to determine when information about
    /// the WWAN is ready.
    /// </summary>
    public class MobileBroadbandInfoReadyInitializer : IGoalInitializer
    {
        public void Subscribe(OnCompleteEventHandler onComplete)
        {
            this.onComplete = onComplete;
            // A true result means GUIDisplayed is already complete, so the property registration
            // happens right away.
            if (GUIDisplayed.Instance.IfNotCompleteSubscribe(OnGUIDisplayed))
            {
                OnGUIDisplayed(GUIDisplayed.Instance);
            }

            // This runs after the registration above, so with ForceShow set, onComplete can be
            // called here and again when the property updates.
            if (Configuration.ForceShow)
                onComplete();
        }

        /// <summary>
        /// Always false; completion is signalled only through onComplete.
        /// </summary>
        public bool IsAlreadyCompleted
        {
            get { return false; }
        }

        private void OnGUIDisplayed(IGoal goal)
		{
            //Wait until WWAN is started being detected (WWANPresent != "")
            Core.Instance.SystemInformation.RegisterForUpdatesToCustomProperties(new List<string> { "WWANPresent" },
                                                               delegate
                                                               {
                                                                   // Every update to WWANPresent calls onComplete; the
                                                                   // property's value is not inspected.
                                                                   onComplete();
                                                               });
        }

		private OnCompleteEventHandler onComplete;
    }

    public class MobileBroadbandInfoReady : GoalBase<MobileBroadbandInfoReady, MobileBroadbandInfoReadyInitializer>
    {

    }
}
