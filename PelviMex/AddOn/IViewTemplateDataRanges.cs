/*
 * Exposes read-only Range bounds for paragraph, table, list and image data.
 */
using PelviMex.Numeric;

namespace PelviMex.AddOn
{
	public interface IViewTemplateDataRanges
	{
		Range ParagraphRange
		{
			get;
		}
		Range TableRange
		{
			get;
		}
		Range ListRange
		{
			get;
		}
		Range ImageRange
		{
			get;
		}
	}
}
