/*
 * Reads the most recent hardware scan from EventDataStoreStorage and offers it as a JavaScript
 * object literal string, as an IHardwareScanInfo or as a local DateTime. Given a reload callback,
 * each entry point registers it with ScriptFinishedObserver under its own fixed name for scripts
 * matching "hardwarescan", so the caller can query again once a scan finishes. The scan's test
 * results are reduced to the set of most severe outcomes through a five-level priority ranking.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

using asapi;

using PelviMex.Actions;
using PelviMex.Common;
using PelviMex.DataStore;
using PelviMex.SystemInformation;

using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.actions;
using meldanix.models.scriptlet.external;
using meldanix.models.scriptlet.observers;

namespace meldanix.models.scriptlet.customproperties
{
	public class LastHardwareCheckInfo
	{
		private static MeldanixLog LOG = MeldanixLog.GetLogger( typeof( LastHardwareCheckInfo ) );
		/// <summary>
		/// Builds text such as new Object({ lastRun: '&lt;time&gt;', hasLastRun: true, result:
		/// eval("&lt;list&gt;") }), or new Object({ hasLastRun: false}) when no scan exists; the
		/// stored GMT time is converted to local time first.
		/// </summary>
		public static string GetInfo( ExecuteOperationDelegate onReload )
		{
			if( null != onReload )
			{
				ScriptFinishedObserver.AddFixedObserver(
					"getLastHardwareCheckInfo",
					new Regex( "hardwarescan" ),
					s => onReload() );
			}

			var lastRunText = new StringBuilder();
			lastRunText.Append( "new Object({ " );

			var mostRecentScan = EventDataStoreStorage.Get.GetMostRecentHardwareScan();

			if( mostRecentScan != null )
			{
				var localLastRun = DateTimeUtilities.ConvertGmtToLocalTime( mostRecentScan.timeStamp() );
				var localLastRunString = DateTimeUtilities.ToUnlocalizedDateTime( localLastRun );
				lastRunText.Append( "lastRun: '" );
				lastRunText.Append( localLastRunString );
				lastRunText.Append( "', hasLastRun: true, " );

				lastRunText.Append( "result: eval(\"" );
				lastRunText.Append( CalculateScriptTestResult( mostRecentScan ) );
				lastRunText.Append( "\")" );
			}
			else
			{
				lastRunText.Append( "hasLastRun: false" );
			}

			lastRunText.Append( "})" );

			LOG.Debug( "LastHardwareCheck property failed: " + lastRunText.ToString() );

			return lastRunText.ToString();
		}

		public static IHardwareScanInfo GetLastScanObject( ExecuteOperationDelegate onReload )
		{
			if( null != onReload )
			{
				ScriptFinishedObserver.AddFixedObserver(
					"GetLastScanObject",
					new Regex( "hardwarescan" ),
					s => onReload() );
			}

			var mostRecentScan = EventDataStoreStorage.Get.GetMostRecentHardwareScan();

			if( null != mostRecentScan )
			{
				return new HardwareScanInfo( DateTimeUtilities.ConvertGmtToLocalTime( mostRecentScan.timeStamp() ),
					CalculateScriptTestResultList( mostRecentScan ) );
			}
			// With no scan this returns null rather than an object whose HasLastRun is false.
			return null;
		}

		public static System.DateTime GetTimeOfLastScan( ExecuteOperationDelegate onReload )
		{
			if( null != onReload )
			{
				ScriptFinishedObserver.AddFixedObserver(
					"getTimeOfLastScan",
					new Regex( "hardwarescan" ),
					s => onReload() );
			}

			if( null != EventDataStoreStorage.Get )
			{
				var mostRecentScan = EventDataStoreStorage.Get.GetMostRecentHardwareScan();

				if( null != mostRecentScan )
				{
					return DateTimeUtilities.ConvertGmtToLocalTime( mostRecentScan.timeStamp() );
				}
			}

			// DateTime.MinValue means either no data store or no recorded scan.
			return System.DateTime.MinValue;
		}

		/// <summary>
		/// Only acts when newTestResult is in resultListToCheck: a higher priority replaces the
		/// whole list, an equal one appends it once, a lower one is ignored. Example from priority
		/// 0: "PASS" gives 1 and [PASS], "NO MEDIA" then gives 4 and [NO MEDIA], "FAIL" then gives
		/// 5 and [FAIL].
		/// </summary>
		private static int AddTestResult( int currentPriority, List<string> resultListToCheck, int newPriority,
			string newTestResult, List<string> resultList )
		{
			if( resultListToCheck.Contains( newTestResult ) )
			{
				if( currentPriority < newPriority )
				{
					resultList.Clear();
					resultList.Add( newTestResult );
					return newPriority;
				}
				if( currentPriority == newPriority )
				{
					if( false == resultList.Contains( newTestResult ) )
					{
						resultList.Add( newTestResult );
					}
					return currentPriority;
				}
				return currentPriority;
			}
			return currentPriority;
		}

		/// <summary>
		/// Ranks failers 5, wayToMany 4, interesting 3, constructionFailers 2, passers 1; a result
		/// found in none of the lists never appears, so all-unknown results give an empty list.
		/// </summary>
		private static List<string> CalculateScriptTestResultList( asapi.ScriptLog script )
		{
			// testResults that indicate failure
			var failers = new List<string>( new[]
				{
					"FAIL",
					"LICENSEEXPIRED",
					"LICENSEAUTHENTICATIONFAILED",
					"UNKNOWN ERROR",
					"TIMED OUT",
					"DEVICE ABORTED",
					"DEVICE TESTING BLOCKED",
					"WARNING",
					"COMPLETED"
				} );
			var wayToMany = new List<string>( new[]
				{
					"NO MEDIA",
					"INCORRECT MEDIA",
					"NO CABLE",
					"NO CONNECTION",
					"NO INDICATOR",
					"DEVICE NOT TESTABLE",
					"NODIALTONE",
					"NO SIGNAL",
					"LOW SIGNAL STRENGTH",
					"MISCONFIGURED",
					"DEVICE DISABLED",
					"INSUFFICIENT PRIVILEGE",
					"DONGLECHECKFAILED"
				} );
			var constructionFailers = new List<string>( new[]
				{
					"CANNOT RUN",
					"NOT SUPPORTED",
					"BAD PARAMS",
					"DUPLICATE GUID",
					"NO DEVICE",
					"NO TEST",
					"NO MODULE",
					"EXEC FAILED",
					"MODULE FAILED TO START",
					"EXITED ABNORMALLY",
					"MAX TIME EXCEEDED",
					"NOTAPPLICABLE",
					"INDETERMINATE",
					"SKIPPED",
					"TEST NOT AVAILABLE IN DEMO",
					"UNKNOWN_PARTS_FOUND",
					"AMBIGUOUS_PARTS_FOUND",
					"PARTS_MATCH_COMPLETED",
					"TESTING IN PROGRESS",
					"TEST NOT STARTED",
					"DEVICE BUSY",
					"INTERNAL ERROR"
				} );
			var interesting = new List<string>( new[]
				{
					"USER ABORTED",
					"TESTINGHALTED"
				} );
			var passers = new List<string>( new[]
				{
					"PASS"
				} );
			var testResultList = new List<string>();
			var currentPriority = 0;

			var testResults = new List<String>();
			// Collects each sub-test's result string in run-log order.
			for( uint index = 0; index < script.testRunLogCount(); ++index )
			{
				testResults.Add( script.testRunLogAtIndex( index ).result().toString() );
			}

			// If there aren't any sub tests that filled in, use the script result.
			if( 0 == testResults.Count )
			{
				testResults.Add( script.result().toString() );
			}

			// No string is in more than one list, so for each result at most one of these calls
			// can change the list.
			foreach( var testResult in testResults )
			{
				currentPriority = AddTestResult( currentPriority, failers, 5, testResult, testResultList );
				currentPriority = AddTestResult( currentPriority, wayToMany, 4, testResult, testResultList );
				currentPriority = AddTestResult( currentPriority, interesting, 3, testResult, testResultList );
				currentPriority = AddTestResult( currentPriority, constructionFailers, 2, testResult, testResultList );
				currentPriority = AddTestResult( currentPriority, passers, 1, testResult, testResultList );
			}
			return testResultList;
		}

		/// <summary>
		/// Converts the reduced list into the evalable JavaScript string that GetInfo places inside
		/// eval("...").
		/// </summary>
		private static string CalculateScriptTestResult( asapi.ScriptLog script )
		{
			return UtilityFunctions.EvalableJavaScriptString( CalculateScriptTestResultList( script ) );
		}
	}
}
