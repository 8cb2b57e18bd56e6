using System;
using System.Collections.Generic;
using asapi;
using meldanix.helpers.externalinterfaces;

namespace meldanix.views.pages.testing.scriptresult
{
	/// <summary>
	/// The figures (name and value) gathered for test runs while a script runs, by the run's
	/// device and test, for the result page to show under the run's row.
	/// </summary>
	public class BenchmarkBackpack
	{
		public readonly Dictionary<String, List<Pair<String, String>>> specs = new Dictionary<String, List<Pair<String, String>>>();

		/// <summary>The key of a test run: its device and its test.</summary>
		public static String GetTestRunSpecHash( TestRunSpec spec )
		{
			return spec.device().guid() + "/" + spec.test().guid();
		}

		/// <summary>Makes room for the figures of a test run.</summary>
		public void AddTestRunSpec( TestRunSpec spec )
		{
			String key = GetTestRunSpecHash( spec );
			if ( !specs.ContainsKey( key ) )
			{
				specs[key] = new List<Pair<String, String>>();
			}
		}
	}
}
