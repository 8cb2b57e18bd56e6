using System.Diagnostics;

namespace meldanix.helpers.Utilities
{
	public static class UtilSplashKiller
	{
		/// <summary>Ends the splash screen the program's launcher shows while the program starts (a process named "splash").</summary>
		public static void KillSplashScreens()
		{
			foreach ( Process splash in Process.GetProcessesByName( "splash" ) )
			{
				try
				{
					splash.Kill();
				}
				catch ( System.InvalidOperationException )
				{
					// It ended by itself meanwhile.
				}
				finally
				{
					splash.Dispose();
				}
			}
		}
	}
}
