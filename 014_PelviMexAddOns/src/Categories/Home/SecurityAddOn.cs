using PelviMex.AddOn;
using PelviMex.AddOns.Common;
using PelviMex.AddOns.Inc.Categories;
using PelviMex.Utilities;

namespace PelviMex.AddOns.Categories.Home
{
    /// <summary>
    /// The home page's security tile: the parent of the items of the Security category, whose status and summary it shows.
    /// </summary>
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<HomeCategoryType>))]
    public class SecurityAddOn : SingletonParentActionItemBase
    {
        public SecurityAddOn()
        {
            Priority = 1;
            Label = GetLocalizedString("settings.alerts.categories.security");
            ChildrenViewCategoryId = GetViewCategoryId("Security");
        }

        public override string IconPath
        {
            get { return @"inc\category_security"; }
        }
    }
}
