/*
 * Defines the view categories as pairs of classes. The first class of each pair supplies a
 * localized label and a single logical-category type, built by closing the generic
 * LogicalCategory<> over one of the Categories.*CategoryType types. The second class is an empty
 * subclass of ViewCategory<> over the first, marked with ViewCategoryAttribute. Both interfaces
 * are implemented explicitly, so their members are reachable only through an ILabeled or
 * IViewLogicalCategories reference. Nine pairs follow the same shape, so a new category means
 * copying one pair and changing its type argument and its localization key.
 */
using PelviMex.GAPI;
using PelviMex.Utilities;
using System;
using System.Collections;
using System.Collections.Generic;

namespace PelviMex.AddOns.Inc
{
    public class Home : IViewLogicalCategories, ILabeled
    {
        /// <summary>
        /// Holds the type object rather than an instance, which is why the interface property is
        /// named for ids, types or instances. The readonly field is created once per object, and
        /// the same array instance is returned on every read.
        /// </summary>
        private readonly Type[] logicalCategoriesTypes = { typeof(LogicalCategory<Categories.HomeCategoryType>)};
        /// <summary>
        /// Looks the key up on each read instead of caching it, so the text follows whatever
        /// Localization returns at that moment. This depends on Core.Instance being set up before
        /// the getter is first called.
        /// </summary>
        string ILabeled.Label
        {
            get
            {
                return Core.Instance.Localization.GetString("settings.alerts.categories.hardware");
            }
        }
        /// <summary>
        /// Returns a non-generic IEnumerable as the interface requires; the one-element Type array
        /// satisfies it directly.
        /// </summary>
        IEnumerable IViewLogicalCategories.LogicalCategoryIdsTypesOrInstances
        {
            get
            {
                return logicalCategoriesTypes;
            }
        }
    }

    /// <summary>
    /// Carries the attribute and the generic binding to Home; it adds no members, so all behaviour
    /// comes from ViewCategory&lt;Home&gt;.
    /// </summary>
    [ViewCategoryAttribute]
    public class HomeViewCategory : ViewCategory<Home>
    {
    }

    /// <summary>
    /// Same shape as Home, bound to Categories.SecurityCategoryType and the security label key.
    /// </summary>
    public class Security : IViewLogicalCategories, ILabeled
    {
        private readonly Type[] logicalCategoriesTypes = { typeof(LogicalCategory<Categories.SecurityCategoryType>) };
        string ILabeled.Label
        {
            get
            {
                return Core.Instance.Localization.GetString("settings.alerts.categories.security");
            }
        }
        IEnumerable IViewLogicalCategories.LogicalCategoryIdsTypesOrInstances
        {
            get
            {
                return logicalCategoriesTypes;
            }
        }
    }

    [ViewCategoryAttribute]
    public class SecurityViewCategory : ViewCategory<Security>
    {
    }

    /// <summary>
    /// Binds Categories.BackupCategoryType with the backup label key.
    /// </summary>
    public class Backup : IViewLogicalCategories, ILabeled
    {
        private readonly Type[] logicalCategoriesTypes = { typeof(LogicalCategory<Categories.BackupCategoryType>) };
        string ILabeled.Label
        {
            get
            {
                return Core.Instance.Localization.GetString("settings.alerts.categories.backup");
            }
        }
        IEnumerable IViewLogicalCategories.LogicalCategoryIdsTypesOrInstances
        {
            get
            {
                return logicalCategoriesTypes;
            }
        }
    }

    [ViewCategoryAttribute]
    public class BackupViewCategory : ViewCategory<Backup>
    {
    }

    /// <summary>
    /// Binds Categories.NetworkCategoryType with the network label key.
    /// </summary>
    public class Network : IViewLogicalCategories, ILabeled
    {
        private readonly Type[] logicalCategoriesTypes = { typeof(LogicalCategory<Categories.NetworkCategoryType>) };
        string ILabeled.Label
        {
            get
            {
                return Core.Instance.Localization.GetString("settings.alerts.categories.network");
            }
        }
        IEnumerable IViewLogicalCategories.LogicalCategoryIdsTypesOrInstances
        {
            get
            {
                return logicalCategoriesTypes;
            }
        }
    }

