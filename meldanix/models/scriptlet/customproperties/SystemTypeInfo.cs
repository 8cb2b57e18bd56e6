/*
 * Builds system-description strings for callers that pass an onReload callback. System type and
 * chassis type are read from Storage first. On a miss, system type is fetched over HTTP and
 * chassis type from the device API, the result is written back to Storage, and onReload lets the
 * caller ask again. The HTTP lookup needs the SMBIOS product string from MachineTypeName.
 * MachineTypeName caches that string in machineType_, or throws PropertyNotAvailableException
 * after registering an observer that calls onReload.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Net;
using System.Text;
using System.Globalization;
using asapi;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.actions;
using meldanix.models.scriptlet.controller;
using meldanix.models.scriptlet.observers;
using meldanix.models.scriptlet.external;

namespace meldanix.models.scriptlet.customproperties
{
    public class SystemTypeInfo
    {
        private const string SYSTEM_TYPE_KEY = "SystemType";
        private const string CHASSIS_TYPE_KEY = "ChassisType";

        /// <summary>
        /// A stored literal "NULL" and a cache miss both return DefaultString. A miss also starts
        /// the HTTP lookup, so the first call shows the localized default and onReload signals
        /// later that the real name is stored.
        /// </summary>
        public static String SystemType(ExecuteOperationDelegate onReload)
        {
            String systemType = Storage.GetValue(SYSTEM_TYPE_KEY);            
                       
            if (!string.IsNullOrEmpty(systemType))
            {
                if (systemType == "NULL")
                {
                    return DefaultString;
                }
  
                return  systemType;    
            }
            
            GetSystemType(onReload);
            return DefaultString;
        }

        public static String OSCountryCode(ExecuteOperationDelegate onReload)
        {
            RegionInfo currentRegionInfo = new RegionInfo(CultureInfo.CurrentCulture.LCID);
            String ret = currentRegionInfo.TwoLetterISORegionName;
            
            if (!string.IsNullOrEmpty(ret))
            {
                return ret;
            }

            return "";
        }

        public static String OSLanguageCode(ExecuteOperationDelegate onReload)
        {
            String ret = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;

            if (!string.IsNullOrEmpty(ret))
            {
                return ret;
            }

            return "";
        }

        public static String ServiceTag(ExecuteOperationDelegate onReload)
        {
            return "";
        }

        public static String ChassisType(ExecuteOperationDelegate onReload)
        {
            String chassisType = Storage.GetValue(CHASSIS_TYPE_KEY);
            
            if (!string.IsNullOrEmpty(chassisType))
            {
                return chassisType;
            }
            
            return GetChassisType(onReload);
        }
 
        private static String GetChassisType(ExecuteOperationDelegate onReload)
        {                
            // The callback given to GetIfAlreadySet repeats this same lookup with the same
            // onReload; a null manager yields an empty string.
            EnumerationManagerInterface manager = EnumerationManagerStorage.GetIfAlreadySet(() => GetChassisType(onReload));
            
            if (manager == null)
            {
                return "";
            }
            // After the first enumeration the property is read at once and no reload is needed.
            // Otherwise the read waits for OnEnumerationFinished, which stores the value and calls
            // onReload, and this call returns an empty string.
            if (manager.HasFirstEnumerationHappened)
            {
                return GetChassisTypeImp(null);
            }
            
            manager.OnEnumerationFinished += delegate { GetChassisTypeImp(onReload); };
            return "";
        }

        private static String GetChassisTypeImp(ExecuteOperationDelegate onReload)
        {
            DeviceProperty chassisProperty = asapicsharp.findDeviceProperty(DeviceCapability.Chassis(), CHASSIS_TYPE_KEY);
            String ret = "Desktop";
            
            // Only an exact "Laptop" value maps to Laptop; a missing property or any other value,
            // e.g. "Tablet", is stored as Desktop.
            if (chassisProperty != null && chassisProperty.value().toString() == "Laptop")
            {
                ret = "Laptop";
            }

            Storage.WriteValue(CHASSIS_TYPE_KEY, ret);
            
            if (onReload != null)
            {
                onReload();
            }
            
            return ret;
        }        
        
        private static void GetSystemType(ExecuteOperationDelegate onReload)
        {
            try 
            {
                // While the product string is unknown this throws, the catch below ends the lookup
                // quietly, and the observer MachineTypeName registered calls onReload for a retry.
                String t1_product = MachineTypeName(onReload);

                String URL = UtilityFunctions.GetLocalizedString("Telrivo.Product.Lookup.Url");
                // An empty localized URL skips the request, leaving SystemType on DefaultString.
                if (!string.IsNullOrEmpty(URL))
                {
                    URL += "t1_product=" + t1_product;
                    URL = DataUploadManager.AppendDataToUrl(URL, new List<String> { "id" });
                    // The failure delegate does nothing, so nothing is stored and the next
                    // SystemType call requests again.
                    new AjaxRequest(URL, delegate (String response, HttpStatusCode code){ ProcessResponse(response, onReload); }, delegate { }, false).Run();
                }
            } 
            catch (PropertyNotAvailableException) 
            {
                    return;        
            }       
        }
        
        private static void ProcessResponse(String response, ExecuteOperationDelegate onReload)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // A null resolver stops LoadXml from fetching external DTDs or entities named in the
            // response.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(response);
            XmlNodeList nodes = xmlDoc.GetElementsByTagName("human-name");

            // Only the first human-name element is used; if there is none, or the name ends up
            // empty, nothing is stored and onReload is not called.
            if (nodes.Count > 0)
            {
                String human_name = nodes[0].InnerText;
                // For example "Model X,EU" becomes "Model X".
                if (human_name.Contains(","))
                {
                    // do not display market code with name
                    human_name = human_name.Split(new Char[] {','}, StringSplitOptions.RemoveEmptyEntries )[0];
                }

                if (!String.IsNullOrEmpty(human_name))
                {
                    Storage.WriteValue(SYSTEM_TYPE_KEY, human_name);
                    
                    if (onReload != null)
                    {
                        onReload();
                    }
                }
            }
        }

        private static List<DeviceAdditionObserver> additionObservers = new List<DeviceAdditionObserver>();
        /// <summary>
        /// Keeps the observers created by MachineTypeName alive and is also the lock guarding
        /// machineType_.
        /// </summary>
        private static List<DeviceAdditionObserver> observers_ = new List<DeviceAdditionObserver>();

        private static String machineType_ = null;

        public static String MachineTypeName(ExecuteOperationDelegate onReload)
        {
            lock (observers_)
            {   
                // SMBIOS devices are searched only while the cache is null; each device with a
                // t1_product property overwrites it, so the last match wins.
                if (machineType_ == null)
                {
                    uint index = 0;
                    Device device;


                    while ((device = asapicsharp.iterateDevices(ref index, DeviceCapability.SMBIOS_Struct())) != null)
                    {
                        DeviceProperty t1_product_property = device.property("t1_product");
                        if (t1_product_property != null)
                        { 
                            machineType_ = t1_product_property.value().toString();
                        }
                    }
            
                    // Each failing call adds one more observer before throwing.
                    if (string.IsNullOrEmpty(machineType_))
                    {
                        observers_.Add(
                            new DeviceAdditionObserver(
                                new List<DeviceCapability> { DeviceCapability.SMBIOS_Struct() },
                                delegate
                                {
                                    if (onReload != null) 
                                    {
                                        onReload();
                                    }
                                }
                            )
                        );
                        
                        throw new PropertyNotAvailableException();
                    }
                }

                // Only spaces are trimmed, e.g. "  ABC  " becomes "ABC", and the trimmed form
                // replaces the cache.
                machineType_ = machineType_.Trim(new Char[] { ' ' });
                return machineType_;
            }    
        }


        public static String MachineCookie(ExecuteOperationDelegate onReload)
        {
            return TelrivoConstantsStorage.Get.UserID;
        }

        public static String DefaultString
        {
            get
            {
                return LocalizationStorage.Instance.GetString("customer");
            }
        }

        /// <summary>
        /// Joins "Win" with the four OSVersion parts, e.g. version 6.2.9200.0 gives
        /// "Win6.2.9200.0".
        /// </summary>
        public static String OperatingSystem(ExecuteOperationDelegate onReload)
        {
           var os = new StringBuilder(); 
           
           os.Append("Win");
           var version = System.Environment.OSVersion.Version;
           os.Append(version.Major.ToString());
           os.Append(".");
           os.Append(version.Minor.ToString());
           os.Append(".");
           os.Append(version.Build.ToString());
           os.Append(".");
           os.Append(version.Revision.ToString());
           
           return os.ToString();
        }
   
    }
}
