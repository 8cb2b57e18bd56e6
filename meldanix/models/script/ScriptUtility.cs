using asapi;

namespace meldanix.models.script
{
	/// <summary>
	/// What the test pages ask of a script, and the new scripts they make from one. A method that
	/// gives a script gives a new one and leaves its argument as it was.
	/// </summary>
	public static class ScriptUtility
	{
		/// <summary>A new script: the first script's settings and tests, then the second's tests.</summary>
		public static Script Append( Script script, Script more )
		{
			Script result = new Script( script );
			for ( uint i = 0; i < more.testRunSpecCount(); i++ )
			{
				result.append( more.testRunSpecAtIndex( i ) );
			}
			return result;
		}

		/// <summary>A copy of the script's tests for the device only; every test when the device is null.</summary>
		public static Script RestrictToDevice( Script script, Device device )
		{
			Script result = new Script( script );
			if ( device != null )
			{
				for ( uint i = result.testRunSpecCount(); i > 0; i-- )
				{
					if ( result.testRunSpecAtIndex( i - 1 ).device().guid() != device.guid() )
					{
						result.remove( i - 1 );
					}
				}
			}
			return result;
		}

		/// <summary>The script as written, with no results, to be run again.</summary>
		public static Script CloneToNotRunnedScript( Script script )
		{
			return new Script( script );
		}

		/// <summary>The script as written, with no results, to be run the given number of passes.</summary>
		public static Script CloneToNotRunnedScript( Script script, uint passes )
		{
			Script result = new Script( script );
			result.setPasses( passes );
			return result;
		}

		/// <summary>A copy of the script without its benchmarks and other tests that diagnose nothing.</summary>
		public static Script RemoveNonDiagnosticTests( Script script )
		{
			Script result = new Script( script );
			for ( uint i = result.testRunSpecCount(); i > 0; i-- )
			{
				if ( result.testRunSpecAtIndex( i - 1 ).test().type() != Test.TestType.DIAGNOSTIC )
				{
					result.remove( i - 1 );
				}
			}
			return result;
		}

		/// <summary>Opens the tray of every optical drive the script tested.</summary>
		public static void EjectCDIfOpticalTested( Script script )
		{
			for ( uint i = 0; i < script.testRunSpecCount(); i++ )
			{
				Device device = script.testRunSpecAtIndex( i ).device();
				if ( device.capabilities().isCapable( DeviceCapability.Optical() ) )
				{
					device.ejectOpticalDrive();
				}
			}
		}

		public static bool HasInteractiveTests( Script script )
		{
			return ScriptContainsInteractiveTests( script );
		}

		/// <summary>True when some test of the script asks the user.</summary>
		public static bool ScriptContainsInteractiveTests( this Script script )
		{
			for ( uint i = 0; i < script.testRunSpecCount(); i++ )
			{
				if ( script.testRunSpecAtIndex( i ).test().isInteractive() )
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>True when some test of the script runs in parallel with the others.</summary>
		public static bool ScriptHasParallelTests( this Script script )
		{
			for ( uint i = 0; i < script.testRunSpecCount(); i++ )
			{
				if ( script.testRunSpecAtIndex( i ).isParallel() )
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>True when the script has tests and all of them test one device.</summary>
		public static bool HasSingleDevice( Script script )
		{
			if ( script.testRunSpecCount() == 0 )
			{
				return false;
			}
			string guid = script.testRunSpecAtIndex( 0 ).device().guid();
			for ( uint i = 1; i < script.testRunSpecCount(); i++ )
			{
				if ( script.testRunSpecAtIndex( i ).device().guid() != guid )
				{
					return false;
				}
			}
			return true;
		}

		public static bool HasTestByGuid( Script script, string testGuid )
		{
			for ( uint i = 0; i < script.testRunSpecCount(); i++ )
			{
				if ( script.testRunSpecAtIndex( i ).test().guid() == testGuid )
				{
					return true;
				}
			}
			return false;
		}
	}
}
