using asapi;

namespace meldanix.models.profiler
{
	/// <summary>
	/// Profiles the system: keeps a profile (an engine snapshot of the devices) each time, and
	/// compares the system with the least recent kept profile. The first profile is the original
	/// one, with nothing to compare against.
	/// </summary>
	public class Profiler
	{
		/// <summary>
		/// True when the last profile was the first one kept.
		/// </summary>
		public bool OriginalProfile { get; private set; }

		/// <summary>
		/// What changed since the least recent profile; null for an original profile.
		/// </summary>
		public Diff Diff { get; private set; }

		/// <summary>
		/// Compares the system with the least recent profile, then keeps the system's profile.
		/// Restricted to the current locale, profiles taken under another locale (language,
		/// customer or variant) are dropped first, so the comparison is with one of this locale.
		/// </summary>
		public void ProfileSystemAgainstLeastRecent( bool restrictToCurrentLocale )
		{
			SnapshotList profiles = new SnapshotList();
			uint kept = profiles.size();
			if ( restrictToCurrentLocale )
			{
				AsapiLocale current = asapicsharp.locale();
				for ( uint i = 0; i < profiles.size(); i++ )
				{
					Snapshot profile = profiles.get( i );
					AsapiLocale locale = profile.locale();
					if ( locale.language() != current.language() || locale.customer() != current.customer() || locale.variant() != current.variant() )
					{
						profile.remove();
						kept--;
					}
				}
			}
			OriginalProfile = kept == 0;
			Diff = OriginalProfile ? null : new Diff();
			new Snapshot().save();
		}
	}
}
