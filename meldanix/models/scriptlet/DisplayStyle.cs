/*
 * Defines a fixed set of named display styles, each with an optional width and height, pixel
 * adjustments for a control and for a browser, an optional alternate style name and a default
 * template category. Each style is a static field whose private constructor also registers a copy
 * in a shared dictionary keyed by lower-cased name, so Lookup can resolve a style from text.
 * Alternate styles are stored by name and resolved through Lookup on each access. Equality
 * compares names only.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace meldanix.models.scriptlet
{
    public struct DisplayStyle
    {        
        /// <summary>
        /// Declared before the static style fields because static initializers run in textual
        /// order; each style's constructor adds to this dictionary, so declaring it below them
        /// would leave it null when the first Add runs.
        /// </summary>
        static Dictionary<string, DisplayStyle> allSizes_ = new Dictionary<string, DisplayStyle>();
        /// <summary>
        /// The alternate name is resolved lazily through Lookup; null means the style has no paired
        /// style.
        /// </summary>
        string name_, alternateStyleName_;
        /// <summary>
        /// Null means the style fixes no size in that dimension, as with Solution's width or
        /// SmallActionItem's width and height.
        /// </summary>
        int? width_,height_;
        Size controlAdjustment_, browserAdjustment_;
        Category defaultCategory_;
        
        private DisplayStyle(string name, string alternateStyleName, int? width, int? height, int controlWidthAdjustment, int controlHeightAdjustment, int browserWidthAdjustment, int browserHeightAdjustment, Category defaultCategoryForTemplates)
        {
            this.name_ = name;
            this.alternateStyleName_ = alternateStyleName;
            this.width_ = width;
            this.height_ = height;
            this.defaultCategory_ = defaultCategoryForTemplates;
            this.controlAdjustment_ = new Size(controlWidthAdjustment, controlHeightAdjustment);
            this.browserAdjustment_ = new Size(browserWidthAdjustment, browserHeightAdjustment);

            // Keys are lower-cased names, so two styles whose names differ only in case would make
            // Add throw during type initialization. Because this is a struct, the dictionary holds
            // a copy of the finished value.
            allSizes_.Add(name.ToLower(), this);
        }
        
        public static DisplayStyle Invisible = new DisplayStyle("Invisible", null, 100, 100, 0, 0, 0, 0, null);
        public static DisplayStyle Offer =  new DisplayStyle("Offer", null, 421, 40, 0, 0, 0, 0, Category.Offer);
        public static DisplayStyle Leaderboard = new DisplayStyle("Leaderboard", null, 728, 90, 0, 0, 0, 0, Category.Leaderboard);
        public static DisplayStyle Message = new DisplayStyle("Message", null, 421, 40, 0, 0, 0, 0, Category.Message);
        public static DisplayStyle ExpandedOffer = new DisplayStyle("ExpandedOffer", null, 421, 120, 0, 0, 0, 0, Category.Offer);
        /// <summary>
        /// These two name each other as alternates, so AlternateStyle switches between them. Both
        /// leave the size unset and adjust the control by 0 by 5 and the browser by -3 by 5.
        /// </summary>
        public static DisplayStyle SmallActionItem = new DisplayStyle("SmallActionItem", "ExpandedActionItem", null, null, 0, 5, -3, 5, Category.HealthActionItem);
        public static DisplayStyle ExpandedActionItem = new DisplayStyle("ExpandedActionItem", "SmallActionItem", null, null, 0, 5, -3, 5, Category.HealthActionItem);
        public static DisplayStyle NewsDisplay = new DisplayStyle("NewsDisplay", null, 721, 195, 0, 0, 0, 0, Category.Information);

        public static DisplayStyle Solution = new DisplayStyle("Solution", null, null, 500, 0, 0, 0, 0, Category.Solution);
        public static DisplayStyle Information = new DisplayStyle("Information", null, null, 500, 0, 0, 0, 0, Category.Information);

        public static DisplayStyle StatusButton = new DisplayStyle("StatusButton", null, null, null, 0, 5, -3, 5, null);
        public static DisplayStyle MessageContainer = new DisplayStyle("MessageContainer", null, 421, 40, 0, 0, 0, 0, null);

        public static DisplayStyle MessagePreview = new DisplayStyle("MessagePreview", null, 421, 40, 0, 0, 0, 0, Category.MessagePreview);
        public static DisplayStyle OfferPreview = new DisplayStyle("OfferPreview", null, 421, 40, 0, 0, 0, 0, Category.MessagePreview);

        public static DisplayStyle PopupOffer = new DisplayStyle("PopupOffer", null, 450, 150, 0, 0, 0, 0, Category.Offer);
        public static DisplayStyle HoverPopup = new DisplayStyle("HoverPopup", null, 600, 150, 0, 0, 0, 0, Category.Offer);

        public static DisplayStyle Lookup(string name)
        {
            // Lower-cases the name and strips spaces and hyphens before matching, so "Small
            // Action-Item" becomes "smallactionitem" and finds SmallActionItem. No registered name
            // contains either character.
            string search = name.ToLower().Replace(" ", "").Replace("-", "");
            if (allSizes_.ContainsKey(search))
            {
                return allSizes_[search];
            }

            // An unknown name throws rather than returning a default struct value.
            throw new KeyNotFoundException(string.Format("DisplayStyle.{0} was not found.", name));
        }
        public string Name { get { return name_; } }
        public override string ToString()
        {
            return Name;
        }

        public bool HasAlternateStyle { get { return this.alternateStyleName_ != null; } }
        /// <summary>
        /// Check HasAlternateStyle first, since Lookup calls ToLower on the stored name, and most
        /// styles store null there.
        /// </summary>
        public DisplayStyle AlernateStyle { get { return DisplayStyle.Lookup(this.alternateStyleName_); } }
        public int? Width { get { return width_; } }
        public int? Height { get { return height_; } }
        public Size ControlAdjustment { get { return this.controlAdjustment_; } }
        public Category DefaultCategoryForTemplatesWhenNoBodyProvided { get { return defaultCategory_; } }
        public Size BrowserAdjustment { get { return browserAdjustment_; } }
        /// <summary>
        /// Falls back to Invisible when no alternate is set, so Offer.AlternateStyle is Invisible
        /// while SmallActionItem.AlternateStyle is ExpandedActionItem.
        /// </summary>
        public DisplayStyle AlternateStyle { get { return Lookup(alternateStyleName_ ?? "Invisible"); } }

        public static bool operator !=(DisplayStyle lhs, DisplayStyle rhs) {
            return !(lhs == rhs);        
        }
        /// <summary>
        /// Compares names only. Since names are also the unique dictionary keys, two registered
        /// styles are equal exactly when they are the same entry.
        /// </summary>
        public static bool operator ==(DisplayStyle lhs, DisplayStyle rhs) {
            return lhs.Name == rhs.Name;
        }
        
        public override bool Equals(object o) {
            return (DisplayStyle)o == this; 
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
    
}
