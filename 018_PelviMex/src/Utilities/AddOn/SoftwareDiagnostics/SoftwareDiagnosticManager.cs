/*
 * Finds the add-on that provides ISoftwareDiagnosticManager, either at once through Get or later
 * through a callback passed to GetAsync.
 */
using PelviMex.AddOn;
using PelviMex.Utilities.Ui;
using System;

namespace PelviMex.Utilities.AddOn.SoftwareDiagnostics
{
	public class SoftwareDiagnosticManager
	{
		public const string Id = "PelviMex.Utilities.AddOn.SoftwareDiagnostics.SoftwareDiagnosticsManager";
        /// <summary>
        /// Static state shared by every user of this class, starting as NotStarted.
        /// </summary>
        public static SoftwareDiagnosticState SWDiagState = SoftwareDiagnosticState.NotStarted;
        public static ISoftwareDiagnosticManager Get
		{
			get
			{
				// Returns null while no add-on with this Id is loaded.
				var typeprovider = Core.Instance.AddOnLoader.GetLoadedAddOnById(new StringToIProcessUniqueIdentification(Id));
				if (typeprovider != null)
				{
					return typeprovider.ProvideType<ISoftwareDiagnosticManager>();
				}
				return null;
			}
		}

	    public static void GetAsync(Action<ISoftwareDiagnosticManager> onLoaded)
	    {
            if (onLoaded == null)
                return;

            // An application that is not authenticated is given null through the callback.
            if (!Core.Instance.Application.IsAuthenticated)
            {
                onLoaded(null);
                return;
            }

            // Passes this Id to the loader together with a callback that hands the add-on's
            // ISoftwareDiagnosticManager to onLoaded.
            Core.Instance.AddOnLoader.ExecuteOrSubscribeToAddition(new StringToIProcessUniqueIdentification(Id),
					addon => onLoaded(addon.ProvideType<ISoftwareDiagnosticManager>()));
	    }
	}
}
