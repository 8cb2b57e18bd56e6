/*
 * Refreshes element information whenever a ScrollViewer scrolls, but holds those refreshes back
 * while the vertical scroll bar's track has mouse capture or while a caller has marked an element
 * as changing size. Setup waits for the viewer to load. The first ScrollChanged event then wires
 * capture handlers onto the track and swaps itself out for the steady-state handler. A thumb drag
 * is bracketed as one GAPIProvider registration transaction, with a single refresh when capture is
 * released.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Controls.Primitives;

namespace PelviMex.GAPI.Presentation
{
    public class ScrollViewerHelper
    {
        ScrollViewer sv;
        Delegate updateElementInfos;
        bool elementChangingSize;
        bool verticalTrackHasMouseCaptured;
        /// <summary>
        /// Kept so Init can detach it; it stays null when the viewer was already loaded at
        /// construction.
        /// </summary>
        RoutedEventHandler loadedHandler;
        public ScrollViewerHelper(ScrollViewer scrollViewer, Action updateElementInfos)
        {
            sv = scrollViewer;
            this.updateElementInfos = updateElementInfos;
            // Init looks up a template part, so it runs only once the viewer is loaded.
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
            // Detaching here stops a later Loaded event from running Init again and stacking a
            // second set of scroll handlers.
            if (loadedHandler != null)
            {
                sv.Loaded -= loadedHandler;
            }
            var verticalScrollBar = sv.Template.FindName("PART_VerticalScrollBar", sv) as ScrollBar;
            // Both delegates are declared before they are assigned so each lambda can refer to the
            // other.
            ScrollChangedEventHandler initialEventHandler = null, eventHandler = null;
            initialEventHandler = (a, b) =>
            {
                // Without a track there is no capture to watch, so the event goes straight to the
                // plain handler. This handler stays subscribed and retries on the next scroll.
                if (verticalScrollBar.Track == null) { eventHandler(a, b); return; } //When the scroll's content is small the scroll bar will not have vertical track
                MouseEventHandler gotHandler = null, lostHandler = null;
                // gotHandler and lostHandler detach themselves and attach each other, so the track
                // alternates between waiting for capture and waiting for its release.
                gotHandler = (c, e) =>
                {
                    verticalScrollBar.Track.GotMouseCapture -= gotHandler;
                    verticalScrollBar.Track.LostMouseCapture += lostHandler;
                    verticalTrackHasMouseCaptured = true;
                    GAPIProvider.BeginRegistrationTransaction(sv, "Scrolling, scroll bar track mouse capture");
                };
                lostHandler = (f, h) =>
                {
                    verticalScrollBar.Track.LostMouseCapture -= lostHandler;
                    verticalScrollBar.Track.GotMouseCapture += gotHandler;
                    // The refresh runs before the transaction ends, so it falls inside the same
                    // transaction as the drag.
                    updateElementInfos.DynamicInvoke();
                    GAPIProvider.EndRegistrationTransaction(sv, "Scrolling, scroll bar track mouse capture");
                    verticalTrackHasMouseCaptured = false;
                };

                verticalScrollBar.Track.GotMouseCapture += gotHandler;
                //this only runs once
                sv.ScrollChanged -= initialEventHandler;
                sv.ScrollChanged += eventHandler;
                // Forwards the triggering event so the first scroll still causes a refresh.
                eventHandler(a, b);
            };
            eventHandler = (a, b) =>
                {
                    // Skipped during a drag, because lostHandler refreshes once at its end, and
                    // while an element is resizing.
                    if (!verticalTrackHasMouseCaptured && !elementChangingSize)
                    {
                        updateElementInfos.DynamicInvoke();
                    }
                };

            sv.ScrollChanged += initialEventHandler;
        }

        /// <summary>
        /// This is a plain flag, not a counter, so with nested Begin calls the first End clears it.
        /// </summary>
        public void BeginElementChangingSize()
        {
            elementChangingSize = true;
        }

        public void EndElementChangingSize()
        {
            elementChangingSize = false;
        }

    }
}
