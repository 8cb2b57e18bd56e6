/*
 * A block of text: a settable collection of paragraphs, null until assigned.
 */
using System.Collections.Generic;
using PelviMex.AddOn;

namespace PelviMex.Utilities.AddOn.Text
{
	public class TextBlock : ITextBlock
	{
		public ICollection<IParagraph> Paragraphs { get; set; }
	}
}
