// Stand-in for the Windows Task Scheduler service, which Mono does not have: the scheduled tasks
// registered on the machine, by name, each with the program it runs, whether it is enabled and its
// one repeating trigger. They are kept in tasks.xml in the stand-ins' data folder
// (MELDANIX_DATA_DIR, else "Meldanix" under the user's application-data folder), so a schedule
// outlives the program as it does in Windows. Nothing is ever run: there is no scheduler here.
using System;
using System.Globalization;
using System.IO;
using System.Xml;

namespace meldanix.stubs.taskscheduler
{
	/// <summary>
	/// How often a trigger repeats: every week, month or three months from its start, or on the
	/// last day of every month at the start's time.
	/// </summary>
	public enum TriggerRepeat
	{
		Weekly,
		Monthly,
		Quarterly,
		LastDayOfMonth
	}

	/// <summary>
	/// One registered task.
	/// </summary>
	public class ScheduledTask
	{
		public string Name;
		public string Command;
		public string Arguments;
		public bool Enabled;
		public TriggerRepeat Repeat;
		public DateTime Start;

		/// <summary>
		/// The first time of the trigger after now (the start itself while it is ahead).
		/// </summary>
		public DateTime NextRun
		{
			get
			{
				DateTime now = DateTime.Now;
				DateTime next = Repeat == TriggerRepeat.LastDayOfMonth ? LastDayOf( Start ) : Start;
				for ( int step = 1; next <= now; step++ )
				{
					switch ( Repeat )
					{
						case TriggerRepeat.Weekly: next = Start.AddDays( 7 * step ); break;
						case TriggerRepeat.Monthly: next = Start.AddMonths( step ); break;
						case TriggerRepeat.Quarterly: next = Start.AddMonths( 3 * step ); break;
						default: next = LastDayOf( Start.AddMonths( step ) ); break;
					}
				}
				return next;
			}
		}

		private static DateTime LastDayOf( DateTime time )
		{
			return new DateTime( time.Year, time.Month, DateTime.DaysInMonth( time.Year, time.Month ), time.Hour, time.Minute, time.Second );
		}
	}

	/// <summary>
	/// The tasks of the machine.
	/// </summary>
	public static class TaskScheduler
	{
		private const string FILE_NAME = "tasks.xml";
		private static readonly object gate_ = new object();

		private static string FilePath
		{
			get { return Path.Combine( NativeHeap.DataFolder(), FILE_NAME ); }
		}

		/// <summary>
		/// The task of that name, or null when none is registered.
		/// </summary>
		public static ScheduledTask GetTask( string name )
		{
			lock ( gate_ )
			{
				XmlElement element = Find( Load(), name );
				if ( element == null )
				{
					return null;
				}
				return new ScheduledTask
				{
					Name = name,
					Command = element.GetAttribute( "command" ),
					Arguments = element.GetAttribute( "arguments" ),
					Enabled = element.GetAttribute( "enabled" ) == "true",
					Repeat = (TriggerRepeat)Enum.Parse( typeof( TriggerRepeat ), element.GetAttribute( "repeat" ) ),
					Start = DateTime.Parse( element.GetAttribute( "start" ), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind )
				};
			}
		}

		/// <summary>
		/// Registers the task, in place of any task of the same name.
		/// </summary>
		public static void RegisterTask( ScheduledTask task )
		{
			lock ( gate_ )
			{
				XmlDocument document = Load();
				XmlElement element = Find( document, task.Name );
				if ( element == null )
				{
					element = document.CreateElement( "Task" );
					document.DocumentElement.AppendChild( element );
				}
				element.SetAttribute( "name", task.Name );
				element.SetAttribute( "command", task.Command );
				element.SetAttribute( "arguments", task.Arguments );
				element.SetAttribute( "enabled", task.Enabled ? "true" : "false" );
				element.SetAttribute( "repeat", task.Repeat.ToString() );
				element.SetAttribute( "start", task.Start.ToString( "s", CultureInfo.InvariantCulture ) );
				Directory.CreateDirectory( Path.GetDirectoryName( FilePath ) );
				document.Save( FilePath );
			}
		}

		private static XmlDocument Load()
		{
			XmlDocument document = new XmlDocument();
			if ( File.Exists( FilePath ) )
			{
				document.Load( FilePath );
			}
			else
			{
				document.AppendChild( document.CreateElement( "Tasks" ) );
			}
			return document;
		}

		private static XmlElement Find( XmlDocument document, string name )
		{
			foreach ( XmlElement element in document.DocumentElement.SelectNodes( "Task" ) )
			{
				if ( element.GetAttribute( "name" ) == name )
				{
					return element;
				}
			}
			return null;
		}
	}
}
