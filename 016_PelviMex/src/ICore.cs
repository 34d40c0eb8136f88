/*
 * Central service hub that exposes the core subsystems as properties, so add-ons can reach
 * loaders, goals, categories, the data store, localization, the internet, the UI and logging
 * through one object. VersionMajor, VersionMinor and IsCompatiableWithVersion let callers check
 * the core version before they rely on members. Providers, PageRegistry and UIElementRegistry are
 * marked Obsolete, and the messages on the last two point to AddOnLoader methods. Only
 * ScriptLogAppender and NotificationLoader have setters, so they can be assigned after the hub
 * exists.
 */
using System;
using PelviMex.Actions;
using PelviMex.DataStore;
using PelviMex.Internet;
using PelviMex.Loader;
using PelviMex.SystemInformation;
using PelviMex.VersionInformation;
using PelviMex.View;
using PelviMex.Notifications;

namespace PelviMex
{
    public interface ICore
    {
        int VersionMajor { get; }
        int VersionMinor { get; }
        bool IsCompatiableWithVersion(int major, int minor);
        [Obsolete]IProviders Providers { get; }
        IAddOnLoader AddOnLoader { get; }
        IAssemblyAndAddonLoader AssemblyAndAddonLoader { get; }
        IGoals Goals { get; }
        ISystemInformation SystemInformation { get; }
        IDataStore DataStore { get; }
        ILocalization Localization { get; }
        IInternet Internet { get; }
        /// <summary>
        /// Logical and view categories use the same ICategories registry contract and differ only
        /// in element type.
        /// </summary>
        ICategories<ILogicalCategory> LogicalCategories { get; }
        ICategories<IViewCategory> ViewCategories { get; }
        IConfiguration Configuration { get; }
        IActionFactory ActionFactory { get; }
        IDataRedistributor DataRedistributor { get; }
        INavigationLinksRegistry NavigationLinksRegistry { get; }
        IUISynchronization UISynchronization { get; }
        [Obsolete("Use Core.Instance.AddOnLoader.GetLoadedAddOnById() and Core.Instance.AddOnLoader.ExecuteOrSubscribeToAddition()")]IPageRegistry PageRegistry { get; }
        [Obsolete("Use Core.Instance.AddOnLoader.GetLoadedAddOnById() and Core.Instance.AddOnLoader.ExecuteOrSubscribeToAddition()")] IUIElementRegistry UIElementRegistry { get; }
        IActionManager ActionManager { get; }
        IAddOnInformations AddOnInformations { get; }
        IUIFramework UIFramework { get; }
        /// <summary>
        /// Takes the requesting type, so each caller gets a logger tied to its own type.
        /// </summary>
        ILog GetLogger(Type type);
        IVersionInformation VersionInformation { get; }
        IApplication Application { get; }
        IActionRegistry ActionRegistry { get; }
        ICollectionNotifier TestFailureNotifier { get; }
        IScriptLogAppender ScriptLogAppender { get; set; }
        IStateManager StateManager { get; }
        ISoftwareTweakLoader SoftwareTweakLoader { get; }
        IUtilityProvider UtilityProvider { get; }
        Utility.ICacheArchiveAgent CacheArchiveAgent { get; }
        /// <summary>
        /// The dictionary reference cannot be replaced through this interface, but its entries can
        /// still be changed.
        /// </summary>
        System.Collections.Generic.Dictionary<string, bool> KillSwitches { get;}

        INotificationLoader NotificationLoader { get; set; }
    }
}
