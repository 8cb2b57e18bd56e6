using System;
using System.Collections.Generic;
using meldanix.helpers.externalinterfaces;

namespace meldanix.models.properties.commandline
{
	/// <summary>
	/// The options given to the program. Each is written with a leading '-'; the options that
	/// take an argument read the next word. An unknown option, an option that lacks its
	/// argument, and a word that follows no option are logged and left out.
	/// </summary>
	public class CommandLineManager
	{
		private static readonly MeldanixLog LOG = MeldanixLog.GetLogger( typeof(CommandLineManager) );

		/// <summary>
		/// The options that take an argument: a device capability, a start page, a script to
		/// run, a file for the test-run output.
		/// </summary>
		private static readonly string[] OPTIONS_WITH_ARGUMENT = {
			"helpandsupport", "lttstartingpage", "runscript", "runscriptwithhas", "testrunoutput"
		};

		private static readonly string[] FLAGS = {
			"debugpause", "debugdisablecatchall", "fh", "systeminformation", "backgroundmon", "burnin",
			"silentenumeration", "dashboard", "runprofiler", "sandbox", "qamode"
		};

		private readonly Dictionary<string, CommandLineOption> given_ = new Dictionary<string, CommandLineOption>();

		public CommandLineManager( string[] args )
		{
			for ( int i = 0; i < args.Length; i++ )
			{
				string word = args[i];
				if ( !word.StartsWith( "-" ) )
				{
					LOG.Warn( "Ignored command-line word that follows no option: " + word );
					continue;
				}
				string name = word.Substring( 1 );
				if ( Array.IndexOf( FLAGS, name ) >= 0 )
				{
					given_[name] = new CommandLineOption( name, null );
				}
				else if ( Array.IndexOf( OPTIONS_WITH_ARGUMENT, name ) >= 0 )
				{
					if ( i + 1 < args.Length && !args[i + 1].StartsWith( "-" ) )
					{
						given_[name] = new CommandLineOption( name, args[++i] );
					}
					else
					{
						LOG.Warn( "Ignored command-line option that lacks its argument: " + word );
					}
				}
				else
				{
					LOG.Warn( "Ignored unknown command-line option: " + word );
				}
			}
		}

		/// <summary>
		/// The option of that name (without '-') if it was given, otherwise null.
		/// </summary>
		public CommandLineOption GetGivenOptionFromString( string name )
		{
			CommandLineOption option;
			return given_.TryGetValue( name, out option ) ? option : null;
		}

		public bool HasGivenOption( string name )
		{
			return given_.ContainsKey( name );
		}
	}
}
