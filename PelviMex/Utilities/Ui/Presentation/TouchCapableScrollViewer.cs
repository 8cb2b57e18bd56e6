namespace PelviMex.Utilities.Ui.Presentation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Timers;
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;

    /// <summary>
    /// A custom scrollviewer that is touch capable
    /// </summary>
    public class TouchCapableScrollViewer : ScrollViewer
    {
        /// <summary>
        /// The point where the mouse is located
        /// </summary>
        private Point _mouseOffset = new Point(-1, -1);

        /// <summary>
        /// The previous horizontal offset
        /// </summary>
        private double _oldHOffset;

        /// <summary>
        /// The previous vertical offset
        /// </summary>
        private double _oldVOffset;

        /// <summary>
        /// Determines whether the mouse is captured (i.e. the mouse has moved more than 10 pixels away from point down, _mouseOffset, and mouse up has not been called yet)
        /// </summary>
        private bool mouseCaptured;

        /// <summary>
        /// Determines whether the mouse is over a thumb bar
        /// </summary>
        private bool overThumbBar;

        /// <summary>
        /// Determines whether the magic key combo has been pressed (i.e. left Ctrl and left Alt are held to make mouse events act like stylus events)
        /// </summary>
        private bool magicKeyComboPresent;

        /// <summary>
        /// The queue offsets.
        /// </summary>
        private Queue<double> offsets = new Queue<double>();

        /// <summary>
        /// The queue timer. Used to add values at a regular interval to <see cref="offsets"/>
        /// </summary>
        private Timer queueTimer;

        /// <summary>
        /// The decay time used to apply flinging gestures in the direction of scrolling
        /// </summary>
        private Timer decayTimer;

        /// <summary>
        /// The delta between the last two offsets in <see cref="offsets"/>. Used to calculate the strength of a fling gesture.
        /// </summary>
        private double delta;

        /// <summary>
        /// Initializes a new instance of the <see cref="TouchCapableScrollViewer"/> class.
        /// </summary>
        public TouchCapableScrollViewer()
        {
            // Samples the pointer position every 20 ms while a drag is in progress; the samples
            // later decide the fling speed.
            this.queueTimer = new Timer(20);
            this.queueTimer.AutoReset = true;
            this.queueTimer.Elapsed += this.QueueTimerElapsed;

            // Applies momentum every 20 ms after release until it dies out or reaches an edge.
            this.decayTimer = new Timer(20);
            this.decayTimer.AutoReset = true;
            this.decayTimer.Elapsed += this.DecayTimerElapsed;
        }

        /// <summary>
        /// Applies decay every 20 milliseconds while the user lifts their finger off the <see cref="TouchCapableScrollViewer"/>
        /// </summary>
        /// <param name="sender">
        /// The sender of the event
        /// </param>
        /// <param name="e">
        /// The <see cref="System.Timers.ElapsedEventArgs"/> associated with this event
        /// </param>
        private void DecayTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // Timer callbacks run off the UI thread, so offsets and scrolling are handled through
            // the dispatcher.
            this.Dispatcher.Invoke(
                () =>
                {
                    // Momentum below 1 unit per tick stops the timer, but this final step is still
                    // applied.
                    if (Math.Abs(this.delta) < 1)
                    {
                        this.decayTimer.Stop();
                    }

                    // Stops when the next step would pass the top or the bottom; the step is still
                    // applied and clamped by the scroll viewer.
                    if (this.VerticalOffset + this.delta < 0 || this.VerticalOffset + this.delta > this.ScrollableHeight)
                    {
                        this.decayTimer.Stop();
                    }

                    this.ScrollToVerticalOffset(this.VerticalOffset + this.delta);
                    // Each tick keeps 80% of the speed: 10, 8, 6.4, and so on until it drops below
                    // 1.
                    this.delta *= .8;
                });
        }

        /// <summary>
        /// Adds the current mouse vertical offset to queue every 20 milliseconds to calculate the fling gesture's strength when the user lifts their finger off the <see cref="TouchCapableScrollViewer"/>
        /// </summary>
        /// <param name="sender">
        /// The sender of the event
        /// </param>
        /// <param name="e">
        /// The <see cref="System.Timers.ElapsedEventArgs"/> related to this event
        /// </param>
        private void QueueTimerElapsed(object sender, ElapsedEventArgs e)
        {
            this.Dispatcher.Invoke(
                () =>
                {
                    this.offsets.Enqueue(Mouse.GetPosition(this).Y);
                    // Only the last 10 samples, about 200 ms, are kept, so the fling speed
                    // reflects the end of the drag.
                    while (this.offsets.Count > 10)
                    {
                        this.offsets.Dequeue();
                    }
                });
        }

        /// <summary>
        /// Called before the MouseDown routed event occurs
        /// </summary>
        /// <param name="e">
        /// The <see cref="MouseButtonEventArgs"/> that contains the event data
        /// </param>
        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            // Read before the button check so later move and up events use this press's key state.
            this.magicKeyComboPresent = Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.LeftAlt);

            if (e.ChangedButton != MouseButton.Left)
            {
                return;
            }

            // the scrollviewer must respond to stylus messages and to left mouse button messages if the
            // message is sent because the magic key was pressed
            if (e.StylusDevice == null && !this.magicKeyComboPresent)
            {
                return;
            }

            this._mouseOffset = e.GetPosition(this);

            // determine if the mouse is over a scroll bar
            // this is needed so that the scrollviewer doesn't capture mouse events when the user is attempting to use the scroll bar
            // otherwise, the user will not be able to drag the thumb bar because the scroll viewer will have captured the mouse.
            this.overThumbBar = (this._mouseOffset.X > this.ScrollInfo.ViewportWidth) || (this._mouseOffset.Y > this.ScrollInfo.ViewportHeight);
            this._oldHOffset = this.HorizontalOffset;
            this._oldVOffset = this.VerticalOffset;
            this.offsets.Clear();
            // A new press stops any running momentum and starts a fresh sample set.
            this.decayTimer.Stop();
            this.queueTimer.Start();
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Called before the MouseUp routed event occurs
        /// </summary>
        /// <param name="e">
        /// The <see cref="MouseButtonEventArgs"/> that contains the event data
        /// </param>
        protected override void OnPreviewMouseUp(MouseButtonEventArgs e)
        {
            // we only care about the left mouse button
            if (e.ChangedButton != MouseButton.Left)
            {
                return;
            }

            // the scrollviewer must respond to stylus messages and to left mouse button messages if the
            // message is sent because the magic key was pressed
            if (e.StylusDevice == null && !this.magicKeyComboPresent)
            {
                return;
            }

            // (-1, -1) marks that no press is active, which turns the move handler off.
            this._mouseOffset = new Point(-1, -1);

            // release the mouse capture and tell the system that we're handling the message. This is needed because
            // the mouse has been captured
            if (this.mouseCaptured)
            {
                // Marked handled only when a drag captured the mouse, so a plain tap still reaches
                // the content as a click.
                e.Handled = true;
                Mouse.Capture(null);
            }

            this.mouseCaptured = false;

            if (this.offsets.Count > 0 && !this.overThumbBar)
            {
                // Average step per sample from oldest to newest; samples of 100 then 60 over 10
                // entries give delta 4, which scrolls downward.
                this.delta = (this.offsets.First() - this.offsets.Last()) / this.offsets.Count;
            }
            else
            {
                this.delta = 0;
            }

            this.queueTimer.Stop();
            this.decayTimer.Start();
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Called before the MouseMove routed event occurs
        /// </summary>
        /// <param name="e">
        /// The <see cref="MouseEventArgs"/> that contains the event data
        /// </param>
        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            // Ignores moves that happen without a left press accepted by the down handler.
            if (this._mouseOffset == new Point(-1, -1))
            {
                return;
            }

            // the scrollviewer must respond to stylus messages and to left mouse button messages if the
            // message is sent because the magic key was pressed
            if (e.StylusDevice == null && !this.magicKeyComboPresent)
            {
                return;
            }

            // if the mouse is not over a scrollbar, and the mouse has not been captured, verify that the mouse has
            // actually moved before we respond to it. Otherwise, you can typically get the mouse move event
            // while still on the screen just after the mouse down event occurs because it's not really accurate.
            if (!this.overThumbBar && !this.mouseCaptured)
            {
                // Panning starts only after a move of more than 10 units on either axis, so small
                // jitter on press does not scroll.
                if ((Math.Abs(-e.GetPosition(this).X + this._mouseOffset.X) > 10) || (Math.Abs(-e.GetPosition(this).Y + this._mouseOffset.Y) > 10))
                {
                    this.mouseCaptured = true;
                    // Capture keeps move and up events arriving after the pointer leaves the
                    // viewer.
                    Mouse.Capture(this);
                }
            }

            if (this.mouseCaptured)
            {
                // pan the scrollviewer's content
                this.ScrollToHorizontalOffset(this._oldHOffset - e.GetPosition(this).X + this._mouseOffset.X);
                // The content follows the pointer: dragging up by 30 adds 30 to the start offset.
                this.ScrollToVerticalOffset(this._oldVOffset - e.GetPosition(this).Y + this._mouseOffset.Y);
            }

            base.OnMouseMove(e);
        }
    }
}
