/*
 * Builds the rows of a per-day history view. AddHistoryEntries picks a builder by the runtime type
 * of the log. Each builder asks the log for that day's records, adds one Expander per record to
 * the given TableLayoutPanel and attaches the record, wrapped in an LttLiteHistoryEntry, as its
 * content. Header text, color and open state come from the record's result or contents. When
 * nothing is produced, a single closed, non-expandable placeholder row is added instead, so
 * callers always get at least one Expander, already placed in the panel.
 */
using asapi;
using formsview.models.eventdatastore;
using formsview.views.custom.controls;
using formsview.views.custom.controls.carecenter;
using meldanix.models.datetime;
using meldanix.models.properties;
using meldanix.views.pages.actionitemview;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DateTime = System.DateTime;


namespace formsview.views.pages.advancedtools
{
    internal class CategoryHistoryLogHelper
    {
        /// <summary>
        /// Returns the expanders in the order they were added to the panel; the panel is changed as
        /// a side effect of building the list.
        /// </summary>
        public static List<Expander> AddHistoryEntries(TableLayoutPanel panel, DateTime day, CategoryHistoryLog log)
        {
            List<Expander> expanderList = new List<Expander>();
            // A log of a type not tested here produces no rows, so it falls through to the
            // placeholder below just like an empty day.
            if (log is HardwareTestsHistoryLog)
                expanderList.AddRange(GetHardwareTestEntries(panel, day, log as HardwareTestsHistoryLog));
            else if (log is SystemChangesHistoryLog)
                expanderList.AddRange(GetSystemChangesEntries(panel, day, log as SystemChangesHistoryLog));
            else if (log is CriticalEventsHistoryLog)
                expanderList.AddRange(GetCriticalEventEntries(panel, day, log as CriticalEventsHistoryLog));
            else if (log is PerformanceHistoryLog)
                expanderList.AddRange(GetPerformanceEntries(panel, day, log as PerformanceHistoryLog));
            else if (log is RestorePointsHistoryLog)
                expanderList.AddRange(GetRestorePointEntries(panel, day, log as RestorePointsHistoryLog));
            // Reached when the chosen builder found no records for the day, or when no builder
            // matched.
            if (expanderList.Count == 0)
            {
                Expander expander = Expander.AddToTable(panel, "noChanges");
                expander.Text = MeldanixLocalization.GetString("profilerlog.noChanges");
                expander.IsExpanded = false;
                // The placeholder has no content attached, so it is also kept from being opened.
                expander.IsExpandable = false;
                expander.ExpanderColor = Expander.ExpanderColors.White;
                expanderList.Add(expander);
            }
            return expanderList;
        }

        private static List<Expander> GetHardwareTestEntries(
          TableLayoutPanel panel,
          DateTime day,
          HardwareTestsHistoryLog log)
        {
            List<Expander> expanderList = new List<Expander>();
            // One expander per script log for the day, in the order GetLogs returns them.
            foreach (ScriptLog log1 in log.GetLogs(day))
            {
                Expander expander = Expander.AddToTable(panel, "hardwareTest");
                string scriptName = HardwareTestsHistoryLog.GetLocalizedScriptName(log1);
                // Header reads as script name, localized result and time, separated by spaced
                // dashes; the timestamp is converted through DateTimeUtility.ToSystemDateTime
                // before being turned into text.
                string str = scriptName + "   -   " + log1.result().localizedName() + "   -   " + DateTimeUtility.ToSystemDateTime(log1.timeStamp());
                expander.Text = str;
                // Only passed or completed runs start collapsed; every other result starts open.
                if (log1.result().operatorEquals(TestResult.PASS()) || log1.result().operatorEquals(TestResult.COMPLETED()))
                    expander.IsExpanded = false;
                else
                    expander.IsExpanded = true;
                expander.ExpanderColor = GetExpanderColor(log1.result());
                expander.Content.Add(new LttLiteHistoryEntry(HistoryCategory.HardwareTests, log1));
                expanderList.Add(expander);
            }
            return expanderList;
        }

        /// <summary>
        /// Maps a test result to a header color: indeterminate, user-aborted and not-started give
        /// White, PASS gives Green, FAIL gives Red, and any other result gives Yellow. For example,
        /// a COMPLETED run starts collapsed in GetHardwareTestEntries yet gets a yellow header,
        /// because COMPLETED matches none of the earlier checks.
        /// </summary>
        private static Expander.ExpanderColors GetExpanderColor(TestResult testResult)
        {
            if (testResult.operatorEquals(TestResult.INDETERMINATE()) || testResult.operatorEquals(TestResult.USERABORTED()) || testResult.operatorEquals(TestResult.TESTNOTSTARTED()))
                return Expander.ExpanderColors.White;
            if (testResult.operatorEquals(TestResult.PASS()))
                return Expander.ExpanderColors.Green;
            return testResult.operatorEquals(TestResult.FAIL()) ? Expander.ExpanderColors.Red : Expander.ExpanderColors.Yellow;
        }

