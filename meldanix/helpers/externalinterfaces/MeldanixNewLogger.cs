using System;
using PelviMex;

namespace meldanix.helpers.externalinterfaces
{
	public class MeldanixNewLogger
	{
		/// <summary>
		/// Each call returns a new MeldanixLog exposed as PelviMex.ILog, and it shares the same
		/// pre-flush queue.
		/// </summary>
		public static ILog GetNewLogger(Type type)
		{
			return new meldanix.helpers.externalinterfaces.MeldanixLog(type);
		}
	}
}
