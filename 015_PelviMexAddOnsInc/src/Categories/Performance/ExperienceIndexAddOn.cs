/*
 * Shows the Windows Experience Index scores on Vista, 7 and 8 and lets the user re-run the
 * assessment. Scores come from the WinSAT properties of the OperatingSystem capability and are
 * re-read each time the mini summary or information table is built. The re-run link opens the
 * control panel and starts a background thread that requests device refreshes every 20 seconds for
 * up to 600 seconds. That countdown is shared between the UI side and the thread. It is cut to
 * zero when a re-read finds changed values or when the item is disposed. The item never raises a
 * warning.
 */
#region Using Directives

using System.Collections.Generic;
using System.Threading;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Categories.Home;
using PelviMex.AddOns.Inc.Common;
using PelviMex.AddOns.Inc.Common.UIElements;
using PelviMex.SystemInformation;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Text;

#endregion

namespace PelviMex.AddOns.Inc.Categories.Performance
{
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<PerformanceCategoryType>))]
    [Dependencies(typeof(SystemInformationGathered))]
    public class ExperienceIndexAddOn : SingletonMiniActionItemBase
    {
        #region Constants and Fields

        /// <summary>
        /// Capability and property names are used both to read the scores and to subscribe to their
        /// updates.
        /// </summary>
        private static string Capability = "OperatingSystem";
        private static readonly string[] Properties = { "WinSAT_BaseScore", "WinSAT_CPU", "WinSAT_Memory", "WinSAT_Graphics", "WinSAT_3DGraphics", "WinSAT_PrimaryHardDisk", "WinSAT_DateTime" };
        /// <summary>
        /// Stays NotEnumerated until ValidateContent runs, and GetMiniSummary returns an empty
        /// string until then.
        /// </summary>
        private ExperienceIndexStatus status = ExperienceIndexStatus.NotEnumerated;

        // These are stamped from the device updates
        private string OverallIndex = "";
        private string ProcessorIndex = "";
        private string MemoryIndex = "";
        private string GraphicsIndex = "";
        private string GameGraphicsIndex = "";
        private string PrimaryHDDIndex = "";
        private string LastUpdate = "";

        // We want to track what the values were after an update.
        private string PreviousOverallIndex = "";
        private string PreviousProcessorIndex = "";
        private string PreviousMemoryIndex = "";
        private string PreviousGraphicsIndex = "";
        private string PreviousGameGrapchicsIndex = "";
        private string PreviousPrimaryHDDIndex = "";
        private string PreviousLastUpdate = "";

        /// <summary>
        /// The background thread that issues refresh requests; StartRefreshingExperienceIndex
        /// reuses it while it is alive.
        /// </summary>
        private Thread refreshThread;
        /// <summary>
        /// Seconds left before the refresh loop stops. It is set to 600 on start, lowered by the
        /// thread each second, and set to zero by SetExperienceIndexValues or Dispose.
        /// </summary>
        private int secondsLeftInCheckingThread;

        // This determines the time we wait between updates.
        private const int secondsBetweenRefreshes = 20;

        /// <summary>
        /// Seconds since the last refresh request. It is not reset when a new run starts, so the
        /// first request of a later run can come sooner than 20 seconds.
        /// </summary>
        private int secondsWithoutARefresh;

        // This determines the time we wait for changes after explicitly refreshing.
        private const int timeRefreshingAfterRecheckRequest = 600;

        #endregion

        #region Constructors and Destructors

        public ExperienceIndexAddOn()
        {
            Target = MissingInterfaceHandler2.Get<IProcessUniqueIdentification>(typeof(PerformanceAddOn));
            Priority = 600;
        }

        #endregion

        #region Enums

        private enum ExperienceIndexStatus
        {
            NotEnumerated,
            Pass
        }

        #endregion

        #region Override Methods

        protected override void RegisterForUpdates(ExecuteOperationDelegate redrawTemplateDelegate)
        {
            // The type name is the subscription key and must match the one Dispose unregisters.
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties(Capability, Properties, redrawTemplateDelegate, GetType().ToString());
        }

        public override void Dispose()
        {
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates(Capability, GetType().ToString());
            // Zeroing the countdown lets a running refresh thread leave its loop after its current
            // one-second sleep.
            secondsLeftInCheckingThread = 0;
            base.Dispose();
        }

        protected override void ValidateContent()
        {
            // No checks are made here, so once validated the content is always Pass.
            status = ExperienceIndexStatus.Pass;
            IsContentReady = true;
        }

        protected override string GetMiniSummary()
        {
            if (!IsWindowsExperienceIndexSupported())
                return "";

            switch (status)
            {
                case ExperienceIndexStatus.Pass:
                    // Scores are re-read on every summary build, which also updates the change
                    // tracking used to stop the refresh thread.
                    GatherExperienceIndexInfo();
                    return GetLocalizedString("WindowsExperienceIndex") + ": " + GetIndexOrUnrated(OverallIndex);
                default:
                    return "";
            }
        }

        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
            // Now because there's no baseline and no ignored, always set at pass (g)
            return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Pass, "NoStatus");
        }

        protected override void SetTemplateDataForAttention(ActionItemStatus proposedStatus, ViewTemplateData templateData)
        {
            // Nothing is added because GetProposedStatus only ever returns Pass.
            return;
        }

        private static bool IsWindowsExperienceIndexSupported()
        {
            // Only Vista, 7 and 8 are handled; on other versions both the summary and the table
            // are empty.
            return Core.Instance.SystemInformation.OS.IsWindowsVista ||
                   Core.Instance.SystemInformation.OS.IsWindows7 ||
                   Core.Instance.SystemInformation.OS.IsWindows8;
        }

        protected override void SetTemplateDataForInformation(ActionItemStatus propopsedStatus, ViewTemplateData templateData)
        {
            if (!IsWindowsExperienceIndexSupported())
                return;
            // These are general facts about the experience index
            GatherExperienceIndexInfo();
            // Seven label and value rows; only the first has a third cell, the re-run link wired
            // to LaunchRefreshExperienceIndexInfo.
            var rows = new List<IUIElement[]>
            {
                new[]
                {
                    new SimpleParagraph(GetLocalizedString("WindowsExperienceIndex"), FontStyle.Bold),
                    new SimpleParagraph(GetIndexOrUnrated(OverallIndex)),
                    new SimpleParagraph(GetLocalizedString("WindowsExperience.re-run-assessment"),
                        new LaunchRefreshExperienceIndexInfo(this), "Run_WindowsExperienceIndexAssessment")
                },
                new[]
                {
                    new SimpleParagraph(GetLocalizedString("WindowsExperience.processor"), FontStyle.Bold),
                    new SimpleParagraph(GetIndexOrUnrated(ProcessorIndex))
                },
                new[]
                {
                    new SimpleParagraph(GetLocalizedString("WindowsExperience.memory"), FontStyle.Bold),
                    new SimpleParagraph(GetIndexOrUnrated(MemoryIndex))
                },
                new[]
                {
                    new SimpleParagraph(GetLocalizedString("WindowsExperience.graphics"), FontStyle.Bold),
                    new SimpleParagraph(GetIndexOrUnrated(GraphicsIndex))
                },
                new[]
                {
                    new SimpleParagraph(GetLocalizedString("WindowsExperience.gaming-graphics"), FontStyle.Bold),
                    new SimpleParagraph(GetIndexOrUnrated(GameGraphicsIndex))
                },
                new[]
                {
                    new SimpleParagraph(GetLocalizedString("WindowsExperience.primary-hard-disk"), FontStyle.Bold),
                    new SimpleParagraph(GetIndexOrUnrated(PrimaryHDDIndex))
                },
                new[]
                {
                    new SimpleParagraph(GetLocalizedString("WindowsExperience.last-update"), FontStyle.Bold),
                    new SimpleParagraph(GetIndexOrUnrated(LastUpdate))
                }
            };
            templateData.AddElement(new UIElementTable
            {
                Margin = new Margin(10),
                Rows = rows
            });
        }

        private string GetIndexOrUnrated(string value)
        {
            // Empty or missing values show the unrated label, and this applies to the last-update
            // row as well.
            if (string.IsNullOrEmpty(value))
                return GetLocalizedString("LocalizedString.WindowsExperience.unrated");
            return value;
        }

        #endregion

        #region Command Methods

        /// <summary>
        /// Compares each current value with the copy saved by the previous call, then saves the
        /// current values, so a change is reported only once. Two calls after a new score return
        /// true and then false. The saved copies start empty, so the first read of any non-empty
        /// value counts as a change.
        /// </summary>
        private bool ValuesChangedAfterUpdate()
        {
            bool valuesChanged = false;
            if (OverallIndex != PreviousOverallIndex)
            {
                valuesChanged = true;
            }
            if (ProcessorIndex != PreviousProcessorIndex)
            {
                valuesChanged = true;
            }
            if (MemoryIndex != PreviousMemoryIndex)
            {
                valuesChanged = true;
            }
            if (GraphicsIndex != PreviousGraphicsIndex)
            {
                valuesChanged = true;
            }
            if (GameGraphicsIndex != PreviousGameGrapchicsIndex)
            {
                valuesChanged = true;
            }
            if (PrimaryHDDIndex != PreviousPrimaryHDDIndex)
            {
                valuesChanged = true;
            }
            if (LastUpdate != PreviousLastUpdate)
            {
                valuesChanged = true;
            }
            PreviousOverallIndex = OverallIndex;
            PreviousProcessorIndex = ProcessorIndex;
            PreviousMemoryIndex = MemoryIndex;
            PreviousGraphicsIndex = GraphicsIndex;
            PreviousGameGrapchicsIndex = GameGraphicsIndex;
            PreviousPrimaryHDDIndex = PrimaryHDDIndex;
            PreviousLastUpdate = LastUpdate;

            return valuesChanged;
        }

        private void GatherExperienceIndexInfo()
        {
            DeviceAccumulatorCallback setExperienceIndexValues = SetExperienceIndexValues;
            // SetExperienceIndexValues is called back for the OperatingSystem entries reported
            // here.
            Core.Instance.SystemInformation.Devices.Accumulate(Capability, EmptyProperties, setExperienceIndexValues, Properties);
        }

        private void SetExperienceIndexValues(IProperties properties)
        {
            // Get the WinSAT (Windows System Assessment Tool) values
            if (properties.ContainsProperty("WinSAT_BaseScore"))
            {
                // Each field is overwritten only when its property is present, so a missing
                // property keeps the last known value.
                OverallIndex = properties.GetStringValue("WinSAT_BaseScore");
            }

            if (properties.ContainsProperty("WinSAT_CPU"))
            {
                ProcessorIndex = properties.GetStringValue("WinSAT_CPU");
            }
            if (properties.ContainsProperty("WinSAT_Memory"))
            {
                MemoryIndex = properties.GetStringValue("WinSAT_Memory");
            }
            if (properties.ContainsProperty("WinSAT_Graphics"))
            {
                GraphicsIndex = properties.GetStringValue("WinSAT_Graphics");
            }
            if (properties.ContainsProperty("WinSAT_3DGraphics"))
            {
                GameGraphicsIndex = properties.GetStringValue("WinSAT_3DGraphics");
            }
            if (properties.ContainsProperty("WinSAT_PrimaryHardDisk"))
            {
                PrimaryHDDIndex = properties.GetStringValue("WinSAT_PrimaryHardDisk");
            }
            if (properties.ContainsProperty("WinSAT_DateTime"))
            {
                LastUpdate = properties.GetStringValue("WinSAT_DateTime");
            }
            // If the values change, we can cancel out the check thread.
            if (ValuesChangedAfterUpdate())
            {
                // Zeroing the countdown makes RefreshThread stop at its next loop check.
                secondsLeftInCheckingThread = 0;
            }
        }

        private void RefreshThread()
        {
            // Now check every second for a new value
            int timeToWait = 1;
            // A run takes about 600 one-second steps; with 20 seconds between requests that is up
            // to 30 refresh requests, unless the countdown is cut early.
            while (secondsLeftInCheckingThread > 0)
            {
                Thread.Sleep(1000 * timeToWait);
                secondsLeftInCheckingThread -= timeToWait;
                secondsWithoutARefresh += timeToWait;
                if (secondsWithoutARefresh >= secondsBetweenRefreshes)
                {
                    // Request a refresh.
                    Core.Instance.SystemInformation.RequestRefreshOfDevices(Capability);
                    secondsWithoutARefresh = 0;
                }
            }
        }

        internal void StartRefreshingExperienceIndex()
        {
            // The countdown is reset before the alive check, so a second click while the thread
            // runs extends the current run to 600 seconds instead of starting another thread.
            secondsLeftInCheckingThread = timeRefreshingAfterRecheckRequest;
            //check to see if the thread has been created.  if so, don't create another.
            if (null != refreshThread && true == refreshThread.IsAlive)
            {
                return;
            }
            refreshThread = new Thread(RefreshThread);
            // A background thread does not keep the process running on exit.
            refreshThread.IsBackground = true;
            refreshThread.Start();
        }

        #endregion

        #region  Nested type: LaunchRefreshExperienceIndexInfo

        private class LaunchRefreshExperienceIndexInfo : IAction
        {
            private readonly ExperienceIndexAddOn experienceIndexAddOn;

            public LaunchRefreshExperienceIndexInfo(ExperienceIndexAddOn experienceIndexAddOn)
            {
                this.experienceIndexAddOn = experienceIndexAddOn;
            }

            public void Execute()
            {
                // Opens the Experience Index control panel first, then starts polling for changed
                // scores.
                Core.Instance.ActionManager.Execute(Core.Instance.ActionFactory.CreateWindowsExperienceControlPanel());
                experienceIndexAddOn.StartRefreshingExperienceIndex();
            }

            public string HeaderString => string.Empty;

            /// <summary>
            /// The action can always run, and its HeaderString is empty.
            /// </summary>
            public bool CanExecute()
            {
                return true;
            }
        }

        #endregion
    }
}
