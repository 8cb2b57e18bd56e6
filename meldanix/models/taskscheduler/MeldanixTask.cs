using System;
using System.Windows.Forms;
using meldanix.stubs.taskscheduler;

namespace meldanix.models.taskscheduler
{
	/// <summary>
	/// The program's scheduled background scan: a task of the task scheduler that starts this
	/// program with -backgroundmon on a repeating date, running the background scan's script as
	/// -runscript runs one. SCHEDULED_TASKS names the task.
	/// </summary>
	public class MeldanixTask : IDisposable
	{
		public const string BACKGROUND_SCAN_ARGUMENTS = "-backgroundmon -runscript scripts\\backgroundmon.xml";

		public enum TaskFrequency
		{
			Weekly,
			Monthly,
			Quarterly,
			LastDay
		}

		/// <summary>
		/// Disabled registers the task turned off. IsTorritix marks the maker's other brand, whose
		/// task is otherwise the same.
		/// </summary>
		[Flags]
		public enum TaskFeatures
		{
			Disabled = 1,
			IsTorritix = 2
		}

		private readonly string name_;

		private MeldanixTask( string name )
		{
			name_ = name;
		}

		/// <summary>
		/// The task the setting names; an empty setting names none, which never exists.
		/// </summary>
		public static MeldanixTask TaskFromAppSettingString( string setting )
		{
			return new MeldanixTask( setting == null ? "" : setting.Trim() );
		}

		private ScheduledTask Registered
		{
			get { return name_.Length == 0 ? null : TaskScheduler.GetTask( name_ ); }
		}

		public bool Exists()
		{
			return Registered != null;
		}

		/// <summary>
		/// The task exists and starts this program's background scan.
		/// </summary>
		public bool IsCorrectlyConfigured()
		{
			ScheduledTask task = Registered;
			return task != null && string.Equals( task.Command, Application.ExecutablePath, StringComparison.OrdinalIgnoreCase )
				&& task.Arguments == BACKGROUND_SCAN_ARGUMENTS;
		}

		public bool Enabled
		{
			get
			{
				ScheduledTask task = Registered;
				return task != null && task.Enabled;
			}
		}

		/// <summary>
		/// DateTime.MinValue when the task does not exist.
		/// </summary>
		public DateTime NextRun
		{
			get
			{
				ScheduledTask task = Registered;
				return task == null ? DateTime.MinValue : task.NextRun;
			}
		}

		public TaskFrequency Frequency
		{
			get
			{
				ScheduledTask task = Registered;
				return task == null ? TaskFrequency.Monthly : FrequencyOf( task.Repeat );
			}
		}

		/// <summary>
		/// Whether the given schedule differs from the registered one (or none is registered).
		/// </summary>
		public bool IsChanged( DateTime nextRun, TaskFrequency frequency, bool enabled )
		{
			ScheduledTask task = Registered;
			return task == null || task.Enabled != enabled || FrequencyOf( task.Repeat ) != frequency || task.NextRun != nextRun;
		}

		public bool CreateNew( DateTime nextRun, TaskFrequency frequency, TaskFeatures features )
		{
			if ( name_.Length == 0 || Exists() )
			{
				return false;
			}
			Register( nextRun, frequency, features );
			return true;
		}

		public bool ChangeExisting( DateTime nextRun, TaskFrequency frequency, TaskFeatures features )
		{
			if ( !Exists() )
			{
				return false;
			}
			Register( nextRun, frequency, features );
			return true;
		}

		private void Register( DateTime nextRun, TaskFrequency frequency, TaskFeatures features )
		{
			TaskScheduler.RegisterTask( new ScheduledTask
			{
				Name = name_,
				Command = Application.ExecutablePath,
				Arguments = BACKGROUND_SCAN_ARGUMENTS,
				Enabled = ( features & TaskFeatures.Disabled ) == 0,
				Repeat = RepeatOf( frequency ),
				Start = nextRun
			} );
		}

		/// <summary>
		/// The task is read from the scheduler at each use, so nothing is held between uses.
		/// </summary>
		public void Dispose()
		{
		}

		private static TriggerRepeat RepeatOf( TaskFrequency frequency )
		{
			switch ( frequency )
			{
				case TaskFrequency.Weekly: return TriggerRepeat.Weekly;
				case TaskFrequency.Quarterly: return TriggerRepeat.Quarterly;
				case TaskFrequency.LastDay: return TriggerRepeat.LastDayOfMonth;
				default: return TriggerRepeat.Monthly;
			}
		}

		private static TaskFrequency FrequencyOf( TriggerRepeat repeat )
		{
			switch ( repeat )
			{
				case TriggerRepeat.Weekly: return TaskFrequency.Weekly;
				case TriggerRepeat.Quarterly: return TaskFrequency.Quarterly;
				case TriggerRepeat.LastDayOfMonth: return TaskFrequency.LastDay;
				default: return TaskFrequency.Monthly;
			}
		}
	}
}
