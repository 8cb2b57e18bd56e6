/*
 * Groups event-store records into one slot per calendar day for three history categories: hardware
 * test script runs, hardware and software change diffs, and crash or shutdown alerts. UpdateLogs
 * empties the per-day lists, appends one slot per day in the range, then calls the subclass's
 * UpdateLogsImp to fill those slots and set dayStates, and finally builds a tooltip for each day
 * whose state is not Clear. UpdateTodaysLogs queries again for a narrower interval and rebuilds
 * only the last day's tooltip. A record's slot is the whole number of days between its timestamp
 * and StartDate, and every subclass keeps lists indexed the same way as dayStates. Change and
 * alert details are parsed lazily under a per-day lock and cached, so PreCacheDay on a
 * BackgroundWorker and GetLogs on the calling thread share one parse.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using meldanix.helpers.externalinterfaces;
using formsview.views.custom.controls.carecenter;
using meldanix.controllers;
using meldanix.models.datetime;
using meldanix.models.eventdatastore;
using meldanix.models.properties;
using meldanix.views.windows.messagebox;
using formsview.controllers.actions.pagenav;

namespace formsview.models.eventdatastore {
	/// <summary>
	/// Base for the per-category logs; the subclasses fill its parallel per-day lists through the
	/// protected hooks and UpdateLogsImp.
	/// </summary>
	public abstract class CategoryHistoryLog {
		/// <summary>
		/// One entry per day from StartDate's date to EndDate's date inclusive; index 0 is
		/// StartDate's day.
		/// </summary>
		protected List<DayState> dayStates;
		/// <summary>
		/// Parallel to dayStates; an entry stays null while that day's state is Clear.
		/// </summary>
		protected List<LTTHistoryToolTipForm> toolTips;
		/// <summary>
		/// One lock object per day, taken by the subclasses' GetDataForDay so that a background
		/// pre-cache and a foreground read of the same day do not both parse it.
		/// </summary>
		protected List<object> dayLocks;

		protected string localizedName;
		public DateTime StartDate { get; private set; }
		public DateTime EndDate { get; private set; }

		public CategoryHistoryLog(string localizedName) {
			// Until UpdateLogs runs, both dates are tomorrow, so any earlier day falls outside the
			// range and GetDayState returns Clear.
			StartDate = EndDate = DateTime.Today.AddDays(1);
			
			dayStates = new List<DayState>();
			toolTips = new List<LTTHistoryToolTipForm>();
			dayLocks = new List<object>();

			this.localizedName = localizedName;
		}

		public void UpdateLogs(asapi.EventDataStore eventDataStore, DateTime startDate, DateTime endDate) {
			// The lists are emptied before the dates change so that the slots appended below match
			// the new range exactly.
			dayStates.Clear();
			toolTips.Clear();
			ClearLogs();

			StartDate = startDate;
			EndDate = endDate;
			// The loop compares dates only, so a range from the 1st at 15:00 to the 3rd at 09:00
			// gets three slots: the 1st, 2nd and 3rd.
			for (DateTime date = StartDate.Date; date.Date <= endDate.Date; date = date.AddDays(1)) {
				dayStates.Add(DayState.Clear);
				toolTips.Add(null);
				dayLocks.Add(new object());
				// The subclass appends its matching empty slot, which keeps its own lists the same
				// length as dayStates.
				AddEmptyLogsForDay();
			}

			// The slots must exist before this call, because UpdateLogsImp writes into them by
			// index and does not add any.
			UpdateLogsImp(eventDataStore, DateTimeUtility.ToAsapiDateTime(StartDate), DateTimeUtility.ToAsapiDateTime(EndDate));
			// Tooltips are built only for days that received at least one record, so the tooltip
			// for an empty day stays null.
			for (int i = 0; i < dayStates.Count; i++) {
				if (dayStates[i] != DayState.Clear) {
					toolTips[i] = GetHistoryToolTip(i);
				}
			}
		}

		/// <summary>
		/// No slots are added here, so the interval has to fall within the last existing day.
		/// Records found are appended to what is already stored rather than replacing it.
		/// </summary>
		public bool UpdateTodaysLogs(asapi.EventDataStore eventDataStore, DateTime startTime, DateTime endTime) {
			EndDate = endTime;
			bool newLogFound = UpdateLogsImp(eventDataStore, DateTimeUtility.ToAsapiDateTime(startTime), DateTimeUtility.ToAsapiDateTime(endTime));
			if (newLogFound) {
				// Only the last slot's tooltip is rebuilt, whichever day the new records were
				// placed on.
				int dayIndex = toolTips.Count - 1;
				toolTips[dayIndex] = GetHistoryToolTip(dayIndex);
			}
			return newLogFound;
		}

		public DayState GetDayState(DateTime day) {
			// The range check compares dates only, so any time of day on the first or last day is
			// accepted.
			if (day.Date < StartDate.Date || day.Date > EndDate.Date) {
				return DayState.Clear;
			}

			int logIndex = (day.Date - StartDate).Days;
			return dayStates[logIndex];
		}

		public LTTHistoryToolTipForm GetToolTip(DateTime day) {
			if (day.Date < StartDate.Date || day.Date > EndDate.Date) {
				return null;
			}

			int logIndex = (day.Date - StartDate).Days;
			return toolTips[logIndex];
		}

		public string LocalizedName {
			get { return localizedName; }
		}

		/// <summary>
		/// Default hooks for subclasses that keep no per-day data of their own.
		/// </summary>
		protected virtual void ClearLogs() { }
		protected virtual void AddEmptyLogsForDay() { }
		protected virtual LTTHistoryToolTipForm GetHistoryToolTip(int dayIndex) { return new LTTHistoryToolTipForm(); }

		/// <summary>
		/// Must place each matching record in its day's slot, update dayStates for that slot, and
		/// return true when at least one record was placed.
		/// </summary>
		protected abstract bool UpdateLogsImp(asapi.EventDataStore eventDataStore, asapi.DateTime startDate, asapi.DateTime endDate);
		/// <summary>
		/// Fills a day's parsed-data cache ahead of display; the worker is polled so the parse can
		/// stop early.
		/// </summary>
		public abstract void PreCacheDay(DateTime day, BackgroundWorker bgw);
	}

	/// <summary>
	/// Test script runs grouped by day. A day's state is the highest-ranked result among its runs.
	/// </summary>
	class HardwareTestsHistoryLog : CategoryHistoryLog {
		private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(HardwareTestsHistoryLog));
		/// <summary>
		/// Per-day run lists. Passed and completed runs are appended at the end, and other results
		/// are inserted at the front, so they are listed first in reverse of the order the store
		/// returned them.
		/// </summary>
		private List<List<asapi.ScriptLog>> scriptLogs;
		/// <summary>
		/// An empty or null name turns that filter off; when both are set, a run must match the
		/// include name and differ from the exclude name.
		/// </summary>
		private string scriptNameToExclude, scriptNameToInclude;

		public HardwareTestsHistoryLog(string localizedName, string nameToExclude, string nameToInclude) : base(localizedName) {
			scriptLogs = new List<List<asapi.ScriptLog>>();
			scriptNameToExclude = nameToExclude;
			scriptNameToInclude = nameToInclude;
		}

		protected override void ClearLogs() {
			scriptLogs.Clear();
		}
		
		protected override void AddEmptyLogsForDay() {
			scriptLogs.Add(new List<asapi.ScriptLog>());
		}

		protected override bool UpdateLogsImp(asapi.EventDataStore eventDataStore, asapi.DateTime startDate, asapi.DateTime endDate) {
			bool newLogFound = false;
			asapi.ScriptLogList logList = eventDataStore.scriptResults(startDate, endDate, asapi.ApplicationRunType.All());
			for (uint i = 0; i < logList.size(); i++) {
				asapi.ScriptLog scriptLog = logList.get(i);
				if (scriptLog.testRunLogCount() == 0) {	// no test run log, no test status to show
					continue;
				}

				if (!string.IsNullOrEmpty(scriptNameToExclude) && scriptLog.name() == scriptNameToExclude) {
					continue;
				}


				if (!string.IsNullOrEmpty(scriptNameToInclude) && scriptLog.name() != scriptNameToInclude) {
					continue;
				}

				DateTime scriptDate = DateTimeUtility.ToSystemDateTime(scriptLog.timeStamp());
				// With StartDate at midnight on the 1st, a run on the 3rd at 14:00 gives 2 days 14
				// hours, so Days is 2 and the run goes into the third slot.
				int logIndex = (scriptDate - StartDate).Days;
				asapi.TestResult res = scriptLog.result();
				if (res.operatorEquals(asapi.TestResult.PASS()) || res.operatorEquals(asapi.TestResult.COMPLETED())) {
					scriptLogs[logIndex].Add(scriptLog);	// since COMPLETED logs are plenty, just append at the end;
				}
				else {
					scriptLogs[logIndex].Insert(0, scriptLog);	// keep all other test results logs for a day reversed in time 
				}

				DayState resultState = DayState.Medium;	// default day status is medium. No logs default is clear only.
				// Maps the test result to a day state; results not listed here keep the Medium
				// default.
				if (res.operatorEquals(asapi.TestResult.INDETERMINATE())) {
					resultState = DayState.ScriptletIgnored;
				}
				else if (res.operatorEquals(asapi.TestResult.PASS()) || res.operatorEquals(asapi.TestResult.COMPLETED())) {
					resultState = DayState.Healthy;
				}
				else if (res.operatorEquals(asapi.TestResult.FAIL())) {
					resultState = DayState.Critical;
				}
				else if (res.operatorEquals(asapi.TestResult.TESTNOTSTARTED())) {
					resultState = DayState.TestInterrupted;
				}
				else if (res.operatorEquals(asapi.TestResult.USERABORTED())) {
					resultState = DayState.TestIgnored;
				}

				DayState previousState = dayStates[logIndex];
				// Keeps the higher of the old and new states by their underlying enum value, so a
				// later result can raise the day's state but never lower it.
				dayStates[logIndex] = (resultState > previousState) ? resultState : previousState;
				newLogFound = true;
			}

			return newLogFound;
		}

		/// <summary>
		/// Returns the stored list for that day rather than a copy; a day outside the range gets a
		/// new empty list.
		/// </summary>
		public List<asapi.ScriptLog> GetLogs(DateTime day) {
			if (day >= StartDate && day <= EndDate) {
				int logIndex = (day - StartDate).Days;
				return scriptLogs[logIndex];
			}

			return new List<asapi.ScriptLog>();
		}

		/// <summary>
		/// Hardware runs need no per-day parsing, so there is nothing to pre-cache.
		/// </summary>
		public override void PreCacheDay(DateTime day, BackgroundWorker bgw) { }

		protected override LTTHistoryToolTipForm GetHistoryToolTip(int dayIndex) {
			return new LTTHistoryToolTipForm(HistoryCategory.HardwareTests, scriptLogs[dayIndex]);
		}

		/// <summary>
		/// Builds a display name for a run. If the run has no name, it uses the last test's device
		/// name. Otherwise it uses the localized description from the script file. If neither gives
		/// a name, it falls back to the run's own name.
		/// </summary>
		public static string GetLocalizedScriptName(asapi.ScriptLog log) {
			string scriptName = "";
			if (string.IsNullOrEmpty(log.name()) && log.testRunLogCount() > 0) {	// for legacy logs where the script name doesn't exist any longer, use the last test's name
				scriptName = log.testRunLogAtIndex(log.testRunLogCount() - 1).deviceName();
			}
			else {
				// The path is relative to the working directory, and the file name is the run's
				// name.
				string fileName = ".\\scripts\\" + log.name() + ".xml";
				if (System.IO.File.Exists(fileName)) {
					asapi.Script script = new asapi.Script();
					script.loadFromFile(fileName);
					if (!string.IsNullOrEmpty(script.description())) {
						// The script's description is passed to the localization lookup as a key.
						scriptName = MeldanixLocalization.GetString(script.description());
					}
				}
			}

			if (string.IsNullOrEmpty(scriptName)) {
				// Names that contain a space are shown as they are.
				if (!string.IsNullOrEmpty(log.name()) && !log.name().Contains(" ")) {	// if there isn't any space in the name, treat it as resource key and localize
					scriptName = MeldanixLocalization.GetString(log.name());
				}
				else {
					scriptName = log.name();
				}
			}
			return scriptName;
		}


		// There could be following cases for the logs
		// A. log's name is non empty. Use it as a script name.
		// B. log's name is empty. This can happen with old legacy logs. Treat logs like a manual run and load logs from last to first, ignore missing devices
		public static void RunScript(asapi.ScriptLog log) {
			// A
			if (!string.IsNullOrEmpty(log.name())) {
				// The first choice is the script file whose file name equals the run's name.
				string scriptFile = ".\\scripts\\" + log.name() + ".xml";
				if (System.IO.File.Exists(scriptFile)) {	// xml with the exact name is there
					MainController.Instance.ActionManager.Execute(new ShowScriptRunningPage(scriptFile, null));
				}
				else {
					// If there is no such file, every XML file in the scripts folder is loaded and
					// compared by its internal script name; the first match is run.
					string[] files = System.IO.Directory.GetFiles("scripts", "*.xml");
					foreach (string file in files) {	// find a script file containing matching name, this is O(n^2), but should be a very infrequent operation so nobody cares
						asapi.Script script = new asapi.Script();
						try {
							script.loadFromFile(file);
							if (script.name() == log.name()) {
								MainController.Instance.ActionManager.Execute(new ShowScriptRunningPage(script));
								return;
							}
						} catch (NotADiagnosticScript e) { // This avoids  exception for non-script files like SystemMapXML.xml etc.
							LOG.Info ("Swallowed exception: " + e);	
						}
					}

					// maybe the script was removed by admin, go to confirmation page instead
					MainController.Instance.ActionManager.Execute(new ShowScriptConfirmationPage());
				}
				// Returning here ensures the legacy path below is used only for runs without a
				// name.
				return;
			}

			// B
			{
				if (log.testRunLogCount() > 0 && !string.IsNullOrEmpty(log.testRunLogAtIndex(0).deviceGuid())) {	// check non zero tests for validity just because
					uint validTestInProfilerIndex = 0;
					asapi.Script script = new asapi.Script();
					for (int i = (int)log.testRunLogCount() - 1; i >= 0; i--) {	// This makes indexes of asapi.Script (vector support API) and asapi.TestRunLog same (and normal - from zero)
						asapi.Device device = asapi.asapicsharp.deviceByGuid(log.testRunLogAtIndex((uint)i).deviceGuid());
						asapi.Test test = asapi.asapicsharp.testByGuid(log.testRunLogAtIndex((uint)i).testGuid());
						// Tests whose device or test no longer resolves by GUID are dropped;
						// validTestInProfilerIndex counts the kept tests and is also the next
						// insert position.
						if (device != null && test != null) {
							script.insert(validTestInProfilerIndex++, new asapi.TestRunSpec(device, test));
						}
					}
					// If no test could be resolved, nothing is run and a warning names the first
					// recorded test's device type and device name.
					if (validTestInProfilerIndex > 0) {
						MainController.Instance.ActionManager.Execute(new ShowScriptRunningPage(script));
					}
					else {
						asapi.TestRunLog t = log.testRunLogAtIndex(0);
						string deviceMissingFromProfilerXml = MeldanixLocalization.GetString("profilerlog.cantFindDevice");
						// The localized message holds {DeviceType} and {DeviceName} placeholders,
						// which are replaced by these two values.
						deviceMissingFromProfilerXml = deviceMissingFromProfilerXml.Replace("{DeviceType}", t.deviceType().localizedDescription());
						deviceMissingFromProfilerXml = deviceMissingFromProfilerXml.Replace("{DeviceName}", t.deviceName());

						meldanix.views.windows.messagebox.MessageBoxForm msgForm = new meldanix.views.windows.messagebox.MessageBoxForm("", deviceMissingFromProfilerXml, MELDANIXMessageBoxLook.Warning, MELDANIXMessageBoxOption.None, MELDANIXMessageBoxType.Ok);
						msgForm.ShowDialog();
					}
				}
				else {
					MainController.Instance.ActionManager.Execute(new ShowScriptConfirmationPage());
				}
			}
		}
	}

 	/// <summary>
 	/// Profiler diffs grouped by day and by change type, with each day's parsed changes cached
 	/// after the first parse.
 	/// </summary>
 	class SystemChangesHistoryLog : CategoryHistoryLog {
		public enum SystemChangeType {
			Software, 
			Hardware,
		}

		/// <summary>
		/// For each change type, one list of diff logs per day.
		/// </summary>
		private Dictionary<SystemChangeType, List<List<asapi.ProfilerDiffLog>>> profilerLogs;
		/// <summary>
		/// For each change type, the parsed changes per day; an entry stays null until a parse
		/// finishes without being cancelled.
		/// </summary>
		private Dictionary<SystemChangeType, List<Dictionary<ChangeType, List<Change>>>> cachedChanges;

		public SystemChangesHistoryLog(string localizedName) : base(localizedName) {
			profilerLogs = new Dictionary<SystemChangeType, List<List<asapi.ProfilerDiffLog>>>();
			cachedChanges = new Dictionary<SystemChangeType, List<Dictionary<ChangeType, List<Change>>>>();
			// Both dictionaries get a key for every enum member, so the per-type lookups elsewhere
			// find an entry for each type.
			foreach (SystemChangeType type in Enum.GetValues(typeof(SystemChangeType))) {
				profilerLogs.Add(type, new List<List<asapi.ProfilerDiffLog>>());
				cachedChanges.Add(type, new List<Dictionary<ChangeType, List<Change>>>());
			}
		}

		/// <summary>
		/// Filter string passed to profilerDiffs, selecting which diffs the store returns for a
		/// type.
		/// </summary>
		private string GetFilter(SystemChangeType type) {
			switch (type) {
				case SystemChangeType.Hardware: return "hardware";
				case SystemChangeType.Software: return "software";
				default: return string.Empty;
			}
		}

		protected override void ClearLogs() {
			foreach (SystemChangeType type in Enum.GetValues(typeof(SystemChangeType))) {
				profilerLogs[type].Clear();
				cachedChanges[type].Clear();
			}
		}

		protected override void AddEmptyLogsForDay() {
			foreach (SystemChangeType type in Enum.GetValues(typeof(SystemChangeType))) {
				profilerLogs[type].Add(new List<asapi.ProfilerDiffLog>());
				// Null marks the day as not yet parsed for this type.
				cachedChanges[type].Add(null);
			}
		}

		protected override bool UpdateLogsImp(asapi.EventDataStore eventDataStore, asapi.DateTime startDate, asapi.DateTime endDate) {
			bool newLogFound = false;
			foreach (KeyValuePair<SystemChangeType, List<List<asapi.ProfilerDiffLog>>> logKvp in profilerLogs) {
				// The store is queried once per change type, using that type's filter.
				asapi.ProfilerDiffLogList profilerDiffLogs = eventDataStore.profilerDiffs(startDate, endDate, GetFilter(logKvp.Key));
				for (uint i = 0; i < profilerDiffLogs.size(); i++) {
					asapi.ProfilerDiffLog diffLog = profilerDiffLogs.get(i);
					// Diffs with zero changes are ignored and do not count as new records.
					if (diffLog.numberOfChanges() >= 1) {
						DateTime diffDate = DateTimeUtility.ToSystemDateTime(diffLog.timeStamp());
						int logIndex = (diffDate - StartDate).Days;
						logKvp.Value[logIndex].Add(diffLog);
						// A change of either type sets the day to Information; the state is
						// assigned directly rather than ranked.
						dayStates[logIndex] = DayState.Information;
						newLogFound = true;
					}
				}
			}

			return newLogFound;
		}

		/// <summary>
		/// Parses any uncached day on the calling thread with no way to cancel, and returns an
		/// empty dictionary for days outside the range.
		/// </summary>
		public Dictionary<SystemChangeType, Dictionary<ChangeType, List<Change>>> GetLogs(DateTime day) {
			Dictionary<SystemChangeType, Dictionary<ChangeType, List<Change>>> result = new Dictionary<SystemChangeType, Dictionary<ChangeType, List<Change>>>();
			if (day >= StartDate && day <= EndDate) {
				int logIndex = (day - StartDate).Days;

				// Get the changes data for each view model: hw and software
				foreach (SystemChangeType type in Enum.GetValues(typeof(SystemChangeType))) {
					result.Add(type, GetDataForDay(type, logIndex, null));
				}
			}

			return result;
		}

		/// <summary>
		/// The worker is dereferenced below, so this method needs a non-null BackgroundWorker.
		/// </summary>
		public override void PreCacheDay(DateTime day, BackgroundWorker bgw) {
			if (day >= StartDate && day <= EndDate) {
				int dayIndex = (day - StartDate).Days;

				// For each view model: hw and software
				foreach (SystemChangeType type in Enum.GetValues(typeof(SystemChangeType))) {
					GetDataForDay(type, dayIndex, bgw);
				}

				// The tooltip gets the parsed changes only when the parse was not cancelled and a
				// tooltip exists for the day, which means the day has at least one change.
				if (!bgw.CancellationPending && toolTips[dayIndex] != null) {
					// And set the tooltip data after the operation has not been canceled (the view model will always succeed, as the controller will check the cancellation before starting any operation)
					toolTips[dayIndex].UpdateSystemChangesData(	cachedChanges[SystemChangeType.Software][dayIndex],
																cachedChanges[SystemChangeType.Hardware][dayIndex]);
				}
			}
		}

		/// <summary>
		/// Under the day's lock, a second caller for the same day waits and then reuses the cached
		/// result. After a cancelled parse, nothing is cached and the null entry is returned.
		/// </summary>
		private Dictionary<ChangeType, List<Change>> GetDataForDay(SystemChangeType type, int dayIndex, BackgroundWorker bgw) {
			lock (dayLocks[dayIndex]) {
				if (cachedChanges[type][dayIndex] == null) {
					ProfilerDiffLogHandler diffLogHandler = new ProfilerDiffLogHandler(true, new List<string>(), bgw);

					// Get the changes 
					ProfilerDiffLogIterator diffLogIterator = new ProfilerDiffLogIterator(profilerLogs[type][dayIndex], diffLogHandler, true);
					diffLogIterator.Iterate();

					if ((bgw == null) || !bgw.CancellationPending) {
						// and cache them, if the operation has succeeded 
						cachedChanges[type][dayIndex] = diffLogHandler.Changes;
					}
				}

				return cachedChanges[type][dayIndex];
			}
		}

		/// <summary>
		/// The tooltip starts with the raw diff lists for both types; the parsed details are added
		/// later through PreCacheDay.
		/// </summary>
		protected override LTTHistoryToolTipForm GetHistoryToolTip(int dayIndex) {
			Dictionary<SystemChangeType, List<asapi.ProfilerDiffLog>> dayChanges = new Dictionary<SystemChangeType, List<asapi.ProfilerDiffLog>>();
			foreach (KeyValuePair<SystemChangeType, List<List<asapi.ProfilerDiffLog>>> logKvp in profilerLogs) {
				dayChanges.Add(logKvp.Key, logKvp.Value[dayIndex]);
			}
			return new LTTHistoryToolTipForm(HistoryCategory.SystemChanges, dayChanges);
		}
	}

	/// <summary>
	/// Application crashes, OS crashes and unexpected shutdowns grouped by day, with each day's
	/// parsed events cached.
	/// </summary>
	class CriticalEventsHistoryLog : CategoryHistoryLog {
		/// <summary>
		/// Copies the fields of one alert. SearchTerm is set only for application crashes whose
		/// message matches one of the two patterns, and stays null otherwise.
		/// </summary>
		public class CriticalEvent {
			public readonly asapi.AlertType Type;
			public readonly string Message;
			public readonly DateTime TimeStamp;
			public string SearchTerm { get; private set; }

			public CriticalEvent(asapi.AlertLog log) {
				Type = log.type();
				Message = log.message();
				TimeStamp = DateTimeUtility.ToSystemDateTime(log.timeStamp());
				if (Type.operatorEquals(asapi.AlertType.APPLICATION_CRASH())) {
					// Each capture runs lazily up to the next whitespace. For "The program foo.exe
					// version 1.2 stopped", program is "foo.exe " and version is "1.2 ", so after
					// trimming SearchTerm is "foo.exe+1.2".
					System.Text.RegularExpressions.Regex nameToken = new System.Text.RegularExpressions.Regex(
						"the\\sprogram\\s(?<program>.+?\\s).*?version\\s(?<version>.+?\\s)",
						System.Text.RegularExpressions.RegexOptions.IgnoreCase);
					// Each capture runs up to the next comma. For "Faulting application app.exe,
					// version 2.0, faulting module m.dll, exception code 0x1,", SearchTerm becomes
					// "app.exe+2.0+m.dll+0x1".
					System.Text.RegularExpressions.Regex tokenized = new System.Text.RegularExpressions.Regex(
						"faulting\\sapplication\\s(?<program>.+?,).*?version\\s(?<version>.+?,).*faulting\\smodule\\s(?<module>.+?,).*exception\\scode\\s(?<code>.+?,)",
						System.Text.RegularExpressions.RegexOptions.IgnoreCase);
					System.Text.RegularExpressions.Match nameMatch = nameToken.Match(Message);
					System.Text.RegularExpressions.Match tokenMatch = tokenized.Match(Message);
					// When both patterns match, the first pattern wins.
					if (nameMatch.Success) {
						SearchTerm = nameMatch.Groups["program"].Value.Trim() + "+" + nameMatch.Groups["version"].Value.Trim();
					}
					else if (tokenMatch.Success) {
						SearchTerm = tokenMatch.Groups["program"].Value.TrimEnd(',') + "+" +
							tokenMatch.Groups["version"].Value.TrimEnd(',')+ "+" +
							tokenMatch.Groups["module"].Value.TrimEnd(',') + "+" +
							tokenMatch.Groups["code"].Value.TrimEnd(',');
					}
				}
			}
		}

		/// <summary>
		/// Raw alerts per day, holding only the three counted alert types.
		/// </summary>
		private List<List<asapi.AlertLog>> alertLogs;
		/// <summary>
		/// Parsed events per day; an entry stays null until a parse finishes without being
		/// cancelled.
		/// </summary>
		private List<List<CriticalEvent>> cachedData;

		public CriticalEventsHistoryLog(string localizedName) : base(localizedName) {
			alertLogs = new List<List<asapi.AlertLog>>();
			cachedData = new List<List<CriticalEvent>>();
		}

		protected override void ClearLogs() {
			alertLogs.Clear();
			cachedData.Clear();
		}

		protected override void AddEmptyLogsForDay() {
			alertLogs.Add(new List<asapi.AlertLog>());
			cachedData.Add(null);
		}

		protected override bool UpdateLogsImp(asapi.EventDataStore eventDataStore, asapi.DateTime startDate, asapi.DateTime endDate) {
			bool newLogFound = false;
			// All alert types are fetched, and the filter below keeps only the three crash and
			// shutdown types.
			asapi.AlertLogList logList = eventDataStore.alerts(startDate, endDate, asapi.AlertType.ALL());
			for (uint i = 0; i < logList.size(); i++) {
				asapi.AlertLog log = logList.get(i);
				DateTime logDateTime = DateTimeUtility.ToSystemDateTime(log.timeStamp());
				int logIndex = (logDateTime - StartDate).Days;
				if (log.type().operatorEquals(asapi.AlertType.APPLICATION_CRASH()) || log.type().operatorEquals(asapi.AlertType.OS_CRASH()) || log.type().operatorEquals(asapi.AlertType.OS_UNEXPECTED_SHUTDOWN())) {
					alertLogs[logIndex].Add(log);
					// Any counted alert sets the day to Medium by direct assignment.
					dayStates[logIndex] = DayState.Medium;
					newLogFound = true;
				}
			}
			return newLogFound;
		}

		/// <summary>
		/// Parses on the calling thread with no way to cancel, so the result is always cached for
		/// days in range.
		/// </summary>
		public List<CriticalEvent> GetLogs(DateTime day) {
			if (day >= StartDate && day <= EndDate) {
				int logIndex = (day - StartDate).Days;
				return GetDataForDay(logIndex, null);
			}
			return new List<CriticalEvent>();
		}

		public override void PreCacheDay(DateTime day, BackgroundWorker bgw) {
			if (day >= StartDate && day <= EndDate) {
				int logIndex = (day - StartDate).Days;
				GetDataForDay(logIndex, bgw);
			}
		}

		private List<CriticalEvent> GetDataForDay(int dayIndex, BackgroundWorker bgw) {
			lock (dayLocks[dayIndex]) {
				// The list is cached only when the loop was not cancelled, so a cancelled run
				// parses the day again on the next call.
				if (cachedData[dayIndex] == null) {
					List<CriticalEvent> events = new List<CriticalEvent>();
					foreach (asapi.AlertLog log in alertLogs[dayIndex]) {
						// Once cancellation is pending, the remaining alerts are skipped without
						// being parsed, and the partial list is then discarded below.
						if ((bgw == null) || !bgw.CancellationPending) {
							events.Add(new CriticalEvent(log));
						}
					}
					if ((bgw == null) || !bgw.CancellationPending) {
						cachedData[dayIndex] = events;
					}
				}
			}

			return cachedData[dayIndex];
		}

		/// <summary>
		/// The tooltip is built from the raw alerts, so it needs no parsing.
		/// </summary>
		protected override LTTHistoryToolTipForm GetHistoryToolTip(int dayIndex) {
			return new LTTHistoryToolTipForm(HistoryCategory.CriticalEvents, alertLogs[dayIndex]);
		}

		/// <summary>
		/// Returns the localized title for the three counted alert types and the type's own string
		/// for any other type.
		/// </summary>
		public static string GetAlertTitle(asapi.AlertType type) {
			if (type.operatorEquals(asapi.AlertType.APPLICATION_CRASH())) {
				return meldanix.models.properties.MeldanixLocalization.GetString("alertlog.apperror");
			}
			else if (type.operatorEquals(asapi.AlertType.OS_CRASH())) {
				return meldanix.models.properties.MeldanixLocalization.GetString("alertlog.oscrash");
			}
			else if (type.operatorEquals(asapi.AlertType.OS_UNEXPECTED_SHUTDOWN())) {
				return meldanix.models.properties.MeldanixLocalization.GetString("alertlog.osunexpectedshutdown");
			}
			return type.toString();
		}
	}
}
