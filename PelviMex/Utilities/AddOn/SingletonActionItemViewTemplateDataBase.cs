/*
 * Base class for a singleton action item that draws its body through a view template. When its
 * body is added to a container, it registers itself as the template data and keeps the redraw
 * delegate the container returns. It acts as its own view, and subclasses set the content and
 * template type it exposes.
 */
using PelviMex.AddOn;
using System;
using System.Collections.Generic;

namespace PelviMex.Utilities.AddOn
{
    public abstract class SingletonActionItemViewTemplateDataBase : SingletonActionItemBase, IView, IViewTemplateData
    {
        protected RedrawTemplateDelegate RedrawTemplate;

        public override void AddBodyToContainer(IViewContainer viewContainer)
        {
            // The container returns the delegate that redraws this template, so the field stays
            // null until this method has run.
            RedrawTemplate = viewContainer.SetTemplate(this);
        }


#region IView Properties
        public virtual IView View { get { return this; } }

        public virtual IEnumerable<IViewNavigationLink> NavigationLinks { get; protected set; }

        public virtual IEnumerable<ITextBlock> TextBlocks { get; protected set; }

        public virtual IEnumerable<IParagraph[][]> Tables { get; protected set; }

        public virtual IEnumerable<IParagraph[]> Lists { get; protected set; }

        public virtual IEnumerable<string> ImagePaths { get; protected set; }
#endregion

#region IViewTemplateData Properties

        public virtual Type TemplateType { get; protected set; }
        #endregion
    }
}
