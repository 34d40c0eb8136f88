/*
 * Holds the application's refresh progress as shared static state. The State setter is the only
 * place that changes it: it raises the change event on a real change and also the finished event
 * when the state reaches Finished. Updating is derived from State, and the last refresh date is
 * read from and written to the data store and formatted for display.
 */
using System;
using System.Globalization;

namespace PelviMex.Utilities.SystemInformation
{
    public static class AppRefreshManager
    {
        /// <summary>
        /// Both events start with an empty handler, so they can be raised without a null check when
        /// nobody has subscribed.
        /// </summary>
        public static event ExecuteOperationDelegate RefreshStateChanged = () => { };
        public static event ExecuteOperationDelegate RefreshFinished = () => { };

        private static UpdateState _updateState = UpdateState.Enumerating;
        public static UpdateState State
        {
            get { return _updateState; }
            set
            {
                // Setting the current value again is ignored, so neither event fires twice for one
                // state.
                if (_updateState == value)
                {
                    return;
                }
                _updateState = value;
                RefreshStateChanged();
                if (_updateState == UpdateState.Finished)
                {
                    RefreshFinished();
                }
            }
        }


        public static bool Updating
        {
            get { return State != UpdateState.Finished; }
        }

        public static string LastUpdatedString
        {
			get
			{
			    var lastRefreshDate = Core.Instance.DataStore.LastRefreshDate;

                string dtStr;
                // The min and max sentinel dates are shown as a short date of the matching UTC
                // bound; only a real date is converted to local time and formatted with the
                // current culture's general pattern.
                if (Numeric.DateTimeUtility.IsMinDateTime(lastRefreshDate))
                {
                    dtStr = Numeric.DateTimeUtility.GetMinUtcDateTime().ToString("d");
                }
                else if (Numeric.DateTimeUtility.IsMaxDateTime(lastRefreshDate))
                {
                    dtStr = Numeric.DateTimeUtility.GetMaxUtcDateTime().ToString("d");
                }
                else
                {
                    dtStr = lastRefreshDate.ToLocalTime().ToString("g", DateTimeFormatInfo.CurrentInfo);
                }

                return dtStr;
			}
        }

        public static DateTime LastUpdated
        {
            get { return Core.Instance.DataStore.LastRefreshDate; }
            set { Core.Instance.DataStore.LastRefreshDate = value; }
        }

        public enum UpdateState
        {
            Enumerating,
            CheckingForUpdates,
            DownloadingAddons,
            UpdatingWarranty,
            EnumeratingSoftwareDiagnostics,
            Finished,
            /// <summary>
            /// These aliases share Finished's value, so setting either of them also raises the
            /// finished event.
            /// </summary>
            RefreshUpdateComplete = Finished,
            COMPLETE = Finished
        }
    }
}
