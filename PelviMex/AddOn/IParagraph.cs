/*
 * A paragraph modeled as a collection of styled text spans.
 */
using System.Collections.Generic;

namespace PelviMex.AddOn {
	public interface IParagraph {
		ICollection<ISpan> Spans { get; }
	}
}