        private static List<Expander> GetSystemChangesEntries(
          TableLayoutPanel panel,
          DateTime day,
          SystemChangesHistoryLog log)
        {
            List<Expander> expanderList = new List<Expander>();
            // Each entry pairs a change type with its changes grouped by ChangeType; one expander
            // is built per pair.
            foreach (KeyValuePair<SystemChangesHistoryLog.SystemChangeType, Dictionary<meldanix.models.eventdatastore.ChangeType, List<meldanix.models.eventdatastore.Change>>> log1 in log.GetLogs(day))
            {
                Expander expander = Expander.AddToTable(panel, "systemChanges");
                LttLiteHistoryEntry liteHistoryEntry = new LttLiteHistoryEntry(HistoryCategory.SystemChanges, log1.Value, log1.Key);
                // Any key other than Software is labelled as hardware changes.
                string key = log1.Key == SystemChangesHistoryLog.SystemChangeType.Software ? "profilerlog.softwareChanges" : "profilerlog.hardwareChanges";
                // HasContent decides the style. With changes, the header is the plain label, green
                // and open. Without, the label gets " - " and the no-changes text, and the row is
                // white and closed. The entry is attached as content in both cases.
                if (liteHistoryEntry.HasContent)
                {
                    expander.Text = MeldanixLocalization.GetString(key);
                    expander.IsExpanded = true;
                    expander.ExpanderColor = Expander.ExpanderColors.GreenLightHeader;
                }
                else
                {
                    expander.IsExpanded = false;
                    expander.Text = MeldanixLocalization.GetString(key) + " - " + MeldanixLocalization.GetString("profilerlog.noChanges");
                    expander.ExpanderColor = Expander.ExpanderColors.White;
                }
                expander.Content.Add(liteHistoryEntry);
                expanderList.Add(expander);
            }
            return expanderList;
        }

        private static List<Expander> GetCriticalEventEntries(
          TableLayoutPanel panel,
          DateTime day,
          CriticalEventsHistoryLog log)
        {
            List<Expander> expanderList = new List<Expander>();
            // Every critical event for the day gets its own row, always red and open.
            foreach (CriticalEventsHistoryLog.CriticalEvent log1 in log.GetLogs(day))
            {
                Expander expander = Expander.AddToTable(panel, "criticalEvent");
                // The title depends only on the event type, so two events of the same type show
                // the same header and differ only in their content.
                expander.Text = CriticalEventsHistoryLog.GetAlertTitle(log1.Type);
                expander.IsExpanded = true;
                expander.ExpanderColor = Expander.ExpanderColors.Red;
                expander.Content.Add(new LttLiteHistoryEntry(HistoryCategory.CriticalEvents, log1));
                expanderList.Add(expander);
            }
            return expanderList;
        }

        private static List<Expander> GetPerformanceEntries(
          TableLayoutPanel panel,
          DateTime day,
          PerformanceHistoryLog log)
        {
            List<Expander> expanderList = new List<Expander>();
            // Follows the same pattern as GetSystemChangesEntries, keyed by performance category
            // instead of change type.
            foreach (KeyValuePair<PerformanceHistoryLog.PerformanceCategory, Dictionary<meldanix.models.eventdatastore.ChangeType, List<meldanix.models.eventdatastore.Change>>> log1 in log.GetLogs(day))
            {
                Expander expander = Expander.AddToTable(panel, "performance");
                LttLiteHistoryEntry liteHistoryEntry = new LttLiteHistoryEntry(HistoryCategory.Performance, log1.Value, log1.Key);
                // Any category other than Services is labelled as startup programs.
                string key = log1.Key == PerformanceHistoryLog.PerformanceCategory.Services ? "profilerlog.services" : "profilerlog.startupPrograms";
                if (liteHistoryEntry.HasContent)
                {
                    expander.Text = MeldanixLocalization.GetString(key);
                    expander.IsExpanded = true;
                    expander.ExpanderColor = Expander.ExpanderColors.GreenLightHeader;
                }
                else
                {
                    expander.IsExpanded = false;
                    expander.Text = MeldanixLocalization.GetString(key) + " - " + MeldanixLocalization.GetString("profilerlog.noChanges");
                    expander.ExpanderColor = Expander.ExpanderColors.White;
                }
                expander.Content.Add(liteHistoryEntry);
                expanderList.Add(expander);
            }
            return expanderList;
        }

        private static List<Expander> GetRestorePointEntries(
          TableLayoutPanel panel,
          DateTime day,
          RestorePointsHistoryLog log)
        {
            List<Expander> expanderList = new List<Expander>();
            // Each restore point gets the same generic title; what tells them apart is shown only
            // in the attached content.
            foreach (RestorePointsHistoryLog.SystemRestorePoint log1 in log.GetLogs(day))
            {
                Expander expander = Expander.AddToTable(panel, "restorePoint");
                expander.Text = MeldanixLocalization.GetString("profilerlog.restorePoint");
                expander.IsExpanded = true;
                expander.ExpanderColor = Expander.ExpanderColors.GreenLightHeader;
                expander.Content.Add(new LttLiteHistoryEntry(HistoryCategory.RestorePoints, log1));
                expanderList.Add(expander);
            }
            return expanderList;
        }
    }
}
