/*
 * Answers script queries for alert, scriptlet status and script history from an event data store,
 * returning JSON text or an error string. Each public Query method first maps its name arguments
 * to native enum constants and, when a lookup comes back as the LASTVALUE constant, returns a
 * message listing every valid name from constantCount and getConstantByIndex. Otherwise it turns
 * daysToLook into a TimeSpan, asks the shared EventDataStoreStorage.Get instance for a native log
 * list, and copies each entry by index into a private info class. The list of copies then goes
 * through ToJson, and a null list from storage gives an empty string.
 */
using System;
using System.Collections.Generic;
using System.Text;

using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.custompropertieshelpers;
using meldanix.models.scriptlet.json;
using DateTime = asapi.DateTime;
using meldanix.models.scriptlet.external;

namespace meldanix.models.scriptlet.customproperties
{
    /// <summary>
    /// Turns event-store history queries into JSON for scripts; an unknown enum name returns a
    /// readable error string instead of JSON.
    /// </summary>
    public class EventDataStoreQuery
    {
        /// <summary>
        /// Each of these classes copies what it needs out of a native log object, so the JSON is
        /// built from plain managed fields.
        /// </summary>
        private class AlertInfo
        {
            public String deviceName;
            public String key;
            public String message;
            /// <summary>
            /// This is the asapi DateTime named by the using alias, not System.DateTime, and it is
            /// stored exactly as the log returns it.
            /// </summary>
            public DateTime timeStamp;
            public String title;
            public String type;
            public AlertInfo(asapi.AlertLog log)
            {
                this.deviceName = log.deviceName();
                this.key = log.key();
                this.message = log.message();
                this.title = log.title();
                // The type is kept as its constant name from toString, so the JSON holds text
                // rather than the native enum object.
                this.type = log.type().toString();
                this.timeStamp = log.timeStamp();
            }
        }
        /// <summary>
        /// Holds one scriptlet log entry; category, result and status become their constant names
        /// through toString, as in AlertInfo.
        /// </summary>
        private class ScriptletInfo
        {
            public String category;
            public String key;
            public String result;
            public String status;
            public DateTime timeStamp;
            public ScriptletInfo(asapi.ScriptletLog log)
            {
                this.category = log.category().toString();
                this.key = log.key();
                this.result = log.result().toString();
                this.status = log.status().toString();
                this.timeStamp = log.timeStamp();
            }
        }

        /// <summary>
        /// Holds one test run; it is built only by the ScriptInfo constructor, once for each test
        /// run a script log holds.
        /// </summary>
        private class TestRunInfo
        {
            public String deviceGuid;
            public String deviceName;
            public String deviceType;
            public String result;
            public String testGuid;
            public String testName;
            public DateTime timeStamp;
            public TestRunInfo( asapi.TestRunLog log)
            {
                this.deviceGuid = log.deviceGuid();
                this.deviceName = log.deviceName();
                this.deviceType = log.deviceType().toString();
                this.result = log.result().toString();
                this.testGuid = log.testGuid();
                this.testName = log.testName();
                this.timeStamp = log.timeStamp();
            }
        }

        private class ScriptInfo
        {
            public String name;
            public String result;
            public List<TestRunInfo> testRuns;
            public DateTime timeStamp;
            /// <summary>
            /// Each nested test run is copied too, so a script result carries its test runs in the
            /// JSON.
            /// </summary>
            public ScriptInfo(asapi.ScriptLog log)
            {
                this.name = log.name();
                this.result = log.result().toString();
                this.timeStamp = log.timeStamp();
                this.testRuns = new List<TestRunInfo>();
                // The count is read again on each pass, and a count of zero leaves testRuns as an
                // empty list rather than null.
                for (uint i = 0; i < log.testRunLogCount(); ++i)
                {
                    TestRunInfo info = new TestRunInfo(log.testRunLogAtIndex(i));
                    this.testRuns.Add(info);
                }
            }
        }


