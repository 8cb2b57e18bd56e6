using PelviMex.AddOn;
using PelviMex.View;

namespace PelviMex.Utilities.AddOn.Text
{
	/// <summary>
	/// A run of text; unless set, regular, of regular size and black.
	/// </summary>
	public class Span : ISpan
	{
		public Span()
		{
			Color = new Color(0, 0, 0);
		}

		public string Text { get; set; }
		public FontStyle FontStyle { get; set; }
		public FontSize FontSize { get; set; }
		public Color Color { get; set; }
	}
}
