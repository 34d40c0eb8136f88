using PelviMex.AddOn;
using PelviMex.AddOns.Common;
using PelviMex.AddOns.Inc.Categories;
using PelviMex.Utilities;

namespace PelviMex.AddOns.Categories.Home
{
    /// <summary>
    /// The home page's network tile: the parent of the items of the Network category, whose status and summary it shows.
    /// </summary>
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<HomeCategoryType>))]
    public class NetworkAddOn : SingletonParentActionItemBase
    {
        public NetworkAddOn()
        {
            Priority = 5;
            Label = GetLocalizedString("settings.alerts.categories.network");
            ChildrenViewCategoryId = GetViewCategoryId("Network");
        }

        public override string IconPath
        {
            get { return @"inc\category_network"; }
        }
    }
}
