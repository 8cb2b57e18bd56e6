using meldanix.helpers.externalinterfaces;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using PelviMex.AddOn;
using PelviMex.Actions;

namespace PelviMex.GAPI.Presentation
{
    public class GAPIProviderHelper
    {
        public static GAPIProvider.UIElementInfo CreateUIElementInfo(
            Span span
        )
        {
            return CreateUIElementInfo(span, null, null, null);
        }

        public static GAPIProvider.UIElementInfo CreateUIElementInfo(
            Span span,
            List<List<IAction>> actionSequencesToEnable,
            ScrollViewer scrollViewer,
            List<List<IAction>> actionSequencesToBringIntoView
        )
        {
            string displayedText = "";
            foreach (Inline line in span.Inlines)
            {
                // Only the first text run of each inline is read, so nested formatting may leave
                // text out.
                displayedText += line.ContentStart.GetTextInRun(LogicalDirection.Forward);
            }

            string elementId = span.GetType().Name;
            if (!String.IsNullOrEmpty(span.Name))
            {
                elementId = elementId + ":" + span.Name;
            }

            // This may not be the actual runtime nesting; the Name must be found in the
            // unprocessed panel (i.e. NonInstantiatingContentPanel).
            FrameworkElement elementParent = (FrameworkElement)span.Parent;

            return CreateUIElementInfo(
                            ElementTagHelper.IElementInfoFromTaggedElement(span),
                            elementParent,
                            elementParent,
                            elementId,
                            displayedText,
                            actionSequencesToEnable,
                            scrollViewer,
                            actionSequencesToBringIntoView
                    );
        }

        public static GAPIProvider.UIElementInfo CreateUIElementInfo(
            FrameworkElement element,
            string displayedText
        )
        {
            return CreateUIElementInfo(element, displayedText, null);
        }

        public static GAPIProvider.UIElementInfo CreateUIElementInfo(
            FrameworkElement element,
            string displayedText,
            List<List<IAction>> actionSequencesToEnable
        )
        {
            return CreateUIElementInfo(element, displayedText, actionSequencesToEnable, null);
        }

        public static GAPIProvider.UIElementInfo CreateUIElementInfo(
            FrameworkElement element,
            string displayedText,
            List<List<IAction>> actionSequencesToEnable,
            ScrollViewer scrollViewer
        )
        {
            return CreateUIElementInfo(
                            element,
                            element,
                            displayedText,
                            actionSequencesToEnable,
                            scrollViewer,
                            null
                        );
        }

        public static GAPIProvider.UIElementInfo CreateUIElementInfo(
            FrameworkElement element,
            FrameworkElement elementWithBounds,
            string displayedText,
            List<List<IAction>> actionSequencesToEnable,
            ScrollViewer scrollViewer,
            List<List<IAction>> actionSequencesToBringIntoView
        )
        {
            // According to WPF docs (6.12.08), the inline panel host should be in
            // the logical tree, but not the visual tree, under "Choosing to Include
            // visual Children.  One would therefore find it here via element.Parent.

            // This may not be the actual runtime nesting; the Name must be found in the
            // unprocessed panel (i.e. NonInstantiatingContentPanel).

            string id = element.GetType().Name;
            if (!String.IsNullOrEmpty(element.Name))
            {
                id = id + ":" + element.Name;
            }

            // IElementInfo is an element that tracks its internal nesting in spite of
            // why might be precieved as strange nesting due to WPF external/internal
            // element structure conventions.
            IElementInfo elementTag = ElementTagHelper.IElementInfoFromTaggedElement(element);

            return CreateUIElementInfo(
                            elementTag,
                            elementWithBounds,
                            (FrameworkElement)element.Parent,
                            id,
                            displayedText,
                            actionSequencesToEnable,
                            scrollViewer,
                            actionSequencesToBringIntoView
                    );
        }

