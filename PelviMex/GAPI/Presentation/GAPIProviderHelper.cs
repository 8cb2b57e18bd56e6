using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using PelviMex.View;
using PelviMex.DynamicGeometry;
using PelviMex.Actions;
using PelviMex.AddOn;

namespace PelviMex.GAPI.Presentation
{
    /// <summary>
    /// Builds IUIElementInfo2 descriptions of WPF elements, with screen bounds clipped to an
    /// enclosing scroll area.
    /// </summary>
    public class GAPIProviderHelper : GAPIProviderHelperBase
    {
		public static IUIElementInfo2 CreateUIElementInfo(FrameworkContentElement frameworkContentElement)
		{
			return CreateUIElementInfo(frameworkContentElement, null, null, null);
		}
		/// <summary>
		/// A Span gets bounds from its first character's position; any other content element falls
		/// back to its parent's bounds and an empty displayed text.
		/// </summary>
		public static IUIElementInfo2 CreateUIElementInfo(FrameworkContentElement frameworkContentElement, List<List<IAction>> actionSequencesToEnable, ScrollViewer scrollViewer, List<List<IAction>> actionSequencesToBringIntoView)
		{
			// The id is the type name, plus ":" and the element name when it has one, e.g.
			// "Hyperlink:helpLink".
			string id = frameworkContentElement.GetType().Name;
			if (!string.IsNullOrEmpty(frameworkContentElement.Name))
			{
				id += ":" + frameworkContentElement.Name;
			}
			FrameworkElement parent = (FrameworkElement)frameworkContentElement.Parent;
			if (frameworkContentElement is Span)
			{
				Span span = frameworkContentElement as Span;
				//dirty hack to make sure everything is layed out
				TextPointer startPoint = null;
				// startPoint ends up at the first inline whose text keeps the accumulated text
				// non-empty; if no inline has text, the span's own start is used.
				string displayedText = GetDisplayedText(span.Inlines, ref startPoint);
				if (startPoint == null)
					startPoint = span.ContentStart;
				// Walk up the logical tree; once a TextElement without valid layout is seen, the
				// next FrameworkElement ancestor gets a forced layout pass.
				var needToUpdateLayout = false;
				DependencyObject ancestor = parent;
				while (ancestor != null)
				{
					if (ancestor is TextElement)
					{
						var startOfContent = (ancestor as TextElement).ContentStart;
						if (!startOfContent.HasValidLayout)
							needToUpdateLayout = true;
					}
					else if (needToUpdateLayout && ancestor is FrameworkElement)
					{
						var fe = ancestor as FrameworkElement;
						// The handler removes itself on first LayoutUpdated, so the element is
						// registered again once, after layout is done.
						EventHandler onLayoutUpdated = null;
						onLayoutUpdated = (a, b) =>
						{
							fe.LayoutUpdated -= onLayoutUpdated;
							GAPIProvider.RegisterElement(frameworkContentElement);
						};

						fe.LayoutUpdated += onLayoutUpdated;
						fe.UpdateLayout();
						// Reset so that only the nearest FrameworkElement above each stale
						// TextElement is forced to lay out.
						needToUpdateLayout = false;
					}
					ancestor = GetAncestor(ancestor);
				}
				// Takes the rectangle of the first character after startPoint; this is only the
				// first character's box, not the whole span.
				var boundsRect = startPoint.GetPositionAtOffset(1, LogicalDirection.Forward).GetCharacterRect(LogicalDirection.Forward);
				// A zero-width character rect would otherwise clip to nothing in the scroll-area
				// check, so it is widened to 10.
				if (boundsRect.Width == 0)
					boundsRect.Width = 10;
				// Infinite coordinates mean no usable layout position; the span then falls through
				// to the parent-bounds path below.
				if (!double.IsInfinity(boundsRect.X) && !double.IsInfinity(boundsRect.Y))
				{
					Point location = boundsRect.Location;
					try
					{
						// On failure, location keeps the parent-relative character position
						// instead of screen coordinates.
						location = parent.PointToScreen(location);
					}
					catch(InvalidOperationException ie)
					{
						//swallow silently
						LOG.Info("Swallowed exception: " + ie);
						//If an exception is thrown here is because it is not fully visible, but it should be visible
						//Actually not sure how to deal with this case. 
						//If we don't put any default value the bounds of the element are wrong.
						//If we put a default value we get a wrong bound but at least this way we dont
						//lose the whole element.
						//Actually this put us in troubles to check if we are not partially visible because this element will always say
						//it is partially visibla and therefore the end word state will never be reachable
					}
					return CreateUIElementInfo(ElementTagHelper.IElementInfoFromTaggedElement(frameworkContentElement), new Rect(location, boundsRect.Size), parent, id, displayedText, actionSequencesToEnable, scrollViewer, actionSequencesToBringIntoView);
				}
			}
			return CreateUIElementInfo(ElementTagHelper.IElementInfoFromTaggedElement(frameworkContentElement), parent, parent, id, "", actionSequencesToEnable, scrollViewer, actionSequencesToBringIntoView);
		}

