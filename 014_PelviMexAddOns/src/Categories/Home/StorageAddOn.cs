using PelviMex.AddOn;
using PelviMex.AddOns.Common;
using PelviMex.AddOns.Inc.Categories;
using PelviMex.Utilities;

namespace PelviMex.AddOns.Categories.Home
{
    /// <summary>
    /// The home page's storage tile: the parent of the items of the Storage category, whose status and summary it shows.
    /// </summary>
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<HomeCategoryType>))]
    public class StorageAddOn : SingletonParentActionItemBase
    {
        public StorageAddOn()
        {
            Priority = 2;
            Label = GetLocalizedString("settings.alerts.categories.storage");
            ChildrenViewCategoryId = GetViewCategoryId("Storage");
        }

        public override string IconPath
        {
            get { return @"inc\category_storage"; }
        }
    }
}