        public static GAPIProvider.UIElementInfo CreateUIElementInfo(
            IElementInfo elementTag,
            FrameworkElement elementWithBounds,
            FrameworkElement parent,
            string elementId,
            string displayedText,
            List<List<IAction>> actionSequencesToEnable,
            ScrollViewer _scrollViewer,
            List<List<IAction>> actionSequencesToBringIntoView
        )
        {
            #region Get information needed for client

            List<IAction> actions;
            actions = GAPIProvider.ActionListFromInstance(elementTag);

            string id = GAPIProvider.FullIdFromParentAndShortId<FrameworkElement>(parent, elementId);

            List<GAPIProvider.Description> descriptions =
                GAPIProvider.DescriptionListFromInstanceAndDisplayedText(elementTag, displayedText);

            // Walk up the tree until either a framework element Parent or the the top-most
            // container is reached;
            ScrollViewer sv = _scrollViewer;
            // An explicit scroll viewer stops the search; otherwise the nearest ancestor
            // ScrollViewer with a templated scroll bar track is used for clipping.
            for (FrameworkElement elementParent = parent; elementParent != null && sv == null; elementParent = elementParent.Parent as FrameworkElement)
            {
                if (elementParent is ScrollViewer)
                {
                    ScrollViewer s = elementParent as ScrollViewer;
                    ScrollBar verticalBar = s.Template.FindName("PART_VerticalScrollBar", s) as ScrollBar;
                    if (verticalBar != null && verticalBar.Track != null)
                    {
                        sv = s;
                    }
                    else
                    {
                        // This template part name is spelled as given, so a standard template's
                        // horizontal bar is not found through it.
                        ScrollBar horizontalBar = s.Template.FindName("PART_HorizonatalScrollBar", s) as ScrollBar;
                        if (horizontalBar != null && horizontalBar.Track != null)
                        {
                            sv = s;
                        }
                    }
                }
            }

            Rect? svRectInScreenCoords = null;
            try
            {
                svRectInScreenCoords =
                    sv != null ?
                        new Rect(sv.PointToScreen(new Point(0,0)), new Size(sv.ViewportWidth, sv.ViewportHeight)) :
                        (Rect?)null;
            }
            catch (InvalidOperationException ex)
            {
                //swallow silently; the bounds are then left unclipped
                LOG.Info("Swallowed exception: " + ex);
            }

            // problem for elements from xmal?  PointToScreen invalid
            // operation exception for linked labels!
            Point ptInScreenCoords = new Point(0, 0);
            try
            {
                ptInScreenCoords = elementWithBounds.PointToScreen(ptInScreenCoords);
            }
            catch (InvalidOperationException ex)
            { 
                LOG.Info("Swallowed exception: " + ex); 
            }

            Rect elementInScreenCoords = new Rect(ptInScreenCoords, new Size(elementWithBounds.ActualWidth, elementWithBounds.ActualHeight));

            if (svRectInScreenCoords != null)
            {
                Rect svRect = svRectInScreenCoords.Value;

                if (!svRect.Contains(elementInScreenCoords))
                {
                    // Shrink element's (screen) rect to fit (screen)
                    // content rect the scrollview element.  Thus, we
                    // do not send bounds that are larger than the 
                    // visual scroll viewer.

                    elementInScreenCoords = Rect.Intersect(svRect, elementInScreenCoords);
                    if (elementInScreenCoords.Height < GAPIProvider.MinElementPixels || 
                        elementInScreenCoords.Width < GAPIProvider.MinElementPixels)
                    {
                        // A number of widgets disappear (e.g. text boxes) when hidden due
                        // to this problems, otherwise the highlighted boxes can be distracting.

                        elementInScreenCoords = new Rect();
                    }
                }
            } 

            GAPIProvider.PositionedRectangle bounds =
                    new GAPIProvider.PositionedRectangle(
                            (int)elementInScreenCoords.X,
                            (int)elementInScreenCoords.Y,
                            (int)elementInScreenCoords.Width,
                            (int)elementInScreenCoords.Height
                    );

            #endregion // Get information needed for client

            return new GAPIProvider.UIElementInfo(id, actions, bounds, descriptions, actionSequencesToEnable, actionSequencesToBringIntoView);
        }

        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(GAPIProviderHelper));
    }
}
