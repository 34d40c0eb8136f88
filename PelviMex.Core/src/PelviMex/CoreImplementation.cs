/*
 * Holds the framework's services as settable properties and reports core version 1.13. Loggers
 * come from the delegate given to the constructor. Only KillSwitches, created empty, and
 * TestFailureNotifier, defaulted to an XmlCollectionNotifier, have values before the host program
 * assigns them.
 */
using System;
using System.Collections.Generic;
using PelviMex.Actions;
using PelviMex.DataStore;
using PelviMex.Internet;
using PelviMex.Loader;
using PelviMex.Notifications;
using PelviMex.SystemInformation;
using PelviMex.Utility;
using PelviMex.VersionInformation;
using PelviMex.View;

namespace PelviMex
{
    /// <summary>
    /// The framework's services as the hosting program hands them in; the program sets it as Core.Instance at start.
    /// A service the program has not handed in reads as null.
    /// </summary>
    public class CoreImplementation : ICore
    {
        /// <summary>
        /// As consts, Major and Minor are compiled into any assembly that reads them directly,
        /// whereas VersionMajor and VersionMinor are read from this core at run time.
        /// </summary>
        public const int Major = 1;
        public const int Minor = 13;

        private readonly Func<Type, ILog> _getLogger;

        public CoreImplementation(Func<Type, ILog> getLogger)
        {
            _getLogger = getLogger;
            KillSwitches = new Dictionary<string, bool>();
        }

        public int VersionMajor { get { return Major; } }
        public int VersionMinor { get { return Minor; } }

        /// <summary>An add-on built against major.minor runs on this core when the major matches and the minor is not newer.</summary>
        public bool IsCompatiableWithVersion(int major, int minor)
        {
            // On this core 1.13, an add-on built for 1.12 or 1.13 is accepted, while 1.14 and 2.0
            // are refused.
            return major == Major && minor <= Minor;
        }

        public ILog GetLogger(Type type)
        {
            // Returns whatever the constructor's delegate gives for the type; nothing is cached
            // here.
            return _getLogger(type);
        }

        [Obsolete] public IProviders Providers { get; set; }
        public IAddOnLoader AddOnLoader { get; set; }
        public IAssemblyAndAddonLoader AssemblyAndAddonLoader { get; set; }
        public IGoals Goals { get; set; }
        public ISystemInformation SystemInformation { get; set; }
        public IDataStore DataStore { get; set; }
        public ILocalization Localization { get; set; }
        public IInternet Internet { get; set; }
        public ICategories<ILogicalCategory> LogicalCategories { get; set; }
        public ICategories<IViewCategory> ViewCategories { get; set; }
        public IConfiguration Configuration { get; set; }
        public IActionFactory ActionFactory { get; set; }
        public IDataRedistributor DataRedistributor { get; set; }
        public INavigationLinksRegistry NavigationLinksRegistry { get; set; }
        public IUISynchronization UISynchronization { get; set; }
        [Obsolete] public IPageRegistry PageRegistry { get; set; }
        [Obsolete] public IUIElementRegistry UIElementRegistry { get; set; }
        public IActionManager ActionManager { get; set; }
        public IAddOnInformations AddOnInformations { get; set; }
        public IUIFramework UIFramework { get; set; }
        public IVersionInformation VersionInformation { get; set; }
        public IApplication Application { get; set; }
        public IActionRegistry ActionRegistry { get; set; }
        /// <summary>
        /// The only service with a default value, so it can be used even when the program never
        /// assigns one.
        /// </summary>
        public ICollectionNotifier TestFailureNotifier { get; set; } = new PelviMex.Data.XmlCollectionNotifier();
        public IScriptLogAppender ScriptLogAppender { get; set; }
        public IStateManager StateManager { get; set; }
        public ISoftwareTweakLoader SoftwareTweakLoader { get; set; }
        public IUtilityProvider UtilityProvider { get; set; }
        public ICacheArchiveAgent CacheArchiveAgent { get; set; }
        /// <summary>
        /// Only the reference is fixed; any holder of the dictionary can add or change switches.
        /// </summary>
        public Dictionary<string, bool> KillSwitches { get; private set; }
        public INotificationLoader NotificationLoader { get; set; }
    }
}
