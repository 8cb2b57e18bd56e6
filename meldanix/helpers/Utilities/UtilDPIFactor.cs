using System.Drawing;

namespace meldanix.helpers.Utilities
{
	public static class UtilDPIFactor
	{
		/// <summary>The screen's dots per inch against the 96 the layouts were drawn for: 1.25 at 120 DPI.</summary>
		public static float getDPIFactor()
		{
			using ( Graphics graphics = Graphics.FromHwnd( System.IntPtr.Zero ) )
			{
				return graphics.DpiX / 96f;
			}
		}
	}
}
