/*
 * Calls a refresh delegate when a ScrollViewer scrolls. It holds back while the user drags the
 * vertical scroll-bar track, and while a caller has marked an element as changing size. Setup
 * waits for the viewer's Loaded event, because template parts are looked up by name. A track drag
 * is bracketed by a GAPIProvider registration transaction and ends with a single refresh at
 * release, rather than one refresh per scroll event.
 */
using meldanix.helpers.externalinterfaces;
using System;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace PelviMex.GAPI.Presentation
{
    public class ScrollViewerHelper
    {
        public ScrollViewerHelper(ScrollViewer scrollViewer, Action updateElementInfos)
        {
            sv = scrollViewer;
            this.updateElementInfos = updateElementInfos;
            // Loaded is subscribed only when the viewer is not yet loaded. Init removes that
            // handler, so setup runs once.
            if (sv.IsLoaded)
            {
                Init();
            }
            else
            {
                loadedHandler = (a, b) => { Init(); };
                sv.Loaded += loadedHandler;
            }
        }

        private void Init()
        {
            if (loadedHandler != null)
            {
                sv.Loaded -= loadedHandler;
            }

            ScrollBar verticalScrollBar = sv.Template.FindName("PART_VerticalScrollBar", sv) as ScrollBar;

            #region On first scroll or element, register handler for mouse capture of track.

            // Both delegates are declared before they are assigned, so the two lambdas can refer
            // to each other. eventHandler is assigned below, before initialEventHandler is
            // subscribed, so it is never null when called.
            ScrollChangedEventHandler initialEventHandler = null;
            ScrollChangedEventHandler eventHandler = null;

            #region initialEventHandler
            initialEventHandler = (a, b) =>
            {
                // Without a track yet, this scroll is handled like a normal one and the initial
                // handler stays subscribed. The capture hooks are then tried again on the next
                // scroll.
                if (verticalScrollBar.Track == null)
                {
                    eventHandler(a, b);
                    return;
                }

                #region if the track captures the mouse for scrolling
                
                #region MouseEventHandler gotHandler

                // Register handler for scrolling from track.

                MouseEventHandler gotHandler = null;
                MouseEventHandler lostHandler = null;
                // The got and lost handlers swap each other in. Each capture therefore begins
                // exactly one transaction, and the matching release refreshes and then ends it.
                gotHandler = (h, o) =>
                {
                    verticalScrollBar.Track.GotMouseCapture -= gotHandler;
                    verticalScrollBar.Track.LostMouseCapture += lostHandler;
                    verticalTrackHasMouseCaptured = true;

                    GAPIProvider.BeginRegistrationTransaction(sv, "Scrolling, scroll bar track mouse capture");
                    return;
                };
                #endregion // MouseEventHandler gotHandler
                                
                #region lostHandler
                lostHandler = (p, q) =>
                {
                    verticalScrollBar.Track.LostMouseCapture -= lostHandler;
                    verticalScrollBar.Track.GotMouseCapture += gotHandler;
                    updateElementInfos.DynamicInvoke(null);

                    GAPIProvider.EndRegistrationTransaction(sv, "Scrolling, scroll bar track mouse capture");
                    verticalTrackHasMouseCaptured = false;

                    return;
                };
                #endregion // lostHandler

                verticalScrollBar.Track.GotMouseCapture += gotHandler;

                #endregion // if the track captures the mouse for scrolling

                // From here on, scroll events go straight to eventHandler. The current event is
                // passed on so that it is not lost.
                sv.ScrollChanged -= initialEventHandler;
                sv.ScrollChanged += eventHandler;
                eventHandler(a, b);

                return;
            };
            #endregion // initialEventHandler

            #region eventHandler

            #region Place listener for scrolling events.

            eventHandler = (a, b) =>
            {
                if (!verticalTrackHasMouseCaptured && !elementChangingSize)
                {
                    updateElementInfos.DynamicInvoke(null);
                }

                return;
            };
            #endregion // Place listener for scrolling events.

            #endregion // eventHandler

            #endregion // On first scroll or element, register handler for mouse capture of track.

            sv.ScrollChanged += initialEventHandler;
        }

        /// <summary>
        /// Between this call and EndElementChangingSize, scroll events do not trigger refreshes.
        /// </summary>
        public void BeginElementChangingSize()
        {
            elementChangingSize = true;
        }

        public void EndElementChangingSize()
        {
            elementChangingSize = false;
        }

        // members

        private ScrollViewer sv;
        private Delegate updateElementInfos;
        private bool elementChangingSize = false; // has a call to BeginSizingElement, but call to EndSizingElement not yet made.
        private bool verticalTrackHasMouseCaptured = false; // if user scrolls via the mouse down on and dragging on the track.
        private RoutedEventHandler loadedHandler;
    }
}
