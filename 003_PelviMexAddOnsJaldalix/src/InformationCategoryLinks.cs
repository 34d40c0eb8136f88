/*
 * Pairs a localized news-and-information label with the information logical category, and a
 * subclass marked ViewCategory carries that pairing as a view category.
 */
using System;
using System.Collections.Generic;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.Utilities;

namespace PelviMex.AddOns.Jaldalix
{
    public class NewsAndInformation : IViewLogicalCategories, ILabeled
    {
        string ILabeled.Label
        {
            get
            {
                // Fetched through Core.Instance on every read, so the label reflects whatever the
                // localization returns at that time.
                return Core.Instance.Localization.GetString("Homebutton.newsinformation.title");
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
        /// One type entry, naming InformationCategoryType rather than a type with news in its name.
        /// </summary>
        private readonly Type[] logicalCategoriesTypes = 
        {
            typeof(LogicalCategory<PelviMex.AddOns.Categories.InformationCategoryType>)
        };
    }

    [ViewCategory]
    public class NewsAndInformationViewCategory : ViewCategory<NewsAndInformation> { }
}