		/// <summary>
		/// Logical parent for both element kinds; any other DependencyObject ends the walk with
		/// null.
		/// </summary>
		private static DependencyObject GetAncestor(DependencyObject element)
		{
			if (element is FrameworkContentElement)
			{
				return (element as FrameworkContentElement).Parent;
			}
			if (element is FrameworkElement)
			{
				return (element as FrameworkElement).Parent;
			}
			return null;
		}

		public static string GetDisplayedText(InlineCollection inlines)
		{
			TextPointer dummy = null;
			return GetDisplayedText(inlines, ref dummy);
		}
		/// <summary>
		/// Gets the displayed text from a list of inlines. This method traverses recursively the inline collection.
		/// </summary>
		/// <param name="inlines">The inlines.</param>
		/// <param name="contentStart">The content start.</param>
		public static string GetDisplayedText(InlineCollection inlines, ref TextPointer contentStart)
		{
			string displayed = "";
			foreach (Inline inline in inlines)
			{
				if (inline is Span)
				{
					displayed += GetDisplayedText((inline as Span).Inlines, ref contentStart);
				}
				displayed += inline.ContentStart.GetTextInRun(LogicalDirection.Forward);
				if (!string.IsNullOrEmpty(displayed) && contentStart == null)
					contentStart = inline.ContentStart;
			}
			return displayed;
		}

		public static IUIElementInfo2 CreateUIElementInfo(FrameworkElement element, string displayedText)
		{
			return CreateUIElementInfo(element, displayedText, null);
		}
		public static IUIElementInfo2 CreateUIElementInfo(FrameworkElement element, string displayedText, List<List<IAction>> actionSequencesToEnable)
		{
			return CreateUIElementInfo(element, displayedText, actionSequencesToEnable, null);
		}

		/// <summary>
		/// The scrollViewer argument is not forwarded; null is passed, so the scroll area is looked
		/// up from the parent.
		/// </summary>
		public static IUIElementInfo2 CreateUIElementInfo(FrameworkElement element, string displayedText, List<List<IAction>> actionSequencesToEnable, ScrollViewer scrollViewer)
		{
			return CreateUIElementInfo(element, element, displayedText, actionSequencesToEnable, null, null);
		}

		/// <summary>
		/// element supplies the id, tag and parent path, while elementWithBounds supplies the
		/// on-screen rectangle.
		/// </summary>
		public static IUIElementInfo2 CreateUIElementInfo(FrameworkElement element, FrameworkElement elementWithBounds, string displayedText, List<List<IAction>> actionSequencesToEnable, ScrollViewer scrollViewer, List<List<IAction>> actionSequencesToBringIntoView)
		{
			var id = element.GetType().Name;
			if (!string.IsNullOrEmpty(element.Name))
			{
				id += ":" + element.Name;
			}
			return CreateUIElementInfo(ElementTagHelper.IElementInfoFromTaggedElement(element), elementWithBounds, (FrameworkElement)element.Parent, id, displayedText, actionSequencesToEnable, scrollViewer, actionSequencesToBringIntoView);
		}

