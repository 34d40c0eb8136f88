using PelviMex.AddOn;
using PelviMex.AddOns.Common;
using PelviMex.AddOns.Inc.Categories;
using PelviMex.Utilities;

namespace PelviMex.AddOns.Categories.Home
{
    /// <summary>
    /// The home page's backup tile: the parent of the items of the Backup category, whose status and summary it shows.
    /// </summary>
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<HomeCategoryType>))]
    public class BackupAddOn : SingletonParentActionItemBase
    {
        public BackupAddOn()
        {
            Priority = 6;
            Label = GetLocalizedString("settings.alerts.categories.backup");
            ChildrenViewCategoryId = GetViewCategoryId("Backup");
        }

        public override string IconPath
        {
            get { return @"inc\category_backup"; }
        }
    }
}
