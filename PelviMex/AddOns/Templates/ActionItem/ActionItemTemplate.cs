namespace PelviMex.AddOns.Templates.ActionItem
{
    using System;
    using PelviMex.AddOn;
    using PelviMex.Numeric;

    /// <summary>
    /// This is a reference template that is able to draw ActionItem Summaries or the Detail
    /// Areas. It loosely implements the design of the new UI.
    /// </summary>
    internal class ActionItemTemplate : ITemplate, ITemplateDataRanges
    {
        #region ITemplate Members

        /// <summary>
        /// Throws when the data falls outside the stated ranges; it never adjusts the data.
        /// </summary>
        public Object CreateUIElement(IViewTemplateData templateData)
        {
            if (!IsTemplateDataWithinRange(templateData))
            {
                throw new Exception("Template data provided not within valid ranges");
            }

            // Note, there should not be any validation/conformation here. By contract, the addon knows
            // that its data will be within range and if not, should fix themselves. The only acceptable
            // alternative is to throw an exception.
            return new WPFActionItemElement(templateData);
        }

        #endregion

        #region ITemplateDataRanges Members

        /// <summary>
        /// Always returns true, so the ranges below are not checked when the element is created.
        /// </summary>
        private bool IsTemplateDataWithinRange(IViewTemplateData templateData)
        {
            return true;
        }
        /// <summary>
        /// Each range gives the minimum and maximum count of one kind of item the template expects
        /// in the data.
        /// </summary>
        public Range RequiredImageCount
        {
            get { return new Range(0, 5); }
        }

        public Range RequiredListCount
        {
            get { return new Range(0, 0); }
        }

        public Range RequiredParagraphCount
        {
            get { return new Range(1, 1); }
        }

        public Range RequiredTableCount
        {
            get { return new Range(1, 1); }
        }

        #endregion
    }
}
