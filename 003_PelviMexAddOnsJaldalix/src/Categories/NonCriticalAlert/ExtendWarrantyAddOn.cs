/*
 * Shows a non-critical warranty-extension panel with one button that opens a web page. SetHost
 * hides the panel unless the configured customer and variant match and the registry warranty end
 * date is 31 to 90 days from today. Configuration.ForceShow skips these checks.
 * ExpiringWarrantyCricialAlertAddOn reads the same registry value but covers 0 to 30 days, so only
 * one of the two passes its date check on a given day.
 */
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.Utilities;
using System;
using Microsoft.Win32;
using PelviMex.Utilities.Numeric;

namespace PelviMex.AddOns.Jaldalix.Categories.NonCriticalAlert
{
    /// <summary>
    /// This add-on provides a link to extend the warranty.
    /// </summary>
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<NonCriticalAlertCategoryType>))]
    public class ExtendWarrantyAddOn : SingletonPanelBase
    {
		public ExtendWarrantyAddOn()
        {
            Priority = 9.9963612268365822;
            OmitFromLayout = false;
            Label = GetLocalizedString("homepage.panel.ExtendWarranty.title");
			Body = GetLocalizedString("homepage.panel.ExtendWarranty.body");
            BackgroundImage = "warranty_extension";
            // The first argument is the English string used for tracking and the second is the
            // localized caption.
            AddButton(GetFormatedEnglishString("homepage.panel.ExtendWarranty.button.text"), GetLocalizedString("homepage.panel.ExtendWarranty.button.text"), () => Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://3b9a1024-66a4-431b-aba7-8d8d23bcf6aa"));
		}

        public override bool SetHost(IHost host)
        {
			if(!Configuration.ForceShow)
			{
				if(!((Core.Instance.Configuration.Customer == "evritra") && (Core.Instance.Configuration.Variant == "idea")))
				{
					return(false);
				}


                // This runs only after the customer and variant check has passed.
                if (!IsWarrantyAboutToExpireInNinetyDays())
                    return false;
			}

            return base.SetHost(host);
        }

        private bool IsWarrantyAboutToExpireInNinetyDays()
        {
            string warrantyEndDateString = Convert.ToString(Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\PelviMex\PelviMex for Windows", "warranty_end_date", ""));
            DateTime warrantyEndDate;
            // An empty, unparsable, MinValue or past date returns false.
            if (!string.IsNullOrEmpty(warrantyEndDateString) && DateTimeParser.TryParseDateWithUSCulture(warrantyEndDateString, out warrantyEndDate) && warrantyEndDate != DateTime.MinValue && warrantyEndDate >= DateTime.Today)
            {
                int daysRemaining = warrantyEndDate.Subtract(DateTime.Today).Days;
                // With an end date 60 days after today the result is true; with 30 the result is
                // false, because 30 belongs to the critical alert.
                return daysRemaining <= 90 && daysRemaining > 30;
            }
            else
                return false;
        }
    }
}
