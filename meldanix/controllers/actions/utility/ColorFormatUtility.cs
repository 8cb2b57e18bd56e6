using System;
using System.Drawing;

namespace meldanix.controllers.actions.utility
{
	/// <summary>
	/// Colours as HTML writes them.
	/// </summary>
	public static class ColorFormatUtility
	{
		/// <summary>
		/// "#RRGGBB" (the alpha is dropped).
		/// </summary>
		public static string ColorToHtmlHexCode( Color color )
		{
			return String.Format( "#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B );
		}
	}
}
