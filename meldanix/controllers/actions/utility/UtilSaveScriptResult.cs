using System;
using System.IO;
using asapi;
using meldanix.models.properties;

namespace meldanix.controllers.actions.utility
{
	/// <summary>
	/// Keeps the results of runs in files: one file per run (the script with its results, as the
	/// engine saves it) in the folder AUTOSAVE_FILE_LOCATION names, else in logs beside the
	/// program; and a line per run appended to the rolling history SAVE_ROLLINGHISTORY_FILENAME.
	/// </summary>
	public static class UtilSaveScriptResult
	{
		/// <summary>
		/// Saves the run as "script[ device] yyyyMMdd-HHmmss.xml"; device may be null. A script
		/// built on a page (the custom script editor's) has no name, only its description.
		/// </summary>
		public static void SaveScriptResultFile( Script script, Device device )
		{
			string folder = AppSetting.AUTOSAVE_FILE_LOCATION.StringValue;
			if ( String.IsNullOrEmpty( folder ) )
			{
				folder = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "logs" );
			}
			Directory.CreateDirectory( folder );
			string name = ( String.IsNullOrEmpty( script.name() ) ? script.description() : script.name() ) + ( device != null ? " " + device.name() : "" ) + " " + System.DateTime.Now.ToString( "yyyyMMdd-HHmmss" );
			foreach ( char c in Path.GetInvalidFileNameChars() )
			{
				name = name.Replace( c, '_' );
			}
			script.save( Path.Combine( folder, name + ".xml" ) );
		}

		/// <summary>
		/// Appends the time, the script, its result and its summary to the rolling history.
		/// </summary>
		public static void SaveScriptRollingHistory( Script script )
		{
			File.AppendAllText( AppSetting.SAVE_ROLLINGHISTORY_FILENAME.StringValue,
				String.Format( "{0:u}\t{1}\t{2}\t{3}{4}", System.DateTime.Now, script.name(), script.result().toString(), script.finalSummary(), Environment.NewLine ) );
		}
	}
}
