// Stand-in for the Windows programs the pages start (Device Manager, the Control Panel and its
// applets, the defragmenter, Remote Assistance, applauncher.exe, rundll32 entries..., and the
// browser a web address opens in), which are not on this machine: a start is recorded, as the
// program and its arguments, and nothing runs.
using System.Collections.Generic;

namespace meldanix.stubs.windowstools
{
	public static class WindowsPrograms
	{
		private static readonly List<string> started_ = new List<string>();

		/// <summary>
		/// Records the start of program with its arguments in its working folder; a start always
		/// succeeds.
		/// </summary>
		public static bool Start( string program, string arguments, string workingDirectory )
		{
			lock ( started_ )
			{
				started_.Add( string.IsNullOrEmpty( arguments ) ? program : program + " " + arguments );
			}
			return true;
		}

		/// <summary>
		/// Each start asked for, oldest first, as "program arguments".
		/// </summary>
		public static List<string> Started
		{
			get
			{
				lock ( started_ )
				{
					return new List<string>( started_ );
				}
			}
		}
	}
}
