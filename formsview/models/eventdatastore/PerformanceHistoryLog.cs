/*
 * Keeps a per-day history of performance-related profiler changes for the date window held by the
 * base class. Two parallel structures are indexed by days since StartDate: raw ProfilerDiffLogs
 * per day, and per-category cached breakdowns of those logs. AddEmptyLogsForDay appends one slot
 * to each so the indexes stay aligned. UpdateLogsImp fills the raw lists from the event data store
 * and raises day states. GetDataForDay lazily turns a day's raw logs into change breakdowns under
 * that day's lock, filling both categories in one pass, and then refreshes the day's tooltip.
 * PreCacheDay lets a BackgroundWorker warm this cache ahead of GetLogs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using asapi;
using formsview.views.custom.controls.carecenter;
using meldanix.models.datetime;
using meldanix.models.eventdatastore;
using meldanix.models.properties;

namespace formsview.models.eventdatastore
{
	class PerformanceHistoryLog : CategoryHistoryLog
	{
		/// <summary>
		/// One list of raw diff logs per day; the index is the number of days since StartDate.
		/// </summary>
		List<List<ProfilerDiffLog>> profilerLogs;
		/// <summary>
		/// For each category, one entry per day; null means the day has not been computed yet. Both
		/// categories are filled together in GetDataForDay.
		/// </summary>
		Dictionary<PerformanceCategory, List<Dictionary<ChangeType, List<Change>>>> cachedChanges;
		List<string> capabilities;

		public PerformanceHistoryLog( string localizedName ) : base( localizedName )
		{
			profilerLogs = new List<List<ProfilerDiffLog>>();
			cachedChanges = new Dictionary<PerformanceCategory, List<Dictionary<ChangeType, List<Change>>>>();
			capabilities = new List<string>();
			foreach ( PerformanceCategory cat in Enum.GetValues( typeof(PerformanceCategory) ) )
			{
				cachedChanges.Add( cat, new List<Dictionary<ChangeType, List<Change>>>() );
			}
			// These two localized descriptions are passed to every ProfilerDiffLogHandler created
			// in GetDataForDay.
			capabilities.Add( MeldanixLocalization.GetAlternateString( "libMatrix", "CapabilityImp.OperatingSystem.Description" ) );
			capabilities.Add( MeldanixLocalization.GetAlternateString( "libMatrix", "CapabilityImp.Service.Description" ) );
		}

		public enum PerformanceCategory
		{
			StartupPrograms,
			Services
		}

		protected override void ClearLogs()
		{
			profilerLogs.Clear();
			foreach ( PerformanceCategory cat in Enum.GetValues( typeof(PerformanceCategory) ) )
			{
				cachedChanges[cat].Clear();
			}
		}

		protected override void AddEmptyLogsForDay()
		{
			profilerLogs.Add( new List<ProfilerDiffLog>() );
			foreach ( PerformanceCategory cat in Enum.GetValues( typeof(PerformanceCategory) ) )
			{
				// A null slot marks the day as not yet computed.
				cachedChanges[cat].Add( null );
			}
		}

		protected override bool UpdateLogsImp( EventDataStore eventDataStore, asapi.DateTime startDate, asapi.DateTime endDate )
		{
			ProfilerDiffLogList profilerLogList = eventDataStore.profilerDiffs( startDate, endDate, "performance" );
			bool updated = false;
			for ( uint i = 0; i < profilerLogList.size(); i++ )
			{
				ProfilerDiffLog profilerLog = profilerLogList.get( i );
				// Logs with no changes are skipped, so they neither add entries nor change day
				// states.
				if ( profilerLog.numberOfChanges() >= 1 )
				{
					System.DateTime changeTime = DateTimeUtility.ToSystemDateTime( profilerLog.timeStamp() );
					// TimeSpan.Days truncates; a timestamp 2 days and 5 hours after StartDate
					// lands at index 2.
					int dayIndex = ( changeTime - StartDate ).Days;
					profilerLogs[dayIndex].Add( profilerLog );
					DayState state = dayStates[dayIndex];
					// The state is only ever raised to Information; a day already at a higher
					// state keeps it, which depends on the DayState enum's ordering.
					if ( state < DayState.Information )
					{
						dayStates[dayIndex] = DayState.Information;
					}
					updated = true;
				}
			}
			return updated;
		}

		public Dictionary<PerformanceCategory, Dictionary<ChangeType, List<Change>>> GetLogs( System.DateTime day )
		{
			Dictionary<PerformanceCategory, Dictionary<ChangeType, List<Change>>> changesBreakdown = new Dictionary<PerformanceCategory, Dictionary<ChangeType,List<Change>>>();
			// A day outside the window yields an empty dictionary rather than null.
			if ( day >= StartDate && day <= EndDate )
			{
				int dayIndex = ( day - StartDate ).Days;
				changesBreakdown.Add( PerformanceCategory.StartupPrograms, GetDataForDay( PerformanceCategory.StartupPrograms, dayIndex, null ) );
				changesBreakdown.Add( PerformanceCategory.Services, GetDataForDay( PerformanceCategory.Services, dayIndex, null ) );
			}
			return changesBreakdown;
		}

		public override void PreCacheDay( System.DateTime day, BackgroundWorker bgw )
		{
			if ( day >= StartDate && day <= EndDate )
			{
				int dayIndex = ( day - StartDate ).Days;
				// Only StartupPrograms is requested, but GetDataForDay computes and caches both
				// categories at once.
				GetDataForDay( PerformanceCategory.StartupPrograms, dayIndex, bgw );
			}
		}

		Dictionary<ChangeType, List<Change>> GetDataForDay( PerformanceCategory type, int dayIndex, BackgroundWorker bgw )
		{
			bool updated = false;
			lock ( dayLocks[dayIndex] )
			{
				// A single handler pass produces both categories, so the day is recomputed if
				// either slot is still null.
				if ( ( cachedChanges[PerformanceCategory.Services][dayIndex] == null ) || ( cachedChanges[PerformanceCategory.StartupPrograms][dayIndex] == null ) )
				{
					ProfilerDiffLogHandler profilerHandler = new ProfilerDiffLogHandler( true, capabilities, bgw );
					ProfilerDiffLogIterator iterator = new ProfilerDiffLogIterator( profilerLogs[dayIndex], profilerHandler, true );
					iterator.Iterate();
					// If the worker was cancelled, the results are discarded and the slots stay
					// null, so the next call computes the day again.
					if ( bgw == null || !bgw.CancellationPending )
					{
						cachedChanges[PerformanceCategory.Services][dayIndex] = profilerHandler.Changes;
						cachedChanges[PerformanceCategory.StartupPrograms][dayIndex] = profilerHandler.StartupProcessChanges;
						updated = true;
					}
				}
			}
			// The tooltip is refreshed outside the lock, and only when this call filled the cache.
			if ( updated && toolTips[dayIndex] != null )
			{
				// Update the DayToolTip post cache update
				toolTips[dayIndex].UpdatePerformanceData( cachedChanges[PerformanceCategory.Services][dayIndex], cachedChanges[PerformanceCategory.StartupPrograms][dayIndex] );
			}
			// Can return null when the computation was cancelled.
			return cachedChanges[type][dayIndex];
		}

		protected override LTTHistoryToolTipForm GetHistoryToolTip( int dayIndex )
		{
			return new LTTHistoryToolTipForm( HistoryCategory.Performance, profilerLogs[dayIndex].Count );
		}
	}
}