        /// <summary>
        /// Example: daysToLook 7, a valid alertType name and maxNumber 20 give a seven-day TimeSpan
        /// and a limit of 20 for the storage call, and the result is a JSON list of AlertInfo
        /// objects.
        /// </summary>
        public static String QueryAlerts( int daysToLook, String alertType, int maxNumber)
        {
            asapi.AlertType type = asapi.AlertType.getConstantByString(alertType);
            // getConstantByString gives the LASTVALUE constant for an unknown name, so that value
            // is used as the "not found" signal.
            if (type.enumValue() == asapi.AlertType.AlertType_ENUM.AlertType_LASTVALUE)
            {
                return InvalidAlertType();
            }
            // The window is this many whole days; a negative value gives a negative span.
            TimeSpan timeSpan = TimeSpan.FromDays(daysToLook);
            // The cast wraps a negative maxNumber into a very large unsigned limit.
            asapi.AlertLogList alerts = EventDataStoreStorage.Get.GetAlerts(timeSpan, type, (uint)maxNumber);
            if (alerts == null)
            {
                // A null list gives an empty string, not an empty JSON array, so callers must
                // handle both.
                return "";
            }

            List<AlertInfo> alertInfos = new List<AlertInfo>();
            // The index runs from 0 to size() minus one, so the JSON list keeps the order in which
            // storage returned the alerts.
            for (uint i = 0; i < alerts.size(); i++)
            {
                asapi.AlertLog log = alerts.get(i);
                AlertInfo alertInfo = new AlertInfo(log);
                alertInfos.Add(alertInfo);
            }
            return alertInfos.ToJson();
        }
        /// <summary>
        /// Every name is followed by ", ", the last one included.
        /// </summary>
        private static String InvalidAlertType()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("Internal error: Valid alertTypes are: ");
            // Names come in index order, 0 through constantCount() minus one, so the message shows
            // every constant getConstantByIndex returns.
            for(uint i = 0; i < asapi.AlertType.constantCount(); ++i)
            {
                sb.Append(asapi.AlertType.getConstantByIndex(i).toString());
                sb.Append(", ");
            }
            return sb.ToString();
        }
        /// <summary>
        /// Category is checked before status, so if both names are unknown only the category
        /// message comes back. userName is passed to storage unchecked.
        /// </summary>
        public static String QueryScriptletStatusResults( int daysToLook, String scriptletCategory, String status, String userName, int maxNumber)
        {
            asapi.ScriptletCategory category = asapi.ScriptletCategory.getConstantByString(scriptletCategory);
            if (category.enumValue() == asapi.ScriptletCategory.ScriptletCategory_ENUM.ScriptletCategory_LASTVALUE)
            {
                return InvalidScriptletCategory();
            }
            // This lookup runs only after the category has passed, and it uses the same LASTVALUE
            // signal for an unknown name.
            asapi.ScriptletStatus scriptletStatus = asapi.ScriptletStatus.getConstantByString(status);
            if (scriptletStatus.enumValue() == asapi.ScriptletStatus.ScriptletStatus_ENUM.ScriptletStatus_LASTVALUE)
            {
                return InvalidScriptletStatus();
            }
            TimeSpan timeSpan = TimeSpan.FromDays(daysToLook);
            // Unlike the other queries, maxNumber is passed here without a cast to uint.
            asapi.ScriptletLogList stats = EventDataStoreStorage.Get.GetScriptletStatusResults(timeSpan, category, scriptletStatus, userName, maxNumber);
            // As in QueryAlerts, a null list gives an empty string rather than JSON.
            if (stats == null)
            {
                return "";
            }
            
            List<ScriptletInfo> scriptletInfos = new List<ScriptletInfo>();
            // Each ScriptletLog is copied into a ScriptletInfo in storage order before the list
            // goes through ToJson.
            for (uint i = 0; i < stats.size(); i++)
            {
                asapi.ScriptletLog log = stats.get(i);
                ScriptletInfo info = new ScriptletInfo(log);
                scriptletInfos.Add(info);
            }
            return scriptletInfos.ToJson();
        }
        /// <summary>
        /// Follows the same pattern as InvalidAlertType, listing the ScriptletCategory names in
        /// index order.
        /// </summary>
        private static String InvalidScriptletCategory()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("Internal error: Valid scriptletCategories are: ");
            for (uint i = 0; i < asapi.ScriptletCategory.constantCount(); ++i)
            {
                sb.Append(asapi.ScriptletCategory.getConstantByIndex(i).toString());
                sb.Append(", ");
            }
            return sb.ToString();
        }
        /// <summary>
        /// Follows the same pattern for ScriptletStatus, and the message begins with its own
        /// prefix.
        /// </summary>
        private static String InvalidScriptletStatus()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("Internal error: Valid status are: ");
            for (uint i = 0; i < asapi.ScriptletStatus.constantCount(); ++i)
            {
                sb.Append(asapi.ScriptletStatus.getConstantByIndex(i).toString());
                sb.Append(", ");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Only applicationRunType is checked against its enum; scriptName goes to storage as
        /// given. Each result in the JSON carries its nested list of test runs.
        /// </summary>
        public static String QueryScriptResults( int daysToLook, String applicationRunType, String scriptName, int maxNumber)
        {
            asapi.ApplicationRunType type = asapi.ApplicationRunType.getConstantByString(applicationRunType);
            if (type.enumValue() == asapi.ApplicationRunType.ApplicationRunType_ENUM.ApplicationRunType_LASTVALUE)
            {
                return InvalidApplicationRunType();
            }
            TimeSpan timeSpan = TimeSpan.FromDays(daysToLook);
            // As in QueryAlerts, maxNumber is cast to uint here, while the scriptlet query passes
            // it as an int.
            asapi.ScriptLogList scripts = EventDataStoreStorage.Get.GetScriptResults(timeSpan, type, scriptName, (uint)maxNumber);
            if (scripts == null)
            {
                return "";
            }

            // Building each ScriptInfo also copies that script's test runs, so the work grows with
            // scripts times their test runs.
            List<ScriptInfo> scriptInfos = new List<ScriptInfo>();
            for (uint i = 0; i < scripts.size(); i++)
            {
                asapi.ScriptLog log = scripts.get(i);
                ScriptInfo scriptInfo = new ScriptInfo(log);
                scriptInfos.Add(scriptInfo);
            }
            return scriptInfos.ToJson();
        }
        /// <summary>
        /// Lists the ApplicationRunType names the same way as the other Invalid builders, in index
        /// order and each followed by a separator.
        /// </summary>
        private static String InvalidApplicationRunType()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("Internal error: Valid applicationRunTypes are: ");
            for (uint i = 0; i < asapi.ApplicationRunType.constantCount(); ++i)
            {
                sb.Append(asapi.ApplicationRunType.getConstantByIndex(i).toString());
                sb.Append(", ");
            }
            return sb.ToString();
        }
    }
}
