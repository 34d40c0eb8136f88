/*
 * Declares the support view category, whose localized label and single logical category are
 * exposed through a subclass marked ViewCategory.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.Utilities;

namespace PelviMex.AddOns.Jaldalix
{
    public class Support : IViewLogicalCategories, ILabeled
    {
        string ILabeled.Label
        {
            get
            {
                // Same key as CriticalAlert, NonCriticalAlert and Value, so the four headings
                // cannot differ while this key is shared.
                return Core.Instance.Localization.GetString("homepage.category1");
            }
        }

        System.Collections.IEnumerable IViewLogicalCategories.LogicalCategoryIdsTypesOrInstances
        {
            get
            {
                return logicalCategoriesTypes;
            }
        }

        /// <summary>
        /// Single entry: SupportCategoryType is the only logical category this view lists.
        /// </summary>
        private readonly Type[] logicalCategoriesTypes = 
        {
            typeof(LogicalCategory<PelviMex.AddOns.Categories.SupportCategoryType>)
        };
    }

    [ViewCategory]
    public class SupportCategory : ViewCategory<Support> { }
}
