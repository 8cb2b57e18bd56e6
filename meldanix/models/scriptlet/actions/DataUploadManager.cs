/*
 * Sends details about this machine to a URL as query variables without using the reply. SendData
 * builds the URL with AppendDataToUrl, which looks up each requested variable's value and appends
 * it. It then runs an uncached AjaxRequest whose success and failure delegates both remove it from
 * a shared pending list, which holds a reference to each request until it finishes.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Text;
using System.Globalization;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.customproperties;
using meldanix.models.scriptlet.external;
using PelviMex.DataStore;
using System.Net;

namespace meldanix.models.scriptlet.actions {

    /// <summary>
    /// A DataUploadManager is a singleton utility class which sends
    /// information about this machine to a URL as query variables.
    /// </summary>
    public class DataUploadManager {
        /// <summary>
        /// Also serves as the lock for adding and removing requests, since the delegates run on
        /// thread-pool threads.
        /// </summary>
        private static List<AjaxRequest> pendingRequests_ = new List<AjaxRequest>();

        /// <summary>
        /// Sends a message to a URL alerting it of Telrivo's existence.
        /// @param url The URL of the server being contacted.
        /// </summary>
        public static void SendData(String url) {
            // Without an explicit list, only the id and bdid variables are sent.
            List<string> defaultVars = new List<string>( new string[] {"id", "bdid" });
            SendData(url, defaultVars);
        }

        public static void SendData(String url, List<String> getVariables) {
            lock (pendingRequests_) {
                String urlWithData = AppendDataToUrl(url, getVariables);
                // Caching is off, so each call reaches the server and nothing is written to the
                // cache directory.
                AjaxRequest request = new AjaxRequest(urlWithData, false);
                // Both outcomes only remove the request; the response body and status are ignored.
                request.SetResponses(
                    delegate(String a, HttpStatusCode b) { ClearRequest(request); },
                    delegate(String a, HttpStatusCode b) { ClearRequest(request); }
                );
                pendingRequests_.Add(request);
                request.Run();
            }
        }

        private static void ClearRequest(AjaxRequest request) {
            lock (pendingRequests_) {
                if (pendingRequests_.Contains(request)) {
                    pendingRequests_.Remove(request);
                }
            }
        }

        public static String AppendDataToUrl(String url, List<String> getVariables) {
            // An empty URL is returned unchanged, with no variables added.
            if (url.Length == 0) {
                return url;
            }
            var urlWithVars = new StringBuilder(url);

            if (!url.EndsWith("&", false, CultureInfo.InvariantCulture) && !url.EndsWith("?", false, CultureInfo.InvariantCulture)) {
                if (url.Contains("?")) {
                    urlWithVars.Append("&");
                } else {
                    urlWithVars.Append("?");
                }
            }

            foreach (String getVar in getVariables) {
                AddGetVariable(urlWithVars, getVar);
            }

            return urlWithVars.ToString();
        }

        private static void AddGetVariable(StringBuilder result, String getVar) {
            // Names not in the switch leave this empty, so they are skipped like variables whose
            // value is null or empty.
            String variableToAdd = "";
            switch (getVar) {
                case "id": variableToAdd = GetMachineId(); break;
                case "version": variableToAdd = MainControllerStorage.Get.UseScriptlets1 ? "1" : "2"; break;
                case "bdid": variableToAdd = ApplicationProperties.BuildID(null); break;
                case "tm": variableToAdd = GetLogFormatTimestamp(); break;
                case "country": variableToAdd = GetCountry(); break;
                case "os": variableToAdd = SystemTypeInfo.OperatingSystem(null); break;
                // A machine type that cannot be read leaves out the product variable instead of
                // failing the whole call.
                case "product": try { variableToAdd = SystemTypeInfo.MachineTypeName(null); } catch (PropertyNotAvailableException) { return; }; break;
                // Whole seconds since the Unix epoch, with the fraction cut off by the cast to
                // long.
                case "time": variableToAdd = "" + (long)((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds); break;
                case "lang": variableToAdd = ((ILocalization)LocalizationStorage.Instance).Language; break;
                case "bkgrnd": variableToAdd = ApplicationProperties.AppRunningInBackground(null); break;
            }
            
            if (String.IsNullOrEmpty(variableToAdd)) return;
            if (!result.ToString().EndsWith("?")
                && !result.ToString().EndsWith("&")) {
                result.Append("&");
            }
            result.Append(getVar + "=");
            result.Append(variableToAdd);
        }

        private static String GetMachineId() {
            return SystemTypeInfo.MachineCookie(null);
        }

        /// <summary>
        /// Builds a UTC stamp of the year followed by two-digit month, day, hour, minute and
        /// second, with no separators.
        /// </summary>
        private static String GetLogFormatTimestamp() {
            DateTime current_time = DateTime.Now.ToUniversalTime();
            StringBuilder time = new StringBuilder();
            time.Append(current_time.Year.ToString());
            AddTwoDigits(time, current_time.Month);
            AddTwoDigits(time, current_time.Day);
            AddTwoDigits(time, current_time.Hour);
            AddTwoDigits(time, current_time.Minute);
            AddTwoDigits(time, current_time.Second);
            return time.ToString();
        }

        /// <summary>
        /// Pads only single digits: 7 becomes 07, while 12 stays 12.
        /// </summary>
        private static void AddTwoDigits(StringBuilder time, int number) {
            if (number < 10) {
                time.Append("0");
            }
            time.Append(number.ToString());
        }

        private static String GetCountry() {
            // Turns the stored country setting into its two-letter ISO region code through
            // RegionInfo.
            return new RegionInfo(TelrivoSettingsStorage.Get.Country).TwoLetterISORegionName;
        }
    }
}
