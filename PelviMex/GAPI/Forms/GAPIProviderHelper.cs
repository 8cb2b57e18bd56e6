/*
 * Builds an element info for a Windows Forms Control. The info holds an ID made from the control's
 * type, name and ancestors, its single action, its displayed text, and its screen rectangle
 * clipped to the nearest ancestor that is currently scrolling. Scroll state and viewport size are
 * read by reflection on non-public members, so a ReflectionPermission demand comes before those
 * reads. The class also holds the application's main form for other code to fetch.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows;
using PelviMex.Actions;
using PelviMex.View;
using WindowsForms = System.Windows.Forms;

namespace PelviMex.GAPI.Forms
{
    /// <summary>
    /// This is used to manage the set of elements that other objects have added
    /// to the GAPIProvider.
    /// </summary>
    public class GAPIProviderHelper : GAPIProviderHelperBase
    {
        public static IUIElementInfo2 CreateUIElementInfo(Control element)
        {
            return CreateUIElementInfo(element, null, null);
        }

        public static IUIElementInfo2 CreateUIElementInfo(Control element, List<List<IAction>> actionSequencesToEnable, List<List<IAction>> actionSequencesToBringIntoView)
        {
            // For example, a Button named "ok" gives "Button:ok", and an unnamed Button gives just
            // "Button".
            string shortUIElementId = element.GetType().Name;
            if (!string.IsNullOrEmpty(element.Name))
            {
                shortUIElementId = $"{shortUIElementId}:{element.Name}";
            }

            // Throws if the control carries no action, so every control passed here must have one.
            List<IAction> actionList = GAPIProvider.ActionListFromInstance(element);
            // Prefixes the chain of parent types and names to the short ID.
            string fullUIElementId = GAPIProvider.FullIdFromParentAndShortId(element.Parent, shortUIElementId);

            List<UIElementDescription> uiElementDescriptions = GAPIProvider.DescriptionListFromInstanceAndDisplayedText(element, element.Text);

            // see if we are in a scrollable control

            new ReflectionPermission(ReflectionPermissionFlag.MemberAccess).Demand();
            
            WindowsForms.ScrollableControl scrollableParent = null;

            // Stops at the first ancestor that actually shows a scroll bar; a scrollable ancestor
            // with no visible bar is passed over.
            for (Control parent = element.Parent; parent != null && scrollableParent == null; parent = parent.Parent)
            {
                if (parent is WindowsForms.ScrollableControl)
                {
                    // VScroll and HScroll are non-public properties, so they are read by
                    // reflection through the parent's base type.
                    bool hasVScrollBar = (bool) parent.GetType().BaseType.InvokeMember("VScroll", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty, null, parent, null);
                    bool hasHScrollBar = (bool) parent.GetType().BaseType.InvokeMember("HScroll", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty, null, parent, null);

                    if (hasVScrollBar || hasHScrollBar)
                        scrollableParent = parent as WindowsForms.ScrollableControl;
                }
            }

            // Convert bounds to screen space.  Control.PointToScreen(Point) transforms a point from client space to screen space

            var bounds = new System.Drawing.Rectangle(element.PointToScreen(new System.Drawing.Point(0,0)),
                new System.Drawing.Size(element.Width, element.Height));

            if (scrollableParent != null)
            {
                // The non-public PageSize of each scroll property gives the visible viewport size,
                // not the full scrollable extent.
                int viewPortWidth = (int)scrollableParent.HorizontalScroll.GetType().BaseType.InvokeMember("PageSize", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty, null, scrollableParent.HorizontalScroll, null);
                int viewPortHeight = (int)scrollableParent.VerticalScroll.GetType().BaseType.InvokeMember("PageSize", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty, null, scrollableParent.VerticalScroll, null);

                // The viewport starts at the scrollable control's location mapped to screen
                // through its own parent; a top-level control's location is already in screen space.
                var parentScrollRegion = new System.Drawing.Rectangle(
                    scrollableParent.Parent != null ? scrollableParent.Parent.PointToScreen(scrollableParent.Location) : scrollableParent.Location, 
                    new System.Drawing.Size(viewPortWidth, viewPortHeight));

                // check visibility in scrollable region.

                if (!parentScrollRegion.Contains(bounds))
                {
                    // Example: a viewport at (100,100) sized 200x200 and an element at (280,150)
                    // sized 50x20 intersect to (280,150) sized 20x20, and both sides are at least
                    // 5, so the element is kept.
                    bounds = System.Drawing.Rectangle.Intersect(parentScrollRegion, bounds);

                    // A sliver narrower or shorter than MinElementPixels (5) becomes an empty
                    // rectangle at the origin, as does an element entirely outside the viewport.
                    if (bounds.Height < MinElementPixels || bounds.Width < MinElementPixels)
                    {
                        bounds = new System.Drawing.Rectangle();
                    }
                }
            }

            var eb = new PositionedRectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height);

            // The short overload passes null for both sequence lists.
            return new UIElementInfo(fullUIElementId, actionList, eb, uiElementDescriptions, actionSequencesToEnable, actionSequencesToBringIntoView);
        }

        /// <summary>
        /// Static and set from outside; GetMainForm returns null until it is set.
        /// </summary>
        static public Form MainForm { get; set; }

        static public Form GetMainForm()
        {
            return MainForm;
        }
    }
}
