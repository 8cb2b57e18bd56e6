/*
 * Holds the outcome of one hardware scan: the parameterless constructor means no scan with an
 * empty result list, the other records the run time and its result strings.
 */
using System;
using System.Collections.Generic;

using PelviMex.SystemInformation;

namespace meldanix.models.scriptlet.customproperties
{
	public class HardwareScanInfo : IHardwareScanInfo
	{
		internal HardwareScanInfo()
		{
			Results = new List<string>();
		}

		internal HardwareScanInfo( DateTime lastRun, List<string> results )
		{
			TimeStamp = lastRun;
			Results = results;
			HasLastRun = true;
		}

		public bool HasLastRun { get; private set; }

		public DateTime TimeStamp { get; private set; }
		public IEnumerable<string> Results { get; private set; }
	}
}
