/*
 * Maps the property names that scriptlets ask for to functions that produce the current value as a
 * string. HandleCustomProperty looks the name up in a static table, which is built once when the
 * class is first used, and calls the matching entry with the caller's rerun callback. An entry
 * either returns a value at once or throws PropertyNotAvailableException when the value is not
 * known yet. Several entries pass the callback on, so the scriptlet can be run again once the data
 * arrives; the warranty entry does this through an Ajax response handler.
 */
using System;
using System.Collections.Generic;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.custompropertieshelpers;
using meldanix.models.scriptlet.json;
using meldanix.models.scriptlet.actions;
using meldanix.models.scriptlet.scriptletprops;
using meldanix.models.scriptlet.external;

namespace meldanix.models.scriptlet.customproperties
{
    public class CustomPropertyHandler
    {
        /// <summary>
        /// Each provider receives the rerun callback and returns the property value as a string.
        /// Providers whose value is computed on the spot, such as the failure lists and the
        /// settings flags, ignore the callback.
        /// </summary>
        private delegate String CustomPropertyDelegate(ExecuteOperationDelegate onReload);

        /// <summary>
        /// Filled once by the static initializer and only read afterwards. Keys use the default
        /// ordinal string comparer, so "buildid" does not match "BuildID".
        /// </summary>
        private static Dictionary<String, CustomPropertyDelegate>
            customProperties_ = CreateCustomPropertyDelegates();

        /// <summary>
        /// Exceptions thrown by a provider, including PropertyNotAvailableException, pass straight
        /// through to the caller. An unknown name throws that same exception type, so the caller
        /// sees a missing property and a pending value alike. A null name makes the dictionary
        /// lookup throw ArgumentNullException.
        /// </summary>
        public static String HandleCustomProperty(String property, ExecuteOperationDelegate onRerunScriptlet)
        {
            if (customProperties_.ContainsKey(property))
            {
                CustomPropertyDelegate del = customProperties_[property];
                return del(onRerunScriptlet);
            }

            else throw new PropertyNotAvailableException();
        }

        /// <summary>
        /// Method groups and anonymous delegates both convert to CustomPropertyDelegate. A
        /// duplicate key here would make the collection initializer throw while the type
        /// initializes, which leaves the whole class unusable.
        /// </summary>
        private static Dictionary<String, CustomPropertyDelegate> CreateCustomPropertyDelegates()
        {
            return new Dictionary<String, CustomPropertyDelegate>
            {
                { "NumberOfOfferScriptlets",
                        delegate (ExecuteOperationDelegate onReload){
                                    return ScriptletCounter.ScriptletCount(Category.Offer, onReload);}
                },
                { "NumberOfMessageScriptlets",
                        delegate (ExecuteOperationDelegate onReload){
                                    return ScriptletCounter.ScriptletCount(Category.Message, onReload);}
                },
                { "FingerprintReaderAvailable", delegate(ExecuteOperationDelegate onReload) {return  FingerprintInfo.HasSupportedReader(onReload);} },
                { "FingerprintReaderSoftwareInstalled", delegate(ExecuteOperationDelegate onReload) {return  FingerprintInfo.SupportSoftwareInstalled(onReload);} },
                { "FingerprintReaderEnrolled", delegate(ExecuteOperationDelegate onReload) {return  FingerprintInfo.IsEnrolled(onReload);} },
                { "RequireEnumerationComplete",         EnumerationMonitor.RequireEnumerationComplete },
                { "IsEnumerationComplete",              EnumerationMonitor.IsEnumerationComplete },
                { "WarrantyCheckInProgress",            WarrantyCheckProgressWrapper.IsWarrantyCheckInProgress },
                { "BuildID",                            ApplicationProperties.BuildID },
                { "CustomerName",                       ApplicationProperties.CustomerName },
                { "VariantName",                        ApplicationProperties.VariantName },
                { "AppRunningInBackground",             ApplicationProperties.AppRunningInBackground },
                { "OOBEDate",                           OOBEData.Date },
                { "GeolocationCountry",                 Country.CountryFromIP },
                { "SettingsCountry",                    Country.CountryFromSettings },
                { "LocalizedSettingsCountry",           Country.LocalizedCountryFromSettings },
                { "IsApplicationUpdateAvailable",       ApplicationUpdater.IsApplicationUpdateAvailable},
                { "MobileBroadbandConnectInstalled",    delegate(ExecuteOperationDelegate onReload) {return  MobileBroadbandInfo.MobileBroadbandConnectInstalled(onReload);} },
                { "WWANPresent",                        delegate(ExecuteOperationDelegate onReload) {return  MobileBroadbandInfo.IsWWANPresent(onReload);} },
                { "WWANActivated",                      delegate(ExecuteOperationDelegate onReload) {return  MobileBroadbandInfo.IsWWANActivated(onReload);} },

                { "SystemDriveInformation",             PartitionInfo.SystemDrive},


                { "SystemType", SystemTypeInfo.SystemType },
                { "MachineCookie",              SystemTypeInfo.MachineCookie },
                { "MachineType",                SystemTypeInfo.MachineTypeName },
                { "OSVersion",                  SystemTypeInfo.OperatingSystem },
                { "HasTelrivoSettingBeenSet",   HasTelrivoSettingBeenSet},
                { "GlobalDisplayTelrivoContent",GlobalDisplayTelrivoContent},

                { "SupportMessageSummary", MessageSummary.SupportMessageSummary},
                { "ServiceTag", SystemTypeInfo.ServiceTag},
                { "OSCountryCode", SystemTypeInfo.OSCountryCode},
                { "OSLanguageCode", SystemTypeInfo.OSLanguageCode},
                { "SMARTFailures", SMARTFailures},
                { "HDDFailures", HDDFailures},
                { "TelrivoWarrantyXML",
                                delegate (ExecuteOperationDelegate onReload){
                                    // The warranty document comes from a URL held in the stored
                                    // constants, and an empty URL makes this property permanently
                                    // unavailable. When GetCachedResponse returns a non-null
                                    // value, that value is returned. Otherwise the request is
                                    // started and the method throws, so the value can only appear
                                    // on a later call.
                                    string warrantyURL = TelrivoConstantsStorage.Get.WarrantyURL;

                                    if (warrantyURL.Length > 0)
                                    {
                                        AjaxRequest ajaxReq = new AjaxRequest(warrantyURL, true);
                                        string cachedValue = ajaxReq.GetCachedResponse();
                                        if (cachedValue != null)
                                            return cachedValue;
                                        else
                                        {
                                            // With no rerun callback the request still runs, but
                                            // the scriptlet is not told when it finishes. The
                                            // handler ignores both the result and the status code
                                            // and only triggers the rerun, which reads this
                                            // property again.
                                            AjaxRequest.AjaxResponseDelegate responseDel = null;
                                            if (onReload != null)
                                            {
                                                responseDel = delegate(String result, System.Net.HttpStatusCode status)
                                                                    {
                                                                        onReload();
                                                                    };
                                            }

                                            ajaxReq.SetResponses(responseDel, null);
                                            ajaxReq.Run();
                                            // The exception is thrown after Run, so the request is
                                            // already under way by the time the caller learns that
                                            // the value is pending.
                                            throw new PropertyNotAvailableException();

                                        }
                                    }
                                    else
                                        throw new PropertyNotAvailableException();
                                }
                },
                { "LastHardwareCheckInfo",              LastHardwareCheckInfo.GetInfo },
            { "CurrentDay", DayChange.CurrentDay }

            };
        }

