using System;

namespace FilterDriverFix
{
	internal static class Program
	{
		/// <summary>
		/// Form1 does its work and shows its message in its constructor, then disposes itself.
		/// </summary>
		[STAThread]
		private static void Main()
		{
			new Form1();
		}
	}
}
