using PelviMex.AddOn;
using PelviMex.AddOns.Common;
using PelviMex.AddOns.Inc.Categories;
using PelviMex.Utilities;

namespace PelviMex.AddOns.Categories.Home
{
    /// <summary>
    /// The home page's hardware tile: the parent of the items of the Hardware category, whose status and summary it shows.
    /// </summary>
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<HomeCategoryType>))]
    public class HardwareAddOn : SingletonParentActionItemBase
    {
        public HardwareAddOn()
        {
            Priority = 4;
            Label = GetLocalizedString("settings.alerts.categories.hardware");
            ChildrenViewCategoryId = GetViewCategoryId("Hardware");
        }

        public override string IconPath
        {
            get { return @"inc\category_hardware"; }
        }
    }
}