		public static IUIElementInfo2 CreateUIElementInfo(ISingleActionContainer actionContainer, FrameworkElement elementWithBounds, FrameworkElement parent, string elementId, string displayedText, List<List<IAction>> actionSequencesToEnable, ScrollViewer scrollViewer, List<List<IAction>> actionSequencesToBringIntoView)
		{
			// If PointToScreen throws, the bounds start at screen origin (0,0) with the element's
			// size.
			Point location = new Point(0, 0);
			try
			{
				location = elementWithBounds.PointToScreen(location);
			}
			catch(InvalidOperationException ie)
			{
				//swallow silently
				LOG.Info("Swallowed exception: " + ie);
				//If an exception is thrown here is because it is not fully visible, but it should be visible
				//Actually not sure how to deal with this case. 
				//If we don't put any default value the bounds of the element are wrong.
				//If we put a default value we get a wrong bound but at least this way we dont
				//lose the whole element.
				//Actually this put us in troubles to check if we are not partially visible because this element will always say
				//it is partially visibla and therefore the end word state will never be reachable
			}
			// HeaderedContentControl height is fixed at 20, so an expanded control reports only
			// roughly its header row.
			Size size = new Size(elementWithBounds.ActualWidth, elementWithBounds is HeaderedContentControl ? 20 : elementWithBounds.ActualHeight);
			
			
            return CreateUIElementInfo(actionContainer, new Rect(location, size), parent, elementId, displayedText, actionSequencesToEnable, scrollViewer, actionSequencesToBringIntoView);
		}

		private static IUIElementInfo2 CreateUIElementInfo(ISingleActionContainer actionContainer, Rect boundsRect, FrameworkElement parent, string elementId, string displayedText, List<List<IAction>> actionSequencesToEnable, ScrollViewer _scrollViewer, List<List<IAction>> actionSequencesToBringIntoView)
		{
			List<IAction> actionList = GAPIProvider.ActionListFromInstance(actionContainer);
			string uiPath = GAPIProvider.FullIdFromParentAndShortId(parent, elementId);
			List<UIElementDescription> descriptions = GAPIProvider.DescriptionListFromInstanceAndDisplayedText(actionContainer, displayedText);
			// An explicit scroll viewer wins; otherwise the nearest ancestor with a live
			// scroll-bar track is used.
			var scrollViewer = _scrollViewer ?? GetScrollViewerAncestor(parent);
			Rect? sAreaRect = null;
			try
			{
				sAreaRect = !(scrollViewer == null) ? (Rect?) new Rect(scrollViewer.PointToScreen(new Point(0, 0)), new Size(scrollViewer.ViewportWidth, scrollViewer.ViewportHeight)) : null;
			}
			catch(InvalidOperationException ie)
			{
				//swallow silently; the bounds are then left unclipped
				LOG.Info("Swallowed exception: " + ie);
			}

			// Bounds partly outside the viewport are clipped to the visible part; fully inside
			// ones are left untouched.
			if (sAreaRect != null && !sAreaRect.Value.Contains(boundsRect))
			{
				boundsRect = Rect.Intersect(sAreaRect.Value, boundsRect);
				// A visible sliver under 5 pixels in either direction counts as hidden and becomes
				// an empty rect at 0,0.
				if (boundsRect.Height < 5 || boundsRect.Width < 5)
				{
					boundsRect = default(Rect); //When not visible at all. force to be 0 (top left) Then we can filter this case when we want (reify stage)
				}
			}
			// Truncates to int, e.g. X 10.7 becomes 10, not 11.
			PositionedRectangle bounds = new PositionedRectangle((int)boundsRect.X, (int)boundsRect.Y, (int)boundsRect.Width, (int)boundsRect.Height);
			return new UIElementInfo(uiPath, actionList, bounds, descriptions, actionSequencesToEnable, actionSequencesToBringIntoView);
		}

		/// <summary>
		/// Returns only scroll viewers whose template has a vertical or horizontal scroll bar with
		/// a Track, that is, ones that currently scroll.
		/// </summary>
		private static ScrollViewer GetScrollViewerAncestor(DependencyObject element)
		{
			var ancestor = element;
			while (ancestor != null)
			{
				if (ancestor is ScrollViewer)
				{
					var sv = ancestor as ScrollViewer;
					var vt = sv.Template.FindName("PART_VerticalScrollBar", sv) as ScrollBar;
					if (vt != null && vt.Track != null) return sv;
					// The template part name is matched exactly as written here.
					var ht = sv.Template.FindName("PART_HorizonatalScrollBar", sv) as ScrollBar;
					if (ht != null && ht.Track != null) return sv;
				}
				ancestor = GetAncestor(ancestor);
			}
			return null;
		}

		private static PelviMex.ILog LOG = PelviMex.Core.Instance.GetLogger(typeof(GAPIProviderHelper));
	}
}
