/*
 * Event data for a finished enumeration. Its public Status field starts as NOT_SET, and FAIL and
 * SUCCESS are pinned to 0 and 1.
 */
using System;

namespace meldanix.helpers.externalinterfaces
{
	public class EnumerationFinishedEventArgs : EventArgs
	{
		public enum EnumStatus : int
		{
			FAIL = 0, SUCCESS = 1, NOT_SET = 2
		};
		public EnumerationFinishedEventArgs.EnumStatus Status = EnumerationFinishedEventArgs.EnumStatus.NOT_SET;

		public EnumerationFinishedEventArgs() : base()
		{
		}
	}
}
