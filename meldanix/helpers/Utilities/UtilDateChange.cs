using System.Collections.Generic;
using System.Threading;
using meldanix.helpers.externalinterfaces;

namespace meldanix.helpers.Utilities
{
	/// <summary>
	/// Tells its observers when the date changes (at midnight, or when the clock is set to
	/// another day). It looks once a minute and calls them on its timer's thread.
	/// </summary>
	public class UtilDateChange
	{
		private static readonly UtilDateChange instance_ = new UtilDateChange();

		private readonly List<ExecuteOperationDelegate> observers_ = new List<ExecuteOperationDelegate>();
		private readonly Timer timer_;
		private System.DateTime date_ = System.DateTime.Today;

		private UtilDateChange()
		{
			timer_ = new Timer( Check, null, 60000, 60000 );
		}

		public static UtilDateChange Instance
		{
			get { return instance_; }
		}

		public void ObserveDateChange( ExecuteOperationDelegate observer )
		{
			lock ( observers_ )
			{
				observers_.Add( observer );
			}
		}

		private void Check( object state )
		{
			if ( System.DateTime.Today == date_ )
			{
				return;
			}
			date_ = System.DateTime.Today;
			List<ExecuteOperationDelegate> observers;
			lock ( observers_ )
			{
				observers = new List<ExecuteOperationDelegate>( observers_ );
			}
			foreach ( ExecuteOperationDelegate observer in observers )
			{
				observer();
			}
		}
	}
}
