/*
 * Flags the performance page when the system's cached blue-screen records include one whose status
 * is not Viewed. ValidateContent runs the check through GetAlert and stores the result in the
 * private status field. GetProposedStatus and GetMiniSummary then turn that field into a
 * NeedsAttention state and a localized warning. When the attention view is built, OnUpdates is
 * attached to the StatusChanged event of each unviewed record, so a change in a record's status
 * can trigger a refresh. That view also gets one line linking to the troubleshooter page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Categories.Home;
using PelviMex.AddOns.Inc.Common;
using PelviMex.AddOns.Inc.Common.UIElements;
using PelviMex.SystemInformation;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.Utilities.Numeric;
using PelviMex.Utilities.SystemInformation.OperatingSystem;
using Linq = System.Linq;

namespace PelviMex.AddOns.Inc.Categories.Performance {
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<PerformanceCategoryType>))]
    [Dependencies(typeof(SystemInformationGathered))]
    public class BlueScreenAddOn : SingletonMiniActionItemBase {
        public BlueScreenAddOn() {
            Target = MissingInterfaceHandler2.Get<IProcessUniqueIdentification>(typeof(PerformanceAddOn));
            Priority = 100;
        }

        /// <summary>
        /// Any non-null occurrence counts as an alert; its contents are not inspected here.
        /// IsContentReady is set last, so status is already in place when GetProposedStatus sees
        /// the content as ready.
        /// </summary>
        protected override void ValidateContent() {
            IBsodOccurrence occurrence = GetAlert();
            if (occurrence != null) {
                status = BlueScreenStatus.BlueScreenAlert;
            } else {
                status = BlueScreenStatus.Pass;
            }
            IsContentReady = true;
        }

        protected override string GetMiniSummary() {
            switch(status) {
                case BlueScreenStatus.BlueScreenAlert:
                    return Core.Instance.Localization.GetString("UI.bluescreen.warning");
            }
            return "";
        }

        /// <summary>
        /// Until ValidateContent has run, status still holds NotEnumerated, so the base class
        /// decides the state instead.
        /// </summary>
        protected override System.Collections.Generic.KeyValuePair<PelviMex.AddOn.ActionItemStatus, string> GetProposedStatus() {
            if (IsContentReady) {
                switch(status) {
                    case BlueScreenStatus.BlueScreenAlert:
                        return new System.Collections.Generic.KeyValuePair<PelviMex.AddOn.ActionItemStatus, string>(ActionItemStatus.NeedsAttention, "BlueScreenAlert");
                    default:
                        return new System.Collections.Generic.KeyValuePair<PelviMex.AddOn.ActionItemStatus, string>(ActionItemStatus.Pass, "Pass");
                }
            } else {
				return base.GetProposedStatus();
            }
        }

        protected override void SetTemplateDataForAttention(PelviMex.AddOn.ActionItemStatus proposedStatus, ViewTemplateData templateData) {
            IEnumerable<IBsod> bsods = Core.Instance.SystemInformation.Bsod.CachedBSODs();
            bool didAdd = false;
            foreach(IBsod bsod in bsods) {
                if(bsod.Status != BsodStatus.Viewed) {
                    didAdd = true;
                    // Removing the handler before adding it keeps one OnUpdates subscription per
                    // record, even when this view is rebuilt many times.
                    bsod.StatusChanged -= OnUpdates;
                    bsod.StatusChanged += OnUpdates;
                }
            }
            // Only one attention line is added, however many unviewed records exist.
            if(didAdd) {
                AddAttentionLine(templateData, proposedStatus, Core.Instance.Localization.GetString("UI.bluescreen.warning"), Core.Instance.Localization.GetString("ui.bsod.troubleshoot"), Core.Instance.ActionFactory.CreateShowBSODTroubleShooterPage(), "BSOD_Troubleshooter");
            }
        }

        protected override void SetTemplateDataForInformation(PelviMex.AddOn.ActionItemStatus propopsedStatus, ViewTemplateData templateData) {
        }

        /// <summary>
        /// Returns the last occurrence of the first record, in enumeration order, that is not
        /// Viewed. Returns null when no such record is found. An empty cache makes it call Update
        /// on the BSOD source before the loop runs.
        /// </summary>
        static private IBsodOccurrence GetAlert() {
            IEnumerable<IBsod> bsods = Core.Instance.SystemInformation.Bsod.CachedBSODs();
            if(bsods.Count() == 0) {
                Core.Instance.SystemInformation.Bsod.Update();
            }
            IBsodOccurrence occurrence = null;
            foreach(IBsod bsod in bsods) {
                if(bsod.Status != BsodStatus.Viewed) {
                    occurrence = bsod.Occurences.Last();
                    break;
                }
            }
            return occurrence;
        }

        /// <summary>
        /// NotEnumerated is the enum's default value, so status holds it before the first
        /// validation.
        /// </summary>
        private enum BlueScreenStatus {
            NotEnumerated,
            BlueScreenAlert,
            Pass,
        }

        private BlueScreenStatus status;
    }
}
