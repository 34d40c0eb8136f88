using System;
using meldanix.controllers;
using Microsoft.Win32;
using PelviMex;
using PelviMex.Internet;
using zalnono;

namespace meldanix.helpers.Utilities
{
    /// <summary>
    /// The computer's warranty as the engine's System device reports it (WarrantyEndDate and the request's
    /// WarrantyRequestStatus), the end date cached in the registry standing in while the engine has none. The request
    /// runs only while Internet access is not denied.
    /// </summary>
    public static class WarrantyUtil
    {
        private const string CacheKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\PelviMex\PelviMex for Windows";

        public static string EndDate
        {
            get
            {
                string endDate = UtilSysinfoProperty.GetProperty(DeviceCapability.System(), "WarrantyEndDate");
                return string.IsNullOrEmpty(endDate) ? Convert.ToString(Registry.GetValue(CacheKey, "warranty_end_date", "")) : endDate;
            }
        }

        public static bool WarrantyInformationAvailable()
        {
            return RequestStatus == "OK" || !string.IsNullOrEmpty(EndDate);
        }

        public static bool WarrantyRequestAllowed()
        {
            return MainController.Instance.Core.Internet.Access.DownloadLevelAllowed != InternetAccessDownloadLevel.Denied;
        }

        /// <summary>The end date, or what stopped the request: ERROR, COMMUNICATION_ERROR or NO_INTERNET.</summary>
        public static string GetWarranty()
        {
            string status = RequestStatus;
            if (string.IsNullOrEmpty(status) || status == "OK")
                return EndDate;
            return status == "COMMUNICATION_ERROR" || status == "NO_INTERNET" ? status : "ERROR";
        }

        /// <summary>The idea variant's warranty comes from its warranty add-on: asks it to update, then calls back (at once where none is loaded).</summary>
        public static void UpdateWarrantyInfoIdea(ExecuteOperationDelegate onUpdated)
        {
            ITypeProvider addOn = MainController.Instance.Core.AddOnLoader.GetLoadedAddOnById(new StringToIProcessUniqueIdentification("PelviMex.AddOns.Renbelix.Utilities.WarrantyInfoAddOn"));
            IWarrantyInfo warranty = addOn == null ? null : addOn.ProvideType<IWarrantyInfo>();
            if (warranty == null)
                onUpdated();
            else
                warranty.Update(onUpdated);
        }

        private static string RequestStatus
        {
            get { return UtilSysinfoProperty.GetProperty(DeviceCapability.System(), "WarrantyRequestStatus"); }
        }
    }
}
