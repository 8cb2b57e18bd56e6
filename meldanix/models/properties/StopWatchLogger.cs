using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using meldanix.helpers.externalinterfaces;

namespace meldanix.models.properties
{
	/// <summary>
	/// The start-up timing log. Clock gives the milliseconds since the process started;
	/// NoteClock keeps a named time, and NoteClockAndFlush writes every kept note to the log in
	/// time order. AddTimeMark logs at once the time since this logger was made and since the
	/// mark before.
	/// </summary>
	public class StopWatchLogger
	{
		public enum FlushedNotes
		{
			Launch
		}

		public const string noteProgramStatic = "Program class initialized";
		public const string noteProgramMain = "Program.Main entered";
		public const string noteViewContStartLoop = "View controller starting the UI loop";
		public const string noteMainWindowConstructed = "Main window constructed";
		public const string noteLinkPanelLoaded = "Link panel loaded";
		public const string noteStartPageInitBegin = "Start page initialization begun";
		public const string noteStartPageInitComplete = "Start page initialization complete";
		// Callers append the category name.
		public const string noteAIVPageLoadedForCat = "Action item page loaded for category ";
		public const string noteAIVPageShownForCat = "Action item page shown for category ";

		private static readonly MeldanixLog LOG = MeldanixLog.GetLogger( typeof(StopWatchLogger) );

		private static readonly Stopwatch watch_ = Stopwatch.StartNew();
		private static readonly double startOffset_ = ( DateTime.Now - Process.GetCurrentProcess().StartTime ).TotalMilliseconds;

		private static readonly List<KeyValuePair<string, double>> notes_ = new List<KeyValuePair<string, double>>();

		private readonly double created_ = Clock();
		private double lastMark_;

		public StopWatchLogger()
		{
			lastMark_ = created_;
		}

		/// <summary>
		/// Milliseconds since the process started.
		/// </summary>
		public static double Clock()
		{
			return startOffset_ + watch_.Elapsed.TotalMilliseconds;
		}

		public static void NoteClock( string name, double time )
		{
			lock ( notes_ )
			{
				notes_.Add( new KeyValuePair<string, double>( name, time ) );
			}
		}

		/// <summary>
		/// Notes the time under the name of the flush, then logs and forgets every note.
		/// </summary>
		public static void NoteClockAndFlush( FlushedNotes name, double time )
		{
			var report = new StringBuilder( "Timing of " + name + " (ms since process start):" );
			lock ( notes_ )
			{
				notes_.Add( new KeyValuePair<string, double>( name.ToString(), time ) );
				notes_.Sort( ( a, b ) => a.Value.CompareTo( b.Value ) );
				foreach ( KeyValuePair<string, double> note in notes_ )
				{
					report.AppendFormat( "{0}  {1,10:F1}  {2}", Environment.NewLine, note.Value, note.Key );
				}
				notes_.Clear();
			}
			LOG.Info( report.ToString() );
		}

		public void AddTimeMark( string mark )
		{
			double now = Clock();
			double sinceLast = now - lastMark_;
			lastMark_ = now;
			LOG.InfoFormat( "{0}: {1:F1} ms after start of timing, {2:F1} ms after the mark before", mark, now - created_, sinceLast );
		}
	}
}
