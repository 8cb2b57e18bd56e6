/*
 * Builds paragraphs out of styled spans: the two factories wrap a string in a new one-span list,
 * one keeping Span's default style and the other setting bold.
 */
using System.Collections.Generic;
using PelviMex.AddOn;

namespace PelviMex.Utilities.AddOn.Text
{
	public class Paragraph : IParagraph
	{
		public ICollection<ISpan> Spans { get; set; }

		/// <summary>
		/// A paragraph of one regular span.
		/// </summary>
		public static Paragraph GetSimpleParagraph(string text)
		{
			return new Paragraph { Spans = new List<ISpan> { new Span { Text = text } } };
		}

		public static Paragraph GetSimpleBoldParagraph(string text)
		{
			return new Paragraph { Spans = new List<ISpan> { new Span { Text = text, FontStyle = FontStyle.Bold } } };
		}
	}
}
