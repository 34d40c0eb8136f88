/*
 * Decides whether to show the critical alert that sends the user to a warranty web page. The
 * constructor fixes the panel's text, tracking label and link action. SetHost then lets the panel
 * be hosted only when the configured customer and variant match and the warranty end date stored
 * in the registry is between today and 30 days ahead. Configuration.ForceShow skips all of these
 * checks.
 */
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.Utilities;
using PelviMex.Utilities.Numeric;
using Microsoft.Win32;
using System;

namespace PelviMex.AddOns.Jaldalix.Categories.CriticalAlert
{
    /// <summary>
    /// This add-on provides the expiring warranty critical alert.
    /// </summary>
    [LogicalCategories(typeof(LogicalCategory<CriticalAlertCategoryType>))]
    [Singleton]
    public class ExpiringWarrantyCricialAlertAddOn : SingletonCriticalPanelBase
    {
        /// <summary>
        /// Set once at construction; SingletonCriticalPanelBase.AddBodyToContainer later reads
        /// Label, Body, LinkText, LinkTrackInfo and LinkAction to build the view.
        /// </summary>
        public ExpiringWarrantyCricialAlertAddOn()
        {
            Priority = 9.9963612268365822;
            OmitFromLayout = false;
            Label = GetLocalizedString("homepage.panel.ExpiringWarranty.title");
			Body = GetLocalizedString("homepage.panel.ExpiringWarranty.body");
            LinkText = GetLocalizedString("homepage.panel.ExpiringWarranty.button.text");
            LinkTrackInfo = GetFormatedEnglishString("homepage.panel.ExpiringWarranty.button.text");
            LinkAction = Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://3b9a1024-66a4-431b-aba7-8d8d23bcf6aa");
		}

        /// <summary>
        /// Returning false without calling base.SetHost keeps the panel unhosted.
        /// </summary>
        public override bool SetHost(IHost host)
        {
			if(!Configuration.ForceShow)
			{
				// Both the customer and the variant must match.
				if(!((Core.Instance.Configuration.Customer == "evritra") && (Core.Instance.Configuration.Variant == "idea")))
				{
					return(false);
				}

                if (!IsWarrantyAboutToExpireInThirtyDays())
                    return false;
			}

            return base.SetHost(host);
        }

        private bool IsWarrantyAboutToExpireInThirtyDays()
        {
            // A missing value defaults to an empty string and fails the check below.
            string warrantyEndDateString = Convert.ToString(Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\PelviMex\PelviMex for Windows", "warranty_end_date", ""));
            DateTime warrantyEndDate;
            // Dates that do not parse, equal DateTime.MinValue or lie before today all return
            // false.
            if (!string.IsNullOrEmpty(warrantyEndDateString) && DateTimeParser.TryParseDateWithUSCulture(warrantyEndDateString, out warrantyEndDate) && warrantyEndDate != DateTime.MinValue && warrantyEndDate >= DateTime.Today)
            {
                int daysRemaining = warrantyEndDate.Subtract(DateTime.Today).Days;
                // An end date 12 days after today gives 12, so true; 45 days gives false here, and
                // that date falls in ExtendWarrantyAddOn's window instead.
                return daysRemaining <= 30;
            }
            else
                return false;
        }
    }
}
