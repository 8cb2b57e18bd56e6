using System.Drawing;
using System.Windows.Forms;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// What the Smart controls share: one tooltip for all of them, the high-contrast colours, and
	/// the text measures behind AutoSizeVertical and UseDynamicFontSize.
	/// </summary>
	internal static class SmartControl
	{
		private static readonly ToolTip toolTip_ = new ToolTip();

		public static void SetToolTip( Control control, string text )
		{
			toolTip_.SetToolTip( control, text );
		}

		public static string GetToolTip( Control control )
		{
			return toolTip_.GetToolTip( control );
		}

		/// <summary>
		/// The colour to show: the system's text colour when the control asks to be accessible
		/// and Windows runs in high contrast, otherwise the colour asked for.
		/// </summary>
		public static Color TextColor( Color color, bool highContrastAccessible )
		{
			return highContrastAccessible && SystemInformation.HighContrast ? SystemColors.WindowText : color;
		}

		/// <summary>
		/// Has the parent lay its controls out once the current layout is done.
		/// </summary>
		public static void PostParentLayout( Control control )
		{
			Control parent = control.Parent;
			if ( control.IsHandleCreated )
			{
				control.BeginInvoke( (MethodInvoker)delegate { parent.PerformLayout(); } );
			}
			else
			{
				parent.PerformLayout();
			}
		}

		/// <summary>
		/// The font, or the font half as large again when oversized.
		/// </summary>
		public static Font Oversize( Font font, bool oversized )
		{
			return oversized ? new Font( font.FontFamily, font.Size * 1.5f, font.Style ) : font;
		}

		/// <summary>
		/// The height of the text wrapped at the width.
		/// </summary>
		public static int WrappedHeight( Control control, int width )
		{
			return TextRenderer.MeasureText( control.Text, control.Font, new Size( width, int.MaxValue ), TextFormatFlags.WordBreak ).Height;
		}

		/// <summary>
		/// The largest size, from the font's own down to 6 points, at which the text fits the
		/// width on one line.
		/// </summary>
		public static Font FittingFont( string text, Font font, int width )
		{
			float size = font.Size;
			while ( size > 6 && TextRenderer.MeasureText( text, new Font( font.FontFamily, size, font.Style ) ).Width > width )
			{
				size -= 0.5f;
			}
			return size == font.Size ? font : new Font( font.FontFamily, size, font.Style );
		}
	}
}
