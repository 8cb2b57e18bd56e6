using System.Collections.Generic;
using System.Text.RegularExpressions;
using asapi;

namespace PelviMex.SystemInformation
{
	/// <summary>
	/// The most recent hardware scan in the engine's event data store: the results of its test
	/// runs, or the script's own result when it ran none.
	/// </summary>
	public class HardwareScanInfo : IHardwareScanInfo
	{
		private HardwareScanInfo(ScriptLog scan)
		{
			var results = new List<string>();
			if (scan != null)
			{
				for (uint i = 0; i < scan.testRunLogCount(); i++)
				{
					results.Add(scan.testRunLogAtIndex(i).result().toString());
				}
				if (results.Count == 0)
				{
					results.Add(scan.result().toString());
				}
			}
			HasLastRun = scan != null;
			Results = results;
		}

		public bool HasLastRun { get; private set; }

		public IEnumerable<string> Results { get; private set; }

		public static HardwareScanInfo MostRecent()
		{
			ScriptLog mostRecent = null;
			ScriptLogList scripts = new EventDataStore().scriptResults();
			for (uint i = 0; i < scripts.size(); i++)
			{
				ScriptLog script = scripts.get(i);
				if (Regex.IsMatch(script.name(), "hardwarescan", RegexOptions.IgnoreCase)
					&& (mostRecent == null || script.timeStamp().getUnixTimeStamp() > mostRecent.timeStamp().getUnixTimeStamp()))
				{
					mostRecent = script;
				}
			}
			return new HardwareScanInfo(mostRecent);
		}
	}
}
