using PelviMex.DataStore;
using PelviMex.Internet;
using PelviMex.Loader;
using PelviMex.SystemInformation;
using PelviMex.Utilities;
using PelviMex.View;

namespace PelviMex.AddOns.Tests.Shared
{
    /// <summary>
    /// The core as the program sets it up for the add-ons, over the given fakes: the loader reads AddOns/ beside the
    /// tests, the system information is gathered, and the add-ons are loading.
    /// </summary>
    internal static class AddOnsCore
    {
        public static AddOnLoader Start(ILog log, ISystemInformation systemInformation, ILocalization localization, IConfiguration configuration,
            IDataStore dataStore, IInternet internet, IUISynchronization uiSynchronization = null)
        {
            var loader = new AddOnLoader(System.AppDomain.CurrentDomain.BaseDirectory);
            Core.Instance = new CoreImplementation(type => log)
            {
                SystemInformation = systemInformation,
                Localization = localization,
                Configuration = configuration,
                DataStore = dataStore,
                Internet = internet,
                UISynchronization = uiSynchronization,
                AddOnLoader = loader,
                AssemblyAndAddonLoader = loader,
                Goals = new GoalRegistry(),
                ViewCategories = new Categories<IViewCategory>(),
                LogicalCategories = new Categories<ILogicalCategory>(loader.LoadLogicalCategory)
            };
            SystemInformationGathered.Instance.OnComplete();
            loader.BeginLoadingMetadataFromAssemblies();
            loader.BeginLoadingAddOns();
            return loader;
        }
    }
}
