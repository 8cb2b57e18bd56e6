/*
 * A run of text that shares one font style, one font size and one color.
 */
using PelviMex.View;

namespace PelviMex.AddOn
{
	public interface ISpan
	{
		string Text { get; }
		FontStyle FontStyle { get; }
		FontSize FontSize { get; }
		PelviMex.View.Color Color { get; }
	}
}
