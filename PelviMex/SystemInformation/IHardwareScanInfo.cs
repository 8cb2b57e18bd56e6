using System.Collections.Generic;

namespace PelviMex.SystemInformation
{
	/// <summary>
	/// The last hardware scan: whether one ran, and the test results that sum it up ("PASS",
	/// "FAIL"...).
	/// </summary>
	public interface IHardwareScanInfo
	{
		bool HasLastRun { get; }
		IEnumerable<string> Results { get; }
	}
}
