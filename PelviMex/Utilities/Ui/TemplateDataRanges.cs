/*
 * Bundles four ranges, for images, lists, paragraphs and tables, behind IViewTemplateDataRanges.
 * Values are fixed at construction because the setters are private.
 */
namespace PelviMex.Utilities.Ui
{
    using PelviMex.AddOn;
    using PelviMex.Numeric;

    public class TemplateDataRanges : IViewTemplateDataRanges
    {
        public TemplateDataRanges(Range imageRange, Range listRange, Range paragraphRange, Range tableRange)
        {
            this.ImageRange = imageRange;
            this.ListRange = listRange;
            this.ParagraphRange = paragraphRange;
            this.TableRange = tableRange;
        }

        public Range ImageRange { get; private set; }

        public Range ListRange { get; private set; }

        public Range ParagraphRange { get; private set; }

        public Range TableRange { get; private set; }
    }
}
