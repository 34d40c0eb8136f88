using PelviMex.AddOn;
using PelviMex.AddOns.Common;
using PelviMex.AddOns.Inc.Categories;
using PelviMex.Utilities;

namespace PelviMex.AddOns.Categories.Home
{
    /// <summary>
    /// The home page's updates tile: the parent of the items of the Updates category, whose status and summary it shows.
    /// </summary>
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<HomeCategoryType>))]
    public class UpdatesAddOn : SingletonParentActionItemBase
    {
        public UpdatesAddOn()
        {
            Priority = 7;
            Label = GetLocalizedString("settings.alerts.categories.updates");
            ChildrenViewCategoryId = GetViewCategoryId("Updates");
        }

        public override string IconPath
        {
            get { return @"inc\category_updates"; }
        }
    }
}