        /// <summary>
        /// For every device whose type equals HardDrive, writes its most recent failed test as
        /// "guid||||testName||||time" and separates drives with "::::". For example, two failing
        /// drives give "g1||||t1||||d1::::g2||||t2||||d2", and no failures give an empty string.
        /// The first flag keeps a separator from being placed before the first entry.
        /// </summary>
        private static String HDDFailures(ExecuteOperationDelegate onReload)
        {
            asapi.EventDataStore events = new asapi.EventDataStore();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            bool first = true;

            asapi.asapicsharp.isEnumerationComplete();
            // Devices are addressed by index from 0 to deviceCount minus 1, so a count of zero
            // skips the loop and returns an empty string.
            System.UInt32 devCount = asapi.asapicsharp.deviceCount();
            for (uint i = 0; i < devCount; i++)
            {
                asapi.Device device = asapi.asapicsharp.deviceByIndex(i);
                if (device.deviceType().operatorEquals(asapi.DeviceCapability.HardDrive()))
                {
                    asapi.TestRunResultLogList fails = events.getRecentFails(device);
                    if (fails.testRunLogCount() > 0)
                    {
                        // Only the entry at index 0 of the recent-fails list is reported for each
                        // drive, even when the list holds several.
                        asapi.TestRunLog log = fails.testRunLogAtIndex(0);
                        if (!first)
                            sb.Append("::::");
                        sb.Append(log.deviceGuid() + "||||" + log.testName() + "||||" + DateTimeUtilities.ToSystemDateTime(log.timeStamp()));
                        first = false;

                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Scans the cached engine alerts and keeps those whose type is HARDWARE_ISSUE and whose
        /// key is "SMART_Status". Each kept alert contributes its device guid, and guids are joined
        /// with "::::". A device with two such alerts therefore appears twice, and no matches give
        /// an empty string.
        /// </summary>
        private static String SMARTFailures(ExecuteOperationDelegate onReload)
        {
            List<IAlert> alerts = AlertsCacheStorage.Get.EngineAlerts;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            bool first = true;
            foreach(IAlert alert in alerts)
            {
                if ((alert.Alert.type().operatorEquals(asapi.AlertType.HARDWARE_ISSUE()))
                     && alert.Alert.key() == "SMART_Status")
                {
                    if (!first)
                    sb.Append("::::");
                    sb.Append(alert.Alert.device().guid());
                    first = false;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// bool.ToString gives "True" or "False"; lower-casing yields "true" or "false", the same
        /// spelling the enumeration properties return.
        /// </summary>
        private static String HasTelrivoSettingBeenSet(ExecuteOperationDelegate onReload)
        {
            return TelrivoSettingsStorage.Get.AllowSettingHasBeenSet.ToString().ToLower();
        }

        /// <summary>
        /// Lower-cased for the same reason, giving "true" or "false".
        /// </summary>
        private static String GlobalDisplayTelrivoContent(ExecuteOperationDelegate onReload)
        {
            return TelrivoSettingsStorage.Get.GlobalDisplayContent.ToString().ToLower();
        }
    }
}
