using System;
using System.IO;

namespace PelviMex.Utilities.SystemInformation
{
	/// <summary>
	/// The drive that holds the operating system.
	/// </summary>
	public static class SystemDrive
	{
		/// <summary>
		/// The drive named by %SystemDrive%, or the one the program runs from when that is not set;
		/// null when the drive cannot be read.
		/// </summary>
		public static DriveInfo GetInfo()
		{
			try
			{
				string drive = Environment.GetEnvironmentVariable("SystemDrive");
				var info = new DriveInfo(string.IsNullOrEmpty(drive) ? Path.GetPathRoot(AppDomain.CurrentDomain.BaseDirectory) : drive);
				return info.IsReady ? info : null;
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
