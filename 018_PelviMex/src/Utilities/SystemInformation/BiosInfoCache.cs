using System;
using System.Collections.Generic;

namespace PelviMex.Utilities.SystemInformation
{
    /// <summary>
    /// This class will find and store some specific WMI values from the system. This is
    /// done to reduce the time taken to retrieve these values throughout the application.
    /// </summary>
    public class BiosInfoCache
    {
        //all of the values placed into the data store will be prepended with this namespace
        private const String NAMESPACE = "BiosInfoCache";
        private const String SERIAL_NUMBER_KEY = "SerialNumber";
        private const String T0_VERSION = "T0_VERSION";
        private const String T2_SERIAL_KEY = "T2_SERIAL";
        private const String PRODUCT_KEY = "Product";
        private const String SERVICE_TAG_KEY = "ServiceTag";
        private const String SYSTEM_NAME_KEY = "SystemName";
        private const String EXPRESS_SERVICE_CODE_KEY = "ExpressServiceCode";
        private static readonly object locker = new object();
        private static BiosInfoCache _instance;
        public static BiosInfoCache Instance 
        { 
            get
            {
                lock (locker)
                {
                    return _instance ?? (_instance = new BiosInfoCache());
                }
            } 
        }

        private readonly ExecuteOperationCollection<String> observers = new ExecuteOperationCollection<String>(true);
        private readonly Dictionary<String, String> cachedValues = new Dictionary<String, String>();
        
        /// <summary>
        /// The constructor fetches the WMI values, either right away or once
        /// pre-enumeration has completed.
        /// </summary>
        private BiosInfoCache()
        {            
            if(GoalBase<PreEnumerationCompleted>.Instance.IfNotCompleteSubscribe(goal => Update()))
            {
                Update();
            }
        }

        public void RegisterForUpdate(ExecuteOperationDelegate onUpdate, String addOn)
        {
            observers.Add(addOn, onUpdate);
        }

        public void UnregisterForUpdate(String addOn)
        {
            observers.Remove(addOn);
        }

        /// <summary>
        /// This method will reenumerate all of the values stored in the BiosInfoCache and store
        /// the results in the data store.
        /// </summary>
        public void Update()
        {
            //Update the data store
            WriteValue(SYSTEM_NAME_KEY, SystemNameImp());
            WriteValue(SERIAL_NUMBER_KEY, SerialNumberImp());
            WriteValue(PRODUCT_KEY, ProductImp());
            WriteValue(T2_SERIAL_KEY, T2SerialImp());
            WriteValue(T0_VERSION, T0VersionImp());

            if (Core.Instance.Configuration.Customer == "dell")
            {
                WriteValue(SERVICE_TAG_KEY, ServiceTagImp());
                WriteValue(EXPRESS_SERVICE_CODE_KEY, ExpressServiceCodeImp());
            }

            observers.Execute();
        }

        public static bool IsBizClient()
        {
            var product = Instance.Product();
            return product.ToLower().Contains("optiplex") ||
                product.ToLower().Contains("latitude") ||
                product.ToLower().Contains("precision");
        }

        /**************************************************************
         * The following functions are to query WMI information
         * *************************************************************/
        private static String ServiceTagImp()
        {
            return Core.Instance.SystemInformation.Devices.GetFirstProperty("OEMInfo", "OEMServiceTag", false);
        }

        private static String ProductImp()
        {
            return Core.Instance.SystemInformation.Devices.GetFirstProperty("SMBIOS_Struct", "t1_product", false);
            
        }

        private static String SerialNumberImp()
        {
            return Core.Instance.SystemInformation.Devices.GetFirstProperty("SMBIOS_Struct", "t1_serial", false);
        }

        private static String T2SerialImp()
        {
            return Core.Instance.SystemInformation.Devices.GetFirstProperty("SMBIOS_Struct", "t2_serial", false);
        }

        private static String T0VersionImp()
        {
            return Core.Instance.SystemInformation.Devices.GetFirstProperty("SMBIOS_Struct", "t0_ver", false);
        }

        private static String SystemNameImp()
        {
            return Core.Instance.SystemInformation.Devices.GetFirstProperty("OperatingSystem", SYSTEM_NAME_KEY, false);
        }

        /// <summary>
        /// This method retrieves a value from the class catche or the data store.
        /// </summary>
        /// <param name="key">The key of the value to retrieve</param>
        /// <returns>The value that is stored in the cache for the passed in key</returns>
        private String GetValue(String key)
        {
            lock (cachedValues)
            {
                if (!cachedValues.ContainsKey(key))
                {
                    cachedValues[key] = Core.Instance.DataStore.GetValue(NAMESPACE + "." + key).Trim();
                }
                return cachedValues[key];   
            }
        }

        public bool ContainsProduct()
        {
            return Core.Instance.DataStore.ContainsKey(BiosInfoCache.NAMESPACE + "." + BiosInfoCache.PRODUCT_KEY); 
        }

        /// <summary>
        /// This method store a key, value pair in the cache and in the datastore.
        /// </summary>
        /// <param name="key">The key that will be used to store the value</param>
        /// <param name="value">The value against which the key gets stored</param>
        private void WriteValue(String key, String value)
        {
            lock (cachedValues)
            {
                if(cachedValues.ContainsKey(key) && cachedValues[key] == value)
                {
                    return;
                }
                cachedValues[key] = value;
            }
            Core.Instance.DataStore.WriteValue(NAMESPACE + "." + key, value);
        }

        /*****************************************************************
         * Below this point are the public methods used to access the values.
         **************************************************************/
        public String SerialNumber()
        {
            return GetValue(SERIAL_NUMBER_KEY);
        }

        public String ServiceTag()
        {
            return GetValue(ServiceTagImp, SERVICE_TAG_KEY);
        }

        public String SystemName()
        {
            return GetValue(SystemNameImp, SYSTEM_NAME_KEY);
        }

        public String Product()
        {
            return Core.Instance.Configuration.Customer == "dell"
                       ? GetValue(ProductImp, PRODUCT_KEY)
                       : GetValue(PRODUCT_KEY);
        }

        /// <summary>
        /// This method retrieves the express service code from WMI, or from the
        /// cache when WMI returns no value.
        /// </summary>
        /// <returns>The express service code of the system</returns>
        public String ExpressServiceCode()
        {
            return GetValue(ExpressServiceCodeImp, EXPRESS_SERVICE_CODE_KEY);
        }

        private static String ExpressServiceCodeImp()
        {
            return Core.Instance.SystemInformation.Devices.GetFirstProperty("OEMInfo", "OEMExpressServiceTag", false);
        }
        
        public String T2Serial()
        {
            return GetValue(T2_SERIAL_KEY);
        }

        public String T0Version()
        {
            return GetValue(T0_VERSION);
        }

        private String GetValue(Func<String> impFunc, String key)
        {
            var value = impFunc.Invoke();
            if (!String.IsNullOrEmpty(value))
            {
                return value;
            }
            return GetValue(key);
        }
    }

}
