using System;

namespace FilterDriverFix
{
	internal static class Program
	{
		/// <summary>
		/// FilterDriverFixForm does its work and shows its message in its constructor, then disposes itself.
		/// </summary>
		[STAThread]
		private static void Main()
		{
			new FilterDriverFixForm();
		}
	}
}
