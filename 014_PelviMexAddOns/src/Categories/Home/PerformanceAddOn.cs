using PelviMex.AddOn;
using PelviMex.AddOns.Common;
using PelviMex.AddOns.Inc.Categories;
using PelviMex.Utilities;

namespace PelviMex.AddOns.Categories.Home
{
    /// <summary>
    /// The home page's performance tile: the parent of the items of the Performance category, whose status and summary it shows.
    /// </summary>
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<HomeCategoryType>))]
    public class PerformanceAddOn : SingletonParentActionItemBase
    {
        public PerformanceAddOn()
        {
            Priority = 3;
            Label = GetLocalizedString("settings.alerts.categories.performance");
            ChildrenViewCategoryId = GetViewCategoryId("Performance");
        }

        public override string IconPath
        {
            get { return @"inc\category_performance"; }
        }
    }
}
