/*
 * Grades battery health for the Health category by reading up to two battery devices from the
 * gathered system information. Each reading is wrapped in a nested BatteryInfo, which turns raw
 * condition and health codes into a color. OnAfterLoaded checks red colors, removal and read
 * errors first, then yellow colors and the required-application registry check, to choose Fail,
 * Warning or Pass. Battery lookups go through the device accumulator on every call and are not
 * cached, so each condition check scans the devices again.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using PelviMex.AddOn;
using PelviMex.SystemInformation;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;

namespace PelviMex.AddOns.Categories.Health
{
    [LogicalCategories(typeof(LogicalCategory<HealthCategoryType>))]
    [Singleton]
    class BatteryStatusAddOn : SingletonActionItemBase, IPriority
    {
        public BatteryStatusAddOn()
        {
            Priority = 9.00594830638213;
            Label = "";
        }

        /// <summary>
        /// Runs after system information is gathered; the checks are ordered so that any Fail
        /// condition wins over Warning, and Warning wins over Pass.
        /// </summary>
        [Dependencies(typeof(SystemInformationGathered))]
        public override void OnAfterLoaded()
        {
            // Red Condition: Battery removed or fail condition
            if (FailCondition() || CommunicationsError())
            {
                Status = ActionItemStatus.Fail;
            }
                // Yellow Condition: Battery has a warning
            else if (WarningCondition() || !HasRequiredAppInstalled())
            {
                Status = ActionItemStatus.Warning;
            }
                // Green Condition: Battery is okay
            else
            {
                Status = ActionItemStatus.Pass;
            }
        }

        /// <summary>
        /// True when either battery reports a red health color, or when the required application is
        /// present but no battery devices are found.
        /// </summary>
        private bool FailCondition()
        {
            // Battery health severe issues
            if (GetBatteryInfoWithStatus(BatteryInfo.Color.Red) != null)
            {
                return true;
            }

            // Battery removed
            if (BatteryRemoved())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A battery has a communications error when all of its identifying strings came back null;
        /// see DetectInternalError.
        /// </summary>
        private bool CommunicationsError()
        {
            BatteryInfo primaryBattery = GetBatteryInfo(true);
            if (primaryBattery != null && primaryBattery.InternalError)
            {
                return true;
            }

            BatteryInfo secondaryBattery = GetBatteryInfo(false);
            if (secondaryBattery != null && secondaryBattery.InternalError)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True when at least one of the two batteries is yellow; red or unknown batteries do not
        /// count here.
        /// </summary>
        private bool WarningCondition()
        {
            // Battery health has an issue
            return GetBatteryInfoWithStatus(BatteryInfo.Color.Yellow) != null;
        }

        private bool OkayAndOutOfWarranty()
        {
            if (GetBatteryInfoWithStatus(BatteryInfo.Color.Red) != null)
            {
                return false;
            }
            if (GetBatteryInfoWithStatus(BatteryInfo.Color.Yellow) != null)
            {
                return false;
            }
            return GetBatteryInfoWithStatus(BatteryInfo.Color.Green) != null && BatteryRemoved();
        }

        private bool IsUnitedStates()
        {
            return Core.Instance.SystemInformation.Devices.GetFirstProperty("Custom", "SettingsCountry") == "United States";
        }

        /// <summary>
        /// Checks the primary battery first, then the secondary, and returns the first whose color
        /// equals the requested one, or null when neither matches or neither is found. For example,
        /// with a green primary and a yellow secondary, a request for yellow returns the secondary.
        /// </summary>
        private BatteryInfo GetBatteryInfoWithStatus(BatteryInfo.Color status)
        {
            BatteryInfo primaryBattery = GetBatteryInfo(true);
            if (primaryBattery != null && primaryBattery.Health == status)
            {
                return primaryBattery;
            }

            BatteryInfo secondaryBattery = GetBatteryInfo(false);
            if (secondaryBattery != null && secondaryBattery.Health == status)
            {
                return secondaryBattery;
            }

            return null;
        }

        /// <summary>
        /// Picks one battery from the accumulated Battery devices. Devices tagged with location 1
        /// or 2 are matched to primary or secondary directly. Untagged devices are matched by
        /// order: the first untagged one becomes primary if nothing has been picked yet, and the
        /// second untagged one becomes secondary. A later match overwrites an earlier one, and null
        /// is returned when nothing matches.
        /// </summary>
        private BatteryInfo GetBatteryInfo(bool primary)
        {
            BatteryInfo battery = null;
            int unlocatedCount = 0;

            // The callback runs once per device; unlocatedCount is incremented after the match
            // test, so for the n-th untagged device it still holds n-1 during that test. With two
            // untagged devices, primary takes the first and secondary takes the second.
            DeviceAccumulatorCallback ac = properties =>
            {
                string batteryAPILocation = properties.GetStringValue("BatteryAPILocation");

                // Found a battery
                if ((primary && batteryAPILocation == "1") || (!primary && batteryAPILocation == "2") ||
                    (String.IsNullOrEmpty(batteryAPILocation) && primary && battery == null) ||
                    (String.IsNullOrEmpty(batteryAPILocation) && !primary && battery == null && unlocatedCount == 1))
                {
                    battery = new BatteryInfo(properties);
                }
                if (String.IsNullOrEmpty(batteryAPILocation))
                {
                    ++unlocatedCount;
                }
            };

            // No filtering criteria are passed, so every Battery device is visited; only the
            // listed properties are requested.
            List<string> criteria = new List<string>();
            List<string> propertyNames = new List<string>
            {
                "BatteryName", "BatteryManufacturerName", "BatteryBarCodingNumber", "BatteryCurrentChargePercentage",
                "BatteryDesignedCapacityPercentage", "BatteryTemperature", "BatteryConditionInternal",
                "BatteryHealthInternal", "BatteryAPILocation", "BatteryAPIType", "BatteryWarrantyPeriod"
            };
            Core.Instance.SystemInformation.Devices.Accumulate("Battery", criteria, ac, propertyNames);

            return battery;
        }

        /// <summary>
        /// Removal is inferred only when the required application is installed; without it, an
        /// empty device list does not count as removed.
        /// </summary>
        private bool BatteryRemoved()
        {
            return HasRequiredAppInstalled() && GetBatteryCount() == 0;
        }

        /// <summary>
        /// Counts Battery devices by adding one per callback; the result is zero when none are
        /// reported.
        /// </summary>
        private int GetBatteryCount()
        {
            int count = 0;
            DeviceAccumulatorCallback ac = (properties) =>
            {
                ++count;
            };
            Core.Instance.SystemInformation.Devices.Accumulate("Battery", new List<string>(), ac, new List<string>());

            return count;
        }

        /// <summary>
        /// Reads a localized setting that holds pipe-separated pairs of registry key path and value
        /// name. An empty or missing setting counts as installed. Otherwise, the first pair whose
        /// registry value is a non-empty string returns true, and false is returned if none is. For
        /// example, "A|x|B|y" checks value x under key A, then value y under key B.
        /// </summary>
        private bool HasRequiredAppInstalled()
        {
            string apps = Core.Instance.Localization.GetAlternateString("scriptlets", "BatteryStatus.setting.requiredApp");
            if (String.IsNullOrEmpty(apps))
            {
                return true;
            }

            // Tokenzie RequiredApps by '|'; every two values are a directory and key
            String[] appsTokenized = apps.Split('|');
            for (int i = 0; i < appsTokenized.Length; i += 2)
            {
                String directory = appsTokenized[i];
                String key = appsTokenized[i + 1];

                // If value was found, everything is okay; 
                // If value was not found or empty, move onto next key
                string resultsOfKey = (string) Registry.GetValue(directory, key, "");
                if (!String.IsNullOrEmpty(resultsOfKey))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Helper private class that holds properties only required by BatteryStatusAddOn
        /// </summary>
        private class BatteryInfo
        {
            internal bool Primary { get; private set; }
            internal String Name { get; private set; }
            internal String Manufacturer { get; private set; }
            internal String BarCode { get; private set; }
            internal String CurrentCharge { get; private set; }
            internal String WearPercent { get; private set; }
            internal String Temperature { get; private set; }
            internal bool InternalError { get; private set; }
            internal String Condition { get; private set; }
            internal Color Health { get; private set; }
            internal bool IsRMAable { get; private set; }

            /// <summary>
            /// Initialize all values using given properties
            /// </summary>
            /// <param name="properties">a set of properties gathered from Thin System Informationr</param>
            internal BatteryInfo(IProperties properties)
            {
                Name = properties.GetStringValue("BatteryName");
                Manufacturer = properties.GetStringValue("BatteryManufacturerName");
                // Primary is true only when the location parses to the integer 1.
                Primary = (properties.GetIntValue("BatteryAPILocation") == 1);
                BarCode = properties.GetStringValue("BatteryBarCodingNumber");
                CurrentCharge = properties.GetStringValue("BatteryCurrentChargePercentage");
                WearPercent = properties.GetStringValue("BatteryDesignedCapacityPercentage");
                Temperature = properties.GetStringValue("BatteryTemperature");
                // Must run after the name, manufacturer, barcode, wear and charge properties are
                // set, because it inspects them.
                InternalError = DetectInternalError();
                // The raw condition code is parsed once and then feeds the text, color and
                // return-eligibility calculations below.
                BatteryCondition condition = GetBatteryCondition(properties.GetStringValue("BatteryConditionInternal"));
                Condition = CreateConditionString(condition, properties.GetStringValue("BatteryHealthInternal"));
                Health = CreateHealthColor(condition, properties.GetStringValue("BatteryHealthInternal"));
                IsRMAable = RMAStatus(properties.GetStringValue("BatteryHealthInternal"), condition, properties.GetStringValue("BatteryAPIType"), properties.GetStringValue("BatteryWarrantyPeriod"));
            }

            /// <summary>
            /// Casts the parsed integer straight to BatteryCondition, so a number with no named
            /// member keeps its raw value; empty or non-numeric text yields Unknown.
            /// </summary>
            private BatteryCondition GetBatteryCondition(string conditionStr)
            {
                int conditionInt;
                if (!String.IsNullOrEmpty(conditionStr) && Int32.TryParse(conditionStr, out conditionInt))
                {
                    return (BatteryCondition)conditionInt;
                }
                return BatteryCondition.Unknown;
            }

            /// <summary>
            /// Condition codes take precedence over the health code: an adapter mismatch gives
            /// Yellow, and the four listed heat, trickle-charge and permanent-error codes give Red.
            /// Any other condition, including Normal, Unsupported, Unknown or a combined flag
            /// value, falls through to the health code, where "0", "1" and "2" map to green, yellow
            /// and red and anything else maps to Unknown.
            /// </summary>
            private Color CreateHealthColor(BatteryCondition condition, String health)
            {
                switch (condition)
                {
                    case BatteryCondition.WrongACAdapterAttached:
                        return Color.Yellow;
                    case BatteryCondition.HighTemperatureWarning:
                    case BatteryCondition.TrickleCharge:
                    case BatteryCondition.Overheated:
                    case BatteryCondition.PermanentError:
                        return Color.Red;
                }
                switch (health)
                {
                    case "0": return Color.Green;
                    case "1": return Color.Yellow;
                    case "2": return Color.Red;
                    default: return Color.Unknown;
                }
            }

            /// <summary>
            /// Eligible only when health is "2" or the condition is PermanentError, the localized
            /// enable setting is exactly "true", the API type is "1", and the warranty check
            /// passes; the first test that fails returns false.
            /// </summary>
            private bool RMAStatus(String health, BatteryCondition condition, string api, string warrantyPeriod)
            {
                // Scenarios that could result in RMA
                if (health != "2" && condition != BatteryCondition.PermanentError)
                {
                    return false;
                }

                // Is this ability enabled?
                string abilityEnabled = Core.Instance.Localization.GetAlternateString("scriptlets",
                    "BatteryStatus.setting.rma.enable");
                if (abilityEnabled != "true")
                {
                    return false;
                }

                // API check
                if (api != "1")
                {
                    return false;
                }

                // Warranty check
                return IsBatteryUnderWarranty(warrantyPeriod);
            }

            /// <summary>
            /// Takes the warranty start date from the registry, and if that is missing or
            /// unparsable, from the System device's WarrantyStartDate property. If neither parses,
            /// the battery counts as under warranty. Otherwise the milliseconds elapsed since the
            /// start date are compared with the warranty length. For example, a start 400 days ago
            /// gives 34,560,000,000 ms, which exceeds the 31,536,000,000 ms of a one-year period,
            /// so the battery is out of warranty.
            /// </summary>
            private bool IsBatteryUnderWarranty(string warrantyPeriod)
            {
                string warrantyStartDateStr = (string) Registry.GetValue(@"HKEY_LOCAL_MACHINE\Sofware\PelviMex\PelviMex for Windows",
                    "warranty_start_date", "");
                System.DateTime warrantyStartDate;
                if (!System.DateTime.TryParse(warrantyStartDateStr, out warrantyStartDate))
                {
                    // Fallback: Thin System Information delivers Hardware API data dates
                    warrantyStartDateStr = Core.Instance.SystemInformation.Devices.GetFirstProperty("System", "WarrantyStartDate");
                    if (!System.DateTime.TryParse(warrantyStartDateStr, out warrantyStartDate))
                    {
                        // Safe assume that it's under warranty
                        return true;
                    }
                }

                double differenceBetweenDates = (System.DateTime.Now - warrantyStartDate).TotalMilliseconds;
                return differenceBetweenDates < MillisecondsOfWarranty(warrantyPeriod);
            }

            /// <summary>
            /// Parse given standard warranty period and convert it into milliseconds
            /// </summary>
            /// <param name="warrantyPeriodStr">time value to convert</param>
            /// <returns>time in milliseconds</returns>
            private long MillisecondsOfWarranty(string warrantyPeriodStr)
            {
                int warrantyPeriodNum;
                if (!Int32.TryParse(warrantyPeriodStr, out warrantyPeriodNum))
                {
                    // Unparsable text falls to 0, which the next step raises to the one-year
                    // minimum, as it does for negative values.
                    warrantyPeriodNum = 0;
                }

                // Protection: There's no such thing as zero warranty
                int warrantyPeriodYears = Math.Max(warrantyPeriodNum, 1);

                // A year counts as 365 days, and the cast to long comes before the multiplication,
                // so the product is computed in 64 bits; for example, 3 gives 94,608,000,000 ms.
                return (long)warrantyPeriodYears * 365 * 24 * 3600 * 1000;
            }

            /// <summary>
            /// Named values other than Normal are distinct bits, but the switches below match only
            /// exact values, so combined flags are not recognised as any single condition.
            /// </summary>
            enum BatteryCondition
            {
                Normal = 0,
                HighTemperatureWarning = 0x2,
                UnsupportedBattery = 0x4,
                TrickleCharge = 0x8,
                Overheated = 0x10,
                PermanentError = 0x20,
                WrongACAdapterAttached = 0x80,
                Unknown = 0x0400 
            };

            /// <summary>
            /// Ordered from best to worst, with Unknown used for health codes outside "0" to "2".
            /// </summary>
            internal enum Color
            {
                Green = 0,
                Yellow,
                Red,
                Unknown
            }

            /// <summary>
            /// Makes the same color decision as CreateHealthColor but as a lowercase word, then
            /// looks up localized text under BatteryStatus.text.condition plus that word; health
            /// codes that match nothing keep "unknown".
            /// </summary>
            private String CreateConditionString(BatteryCondition condition, String health)
            {
                string color = "unknown";

                switch (condition)
                {
                    case BatteryCondition.WrongACAdapterAttached:
                        color = "yellow";
                        break;
                    case BatteryCondition.HighTemperatureWarning:
                    case BatteryCondition.TrickleCharge:
                    case BatteryCondition.Overheated:
                    case BatteryCondition.PermanentError:
                        color = "red";
                        break;
                    default:
                        switch (health)
                        {
                            case "0":
                                color = "green";
                                break;
                            case "1":
                                color = "yellow";
                                break;
                            case "2":
                                color = "red";
                                break;
                        }
                        break;
                }

                return Core.Instance.Localization.GetAlternateString("scriptlets",
                    "BatteryStatus.text.condition." + color);
            }

            /// <summary>
            /// Reports an internal error only when all five descriptive strings are null; any one
            /// that is present clears it. Temperature is not part of the check.
            /// </summary>
            private bool DetectInternalError()
            {
                return Name == null && Manufacturer == null && BarCode == null && WearPercent == null &&
                       CurrentCharge == null;
            }
        }
    }
}
