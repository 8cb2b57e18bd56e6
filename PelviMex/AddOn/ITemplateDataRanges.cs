/*
 * Declares, for each content kind, the count range that a template's data must fall within:
 * paragraphs, tables, lists and images.
 */
using Range = PelviMex.Numeric.Range;

namespace PelviMex.AddOn
{
	public interface ITemplateDataRanges
	{
		Range RequiredParagraphCount { get; }
		Range RequiredTableCount { get; }
		Range RequiredListCount { get; }
		Range RequiredImageCount { get; }
	}
}