    [ViewCategoryAttribute]
    public class NetworkViewCategory : ViewCategory<Network>
    {
    }

    /// <summary>
    /// Binds Categories.HardwareCategoryType with the hardware label key.
    /// </summary>
    public class Hardware : IViewLogicalCategories, ILabeled
    {
        private readonly Type[] logicalCategoriesTypes = { typeof(LogicalCategory<Categories.HardwareCategoryType>) };
        string ILabeled.Label
        {
            get
            {
                return Core.Instance.Localization.GetString("settings.alerts.categories.hardware");
            }
        }
        IEnumerable IViewLogicalCategories.LogicalCategoryIdsTypesOrInstances
        {
            get
            {
                return logicalCategoriesTypes;
            }
        }
    }

    [ViewCategoryAttribute]
    public class HardwareViewCategory : ViewCategory<Hardware>
    {
    }

    /// <summary>
    /// Binds Categories.PerformanceCategoryType with the performance label key.
    /// </summary>
    public class Performance : IViewLogicalCategories, ILabeled
    {
        private readonly Type[] logicalCategoriesTypes = { typeof(LogicalCategory<Categories.PerformanceCategoryType>) };
        string ILabeled.Label
        {
            get
            {
                return Core.Instance.Localization.GetString("settings.alerts.categories.performance");
            }
        }
        IEnumerable IViewLogicalCategories.LogicalCategoryIdsTypesOrInstances
        {
            get
            {
                return logicalCategoriesTypes;
            }
        }
    }

    [ViewCategoryAttribute]
    public class PerformanceViewCategory : ViewCategory<Performance>
    {
    }

    public class Storage : IViewLogicalCategories, ILabeled
    {
        private readonly Type[] logicalCategoriesTypes = { typeof(LogicalCategory<Categories.StorageCategoryType>) };
        string ILabeled.Label
        {
            get
            {
                return Core.Instance.Localization.GetString("settings.alerts.categories.storage");
            }
        }
        IEnumerable IViewLogicalCategories.LogicalCategoryIdsTypesOrInstances
        {
            get
            {
                return logicalCategoriesTypes;
            }
        }
    }

    [ViewCategoryAttribute]
    public class StorageViewCategory : ViewCategory<Storage>
    {
    }

    public class Updates : IViewLogicalCategories, ILabeled
    {
        private readonly Type[] logicalCategoriesTypes = { typeof(LogicalCategory<Categories.UpdatesCategoryType>) };
        string ILabeled.Label
        {
            get
            {
                return Core.Instance.Localization.GetString("settings.alerts.categories.updates");
            }
        }
        IEnumerable IViewLogicalCategories.LogicalCategoryIdsTypesOrInstances
        {
            get
            {
                return logicalCategoriesTypes;
            }
        }
    }

    [ViewCategoryAttribute]
    public class UpdatesViewCategory : ViewCategory<Updates>
    {
    }

    /// <summary>
    /// Last pair, binding Categories.MessagesCategoryType with the messages label key.
    /// </summary>
    public class Messages : IViewLogicalCategories, ILabeled
    {
        private readonly Type[] logicalCategoriesTypes = { typeof(LogicalCategory<Categories.MessagesCategoryType>) };
        string ILabeled.Label
        {
            get
            {
                return Core.Instance.Localization.GetString("settings.alerts.categories.messages");
            }
        }
        IEnumerable IViewLogicalCategories.LogicalCategoryIdsTypesOrInstances
        {
            get
            {
                return logicalCategoriesTypes;
            }
        }
    }

    [ViewCategoryAttribute]
    public class MessagesViewCategory : ViewCategory<Messages>
    {
    }

}
