/*
 * A block of text made of paragraphs, each of which is a collection of spans.
 */
using System.Collections.Generic;

namespace PelviMex.AddOn {
	public interface ITextBlock {
		ICollection<IParagraph> Paragraphs { get; }
	}
}
