using System.Collections.Generic;
using asapi;
using meldanix.models.datetime;

namespace meldanix.models.eventdatastore
{
	/// <summary>
	/// Walks the device changes behind logged profile differences. The engine logs a difference
	/// when it keeps a profile; the changes are those between that profile and the one kept
	/// before it, told to the handler device by device until the handler is cancelled.
	/// </summary>
	public class ProfilerDiffLogIterator
	{
		private readonly List<ProfilerDiffLog> logs_;
		private readonly ProfilerDiffLogHandler handler_;
		private readonly bool newestFirst_;

		public ProfilerDiffLogIterator( List<ProfilerDiffLog> logs, ProfilerDiffLogHandler handler, bool newestFirst )
		{
			logs_ = logs;
			handler_ = handler;
			newestFirst_ = newestFirst;
		}

		public void Iterate()
		{
			List<ProfilerDiffLog> logs = new List<ProfilerDiffLog>( logs_ );
			logs.Sort( ( a, b ) => a.timeStamp().getUnixTimeStamp().CompareTo( b.timeStamp().getUnixTimeStamp() ) );
			if ( newestFirst_ )
			{
				logs.Reverse();
			}
			SnapshotList profiles = new SnapshotList();
			foreach ( ProfilerDiffLog log in logs )
			{
				if ( handler_.Cancelled )
				{
					return;
				}
				int time = log.timeStamp().getUnixTimeStamp();
				for ( uint i = 1; i < profiles.size(); i++ )
				{
					Snapshot after = profiles.get( i );
					if ( after.timeStamp().getUnixTimeStamp() == time )
					{
						Compare( profiles.get( i - 1 ), after, DateTimeUtility.ToSystemDateTime( log.timeStamp() ) );
						break;
					}
				}
			}
		}

		private void Compare( Snapshot before, Snapshot after, System.DateTime time )
		{
			Dictionary<string, Device> old = Devices( before );
			foreach ( Device device in Devices( after ).Values )
			{
				if ( handler_.Cancelled )
				{
					return;
				}
				Device was;
				if ( !old.TryGetValue( device.guid(), out was ) )
				{
					handler_.HandleChange( ChangeType.Added, device, Listing( device ), time );
					continue;
				}
				old.Remove( device.guid() );
				List<string> differences = Differences( was, device );
				if ( differences.Count > 0 )
				{
					handler_.HandleChange( ChangeType.Changed, device, differences, time );
				}
			}
			foreach ( Device device in old.Values )
			{
				if ( handler_.Cancelled )
				{
					return;
				}
				handler_.HandleChange( ChangeType.Removed, device, Listing( device ), time );
			}
		}

		private static Dictionary<string, Device> Devices( Snapshot profile )
		{
			Dictionary<string, Device> devices = new Dictionary<string, Device>();
			for ( uint i = 0; i < profile.deviceCount(); i++ )
			{
				Device d = profile.deviceAtIndex( i );
				devices[d.guid()] = d;
			}
			return devices;
		}

		/// <summary>
		/// A device's properties as "name: value", by key, leaving out those whose value moves by
		/// itself.
		/// </summary>
		private static SortedDictionary<string, string> Properties( Device device )
		{
			SortedDictionary<string, string> properties = new SortedDictionary<string, string>();
			for ( DeviceProperty p = device.firstProperty( PropertyCategory.ALL() ); p != null; p = device.nextProperty() )
			{
				if ( !p.category().isCapable( PropertyCategory.Volatile() ) )
				{
					properties[p.key()] = p.localizedName() + ": " + p.value().toString();
				}
			}
			return properties;
		}

		private static List<string> Listing( Device device )
		{
			return new List<string>( Properties( device ).Values );
		}

		/// <summary>
		/// Each property that is new, gone or of another value, as its line before and after.
		/// </summary>
		private static List<string> Differences( Device before, Device after )
		{
			SortedDictionary<string, string> was = Properties( before ), now = Properties( after );
			List<string> differences = new List<string>();
			foreach ( KeyValuePair<string, string> p in was )
			{
				string value;
				if ( !now.TryGetValue( p.Key, out value ) || value != p.Value )
				{
					differences.Add( p.Value + " -> " + ( value ?? "" ) );
				}
			}
			foreach ( KeyValuePair<string, string> p in now )
			{
				if ( !was.ContainsKey( p.Key ) )
				{
					differences.Add( " -> " + p.Value );
				}
			}
			return differences;
		}
	}
}
