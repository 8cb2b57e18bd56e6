using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using formsview.views.pages.home.lttlite;
using meldanix.controllers;
using meldanix.views.custom.utilities;

namespace formsview.views.custom.controls.webbrowser
{
    /// <summary>
    /// Coverflow control which scales the selected item to the middle, while scaling down the items on either side of the selected item.
    /// This control manages two HomepageMessageRenderer objects per slide, one which contains the image of the animation and the other which contains
    /// the actual black box for rendering text and any other controls.
    /// 
    /// As of 6/16/2010, the intended use of this control is as a replacement for the webbrowser control in the main analysis window, because of the
    /// problems the webbrowser control had with displaying moving pages
    /// </summary>
    internal class WebBrowserCoverflow : UserControl
    {
        /// <summary>
        /// Hold events for when the selection changes
        /// </summary>
        public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

        /// <summary>
        /// Event which is raised when the selection changes
        /// </summary>
        public event SelectionChangedEventHandler SelectionChanged;

        /// <summary>
        /// Event args for selection changes
        /// </summary>
        public class SelectionChangedEventArgs : EventArgs
        {
            /// <summary>
            /// The index of the newly selected element
            /// </summary>
            public readonly int Index;

            /// <summary>
            /// Construct a new selection changed event args object
            /// </summary>
            /// <param name="index">New selected index</param>
            public SelectionChangedEventArgs(int index)
            {
                Index = index;
            }
        }

        /// <summary>
        /// List of slides managed by this object.  Useful if you want to change the properties of the created HomePageMessageRenderer objects.
        /// The list always contains the same number of elements that have been added to this object.  Slides which have not been created yet
        /// are represented by null objects.
        /// 
        /// </summary>
        private List<HomePageMessageRenderer> slides = new List<HomePageMessageRenderer>();

        /// <summary>
        /// Currently selected slide
        /// </summary>
        private HomePageMessageRenderer selectedSlide;

        /// <summary>
        /// Number of pixels to put in between the selected slide and either of its adjacent slides.  This is added to the ItemSpacing
        /// property to give the total amount of spacing between the selected slide and an adjacent slide.
        /// 
        /// So if you wanted the slides separated by exactly 100 pixels, you would set ItemSpacing to 25, SelectedItemSpacing to 50, 
        /// and both ShrinkFactors to 1.0.
        /// </summary>
        public int SelectedItemSpacing = 50;

        /// <summary>
        /// Number of pixels to put between slides on either side of the selected slide.  This is added to SelectedItemSpacing to get the total
        /// amount of spacing between the selected slide and an adjacent slide.
        /// 
        /// So if you wanted the slides separated by exactly 100 pixels, you would set ItemSpacing to 25, SelectedItemSpacing to 50, 
        /// and both ShrinkFactors to 1.0.
        /// </summary>
        public int ItemSpacing = 25;

        /// <summary>
        /// Percent shrink size of the slides.  0.97 means 3% smaller.  Note that this is a multiplication factor instead of a subtraction 
        /// factor, so each subsequent slide will be 3% smaller than the previous one.
        /// </summary>
        public double ShrinkFactor = .97;

        /// <summary>
        /// Percent shrink size of the selected slide.  0.75 means 25% smaller.  To vertically center the slide in the control, the program
        /// offsets it from vertical center by its height * (1 - FirstItemShrinkFactor) / 2.
        /// </summary>
        public double FirstItemShrinkFactor = .75;

        private Queue<int> mousePositionsQueue = new Queue<int>();
        private DateTime lastEnqueue = DateTime.MinValue;
        private bool isMouseDown = false;
        private int currentMouseXPosition;
        private int initialMouseXPosition;
        /// <summary>
        /// This flag is static, so it is shared by every instance. Once any coverflow's selected
        /// slide finishes its first animation, none subscribes the start page notification again.
        /// </summary>
        private static bool mainAnimationFinishedTheFirstTime = false;

        /// <summary>
        /// Create a new coverflow control
        /// </summary>
        public WebBrowserCoverflow()
        {
            InitializeComponent();
            // SupportsTransparentBackColor must be set before BackColor is made Transparent.
            // Without it Windows Forms throws an ArgumentException.
            SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint, true);
            // The gradient is drawn to the current height, so the control must be repainted on
            // every resize.
            ResizeRedraw = true;
            DoubleBuffered = true;

            this.BackColor = Color.Transparent;
        }

        #region Public Methods

        /// <summary>
        /// Insert a new slide of type HomePageMessageRenderer at the index asked for, shifting the slides at and after that index.
        /// </summary>
        /// <param name="slide">HomePageMessageRenderer slide to add</param>
        /// <param name="index">Index to add the slide at</param>
        public void InsertSlide(HomePageMessageRenderer slide, int index)
        {
            // Insert accepts index equal to slides.Count, which appends.
            slides.Insert(index, slide);
            AddSlideImp(slide);
        }


        /// <summary>
        /// Add the new slide of type HomePageMessageRenderer at the index specified.  This method will replace whatever slide is currently at the
        /// index specified.
        /// This method assumes that index is between 0 and slides.Count.  
        /// </summary>
        /// <param name="slide">HomePageMessageRenderer slide to add</param>
        /// <param name="index">Index to add the slide at</param>
        public void AddSlide(HomePageMessageRenderer slide, int index) 
        {
            // The list indexer throws unless index is below slides.Count. SetNumberOfSlides
            // reserves null placeholders for slides that arrive later.
            HomePageMessageRenderer oldSlide = slides[index];
            if (oldSlide != null)
            {
                RemoveEventHandlers(oldSlide);
                Controls.Remove(oldSlide.ImageControl);
                Controls.Remove(oldSlide.InteractiveControl.GetControl());
                if (selectedSlide == oldSlide)
                {
                    selectedSlide = null;
                }
            }
            slides[index] = slide;
            AddSlideImp(slide);
        }

        private void AddSlideImp(HomePageMessageRenderer slide)
        {
            // RemoveEventHandlers unhooks exactly this set of handlers. Keep the two lists in
            // step, or removed slides will keep raising events here.
            slide.AnimationFinished += new AnimationUtility.AnimationFinishedEvent(slide_AnimationFinished);
            Controls.Add(slide.InteractiveControl.GetControl());
            Controls.Add(slide.ImageControl);
            // The first slide added becomes the selection.
            if (selectedSlide == null)
            {
                selectedSlide = slide;
            }

            Size controlSize = slide.InteractiveControl.Size;
            slide.InteractiveControl.Location = new Point((Width - controlSize.Width)/2, (Height - controlSize.Height)/2);
            slide.Rectangle = new Rectangle(slide.InteractiveControl.Location, slide.InteractiveControl.Size);

            setVisibility();

            slide.ImageControl.MouseDown += new MouseEventHandler(ImageControl_MouseDown);
            slide.ImageControl.MouseUp += new MouseEventHandler(ImageControl_MouseUp);
            slide.ImageControl.MouseMove += new MouseEventHandler(ImageControl_MouseMove);

            slide.MouseDown += new MouseEventHandler(ImageControl_MouseDown);
            slide.MouseUp += new MouseEventHandler(ImageControl_MouseUp);
            slide.MouseMove += new MouseEventHandler(ImageControl_MouseMove);

            slide.KeyDown += new KeyEventHandler(slide_KeyDown);
            // New slides are laid out at once, without animating from their old places.
            setLocation(0);
        }

        private void slide_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Right)
            {
                if (slides.IndexOf(selectedSlide) < slides.Count - 1 && slides[slides.IndexOf(selectedSlide) + 1] != null)
                {
                    // The outgoing slide is switched to its alternate view before the selection
                    // moves, because slide_AnimationFinished only ever restores the selected
                    // slide.
                    selectedSlide.SetAltVisible();
                    selectedSlide = slides[slides.IndexOf(selectedSlide) + 1];
                    OnSelectionChanged(slides.IndexOf(selectedSlide));
                    animateSlides();
                }

            }
            else if (e.KeyCode == Keys.Left)
            {
                if (slides.IndexOf(selectedSlide) > 0 && slides[slides.IndexOf(selectedSlide) - 1] != null)
                {
                    selectedSlide.SetAltVisible();
                    selectedSlide = slides[slides.IndexOf(selectedSlide) - 1];
                    OnSelectionChanged(slides.IndexOf(selectedSlide));
                    animateSlides();
                }
            }
        }

        private void ImageControl_MouseDown(object sender, MouseEventArgs e)
        {
            isMouseDown = true;
            // Screen coordinates from Cursor.Position are used instead of e.X. e.X is relative to
            // whichever control raised the event, and that control moves during the drag.
            currentMouseXPosition = Cursor.Position.X;
            initialMouseXPosition = Cursor.Position.X;
            mousePositionsQueue.Clear();
            lastEnqueue = DateTime.MinValue;
        }

        private void ImageControl_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = false;

            if (selectedSlide != null) 
            {
                selectedSlide.SetAltVisible();
            }

            DateTime currentTime = DateTime.Now;
            int newMousePositionX = Cursor.Position.X;
            int diff = newMousePositionX - currentMouseXPosition;

            // Less than 5 pixels of travel since the press counts as a click. Only a press on a
            // slide's ImageControl matches here, so clicking the slide itself leaves the selection
            // unchanged.
            if (Math.Abs(newMousePositionX - initialMouseXPosition) < 5)
            {
                for (int i = 0; i < slides.Count; i++)
                {
                    if (slides[i] != null && slides[i].ImageControl == sender)
                    {
                        selectedSlide = slides[i];
                        OnSelectionChanged(i);
                        break;
                    }
                }
            }
            else if (currentTime - lastEnqueue < TimeSpan.FromSeconds(1))
            {
                int[] mousePositions = mousePositionsQueue.ToArray();
                int first = mousePositionsQueue.Peek();
                int last = mousePositions[mousePositions.Length - 1];
                // The queue runs oldest to newest, so first - last > 0 means the pointer was still
                // moving left at release. A flick also needs at least 20 pixels since the current
                // reference point before it steps.
                if (first - last > 0 && diff < -20 && slides.IndexOf(selectedSlide) < slides.Count - 1 && slides[slides.IndexOf(selectedSlide) + 1] != null)
                {
                    selectedSlide = slides[slides.IndexOf(selectedSlide) + 1];
                    OnSelectionChanged(slides.IndexOf(selectedSlide));
                }
                else if (first - last < 0 && diff > 20 && slides.IndexOf(selectedSlide) > 0 && slides[slides.IndexOf(selectedSlide) - 1] != null)
                {
                    selectedSlide = slides[slides.IndexOf(selectedSlide) - 1];
                    OnSelectionChanged(slides.IndexOf(selectedSlide));
                }
            }

            // The queue and timestamp are always reset, and every slide is sent back to its
            // target, so slides dragged off centre snap into place even when the selection did not
            // change.
            mousePositionsQueue.Clear();
            lastEnqueue = DateTime.MinValue;
            animateSlides();
        }

        private void ImageControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                if (selectedSlide != null) {
                    selectedSlide.SetAltVisible();
                }
                int newMousePositionX = Cursor.Position.X;
                int diff = newMousePositionX - currentMouseXPosition;
                mousePositionsQueue.Enqueue(newMousePositionX);
                lastEnqueue = DateTime.Now;
                // The queue holds at most the last 5 positions, so the flick direction compares
                // the newest position with the one up to four moves earlier.
                if (mousePositionsQueue.Count > 5)
                {
                    mousePositionsQueue.Dequeue();
                }
                // At the first slide a drag to the right has no slide to bring in, and at the last
                // slide the same holds for a drag to the left, so the row stays pinned at offset
                // 0. && binds tighter than ||, which gives the grouping the layout needs.
                if ((slides.IndexOf(selectedSlide) <= 0) && diff > 0
                    || (slides.IndexOf(selectedSlide) >= slides.Count - 1 && diff < 0))
                {
                    setLocation(0);
                }
                else
                {
                    // The slide follows the pointer by diff % 80 and never moves further. Once
                    // diff passes 40 the selection steps and the reference point shifts by 80, so
                    // diff jumps by 80. For example, a diff of 41 is drawn at +41, and the next
                    // move of one more pixel gives -38 with the new slide selected. C# keeps the
                    // sign of the dividend, so -41 % 80 is -41.
                    setLocation(diff % 80);
                }
                if (diff > 40 && slides.IndexOf(selectedSlide) > 0 && slides[slides.IndexOf(selectedSlide) - 1] != null)
                {
                    // Moving the reference point by one 80 pixel step keeps diff between about -40
                    // and 40 after each change, so one long drag can step through several slides.
                    currentMouseXPosition += 80;
                    selectedSlide = slides[slides.IndexOf(selectedSlide) - 1];
                    OnSelectionChanged(slides.IndexOf(selectedSlide));
                    // Only the z-order changes here. The new selection is positioned by
                    // setLocation on the next move.
                    setZOrder();

                }
                else if (diff < -40 && slides.IndexOf(selectedSlide) < slides.Count - 1 && slides[slides.IndexOf(selectedSlide) + 1] != null)
                {
                    currentMouseXPosition -= 80;
                    selectedSlide = slides[slides.IndexOf(selectedSlide) + 1];
                    OnSelectionChanged(slides.IndexOf(selectedSlide));
                    setZOrder();
                }
            }
        }

        private void OnSelectionChanged(int index)
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(this, new WebBrowserCoverflow.SelectionChangedEventArgs(index));
            }
        }

        #endregion

        #region Private Events

        private void slide_AnimationFinished(object sender) 
        {
            // Slides whose animation ends after the selection has moved on keep their alternate
            // view. Only the selected slide switches to its main view.
            if (sender == selectedSlide)
            {
                selectedSlide.SetMainVisible();
            }
        }

        private void OnMainAnimationFinishedTheFirstTime(object sender) {
            (sender as HomePageMessageRenderer).AnimationFinished -= OnMainAnimationFinishedTheFirstTime;
            MainController.Instance.ViewController.OnStartPageShown();
            mainAnimationFinishedTheFirstTime = true;
        }

        #endregion

        #region Private Methods

        private void animateSlides()
        {

            if (selectedSlide != null)
            {
                selectedSlide.SetAltVisible();
            } 
            setZOrder();

            //Set location for selected item
            Size controlSize = selectedSlide.InteractiveControl.Size;
            // This sets TargetRectangle, while setLocation sets Rectangle directly.
            selectedSlide.TargetRectangle = new Rectangle(new Point((Width - controlSize.Width) / 2, (Height - controlSize.Height) / 2), controlSize);

            //Set location for items above selected item
            Rectangle r = selectedSlide.TargetRectangle;
            // Offset is applied before Size because it reads the height before shrinking. Swapping
            // the two lines would compute the centring offset from the smaller height.
            r.Offset(-SelectedItemSpacing, (int)(r.Height * (1 - FirstItemShrinkFactor) / 2));
            r.Size = new Size((int)(r.Width * FirstItemShrinkFactor), (int)(r.Height * FirstItemShrinkFactor));
            for (int i = slides.IndexOf(selectedSlide) - 1; i >= 0; i--)
            {
                if (slides[i] != null)
                {
                    slides[i].TargetRectangle = r;
                    r.Offset(-ItemSpacing, (int)(r.Height * (1 - ShrinkFactor) / 2));
                    r.Size = new Size((int)(r.Width * ShrinkFactor), (int)(r.Height * ShrinkFactor));
                }
            }

            //Set location for items below selected item
            r = selectedSlide.TargetRectangle;
            // The first right-hand slide is shifted by the width lost to shrinking plus
            // SelectedItemSpacing, so it shows as much past the selected slide's right edge as the
            // left one does past its left edge. With a 400x300 slide at x, the left neighbour is
            // 300x225 at x-50, and the right one spans x+150 to x+450. Both stick out 50 pixels,
            // and both are offset 37 pixels down so they stay vertically centred.
            r.Offset(r.Width - (int)(r.Width * FirstItemShrinkFactor) + SelectedItemSpacing, (int)(r.Height * (1 - FirstItemShrinkFactor) / 2));
            r.Size = new Size((int)(r.Width * FirstItemShrinkFactor), (int)(r.Height * FirstItemShrinkFactor));
            for (int i = slides.IndexOf(selectedSlide) + 1; i < slides.Count; i++)
            {
                if (slides[i] != null)
                {
                    slides[i].TargetRectangle = r;
                    // Each further slide on the right sticks out ItemSpacing past the one before.
                    // Continuing the 300x225 example, the next slide is 291x218 and moves 25 + 9 =
                    // 34 pixels right, so its right edge lands at x+475.
                    r.Offset(ItemSpacing + (int)(r.Width * (1 - ShrinkFactor)), (int)(r.Height * (1 - ShrinkFactor) / 2));
                    r.Size = new Size((int)(r.Width * ShrinkFactor), (int)(r.Height * ShrinkFactor));
                }
            }
        }

        private void setVisibility()
        {
            setVisibility(true);
        }

        private void setVisibility(bool showMainWindow) 
        {
            foreach (HomePageMessageRenderer slide in slides) 
            {
                if (slide != null) 
                {
                    if (selectedSlide == slide && showMainWindow != false)
                    {
                        slide.SetMainVisible();
                    } 
                    else
                    {
                        slide.SetAltVisible();
                    }
                }
            }
        }

        private void setZOrder()
        {
            // Child index 0 is frontmost in Windows Forms. The selected slide goes on top with its
            // interactive control above its image, and on each side nearer slides sit above
            // farther ones.
            int zIndex = 0;
            if (selectedSlide != null)
            {
                Controls.SetChildIndex(selectedSlide.InteractiveControl.GetControl(), zIndex++);
                Controls.SetChildIndex(selectedSlide.ImageControl, zIndex++);

                for (int i = slides.IndexOf(selectedSlide) - 1; i >= 0; i--)
                {
                    if (slides[i] != null)
                    {
                        Controls.SetChildIndex(slides[i].InteractiveControl.GetControl(), zIndex++);
                        Controls.SetChildIndex(slides[i].ImageControl, zIndex++);
                    }
                }

                for (int i = slides.IndexOf(selectedSlide) + 1; i < slides.Count; i++)
                {
                    if (slides[i] != null)
                    {
                        Controls.SetChildIndex(slides[i].InteractiveControl.GetControl(), zIndex++);
                        Controls.SetChildIndex(slides[i].ImageControl, zIndex++);
                    }
                }
            }
        }

        private void setLocation(int offset)
        {
            if (selectedSlide != null)
            {
                Size controlSize = selectedSlide.InteractiveControl.Size;
                selectedSlide.Rectangle = new Rectangle(new Point((Width - controlSize.Width) / 2 + offset, (Height - controlSize.Height) / 2), selectedSlide.InteractiveControl.Size);

                Rectangle r = selectedSlide.Rectangle;
                r.Offset(-SelectedItemSpacing, (int)(r.Height * (1 - FirstItemShrinkFactor) / 2));
                r.Size = new Size((int)(r.Width * FirstItemShrinkFactor), (int)(r.Height * FirstItemShrinkFactor));
                for (int i = slides.IndexOf(selectedSlide) - 1; i >= 0; i--)
                {
                    if (slides[i] != null)
                    {
                        slides[i].Rectangle = r;
                        r.Offset(-ItemSpacing, (int)(r.Height * (1 - ShrinkFactor) / 2));
                        r.Size = new Size((int)(r.Width * ShrinkFactor), (int)(r.Height * ShrinkFactor));
                    }
                }

                r = selectedSlide.Rectangle;
                r.Offset(r.Width - (int)(r.Width * FirstItemShrinkFactor) + SelectedItemSpacing, (int)(r.Height * (1 - FirstItemShrinkFactor) / 2));
                r.Size = new Size((int)(r.Width * FirstItemShrinkFactor), (int)(r.Height * FirstItemShrinkFactor));
                for (int i = slides.IndexOf(selectedSlide) + 1; i < slides.Count; i++)
                {
                    if (slides[i] != null)
                    {
                        slides[i].Rectangle = r;
                        r.Offset(ItemSpacing + (int)(r.Width * (1 - ShrinkFactor)), (int)(r.Height * (1 - ShrinkFactor) / 2));
                        r.Size = new Size((int)(r.Width * ShrinkFactor), (int)(r.Height * ShrinkFactor));
                    }
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Paint the gradient rectangle that fills in the entire control
        /// </summary>
        /// <param name="e">Paint event args</param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The fill runs from the first colour at the top edge to black at the bottom.
            e.Graphics.FillRectangle(new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0,0), new Point(0, Height), Color.FromArgb(0,17,93), Color.Black), 0, 0, Width, Height);
        }

        /// <summary>
        /// Reposition the slide in the center of the control when the size of the control changes
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            
            // Interactive controls are re-centred first, and then every rectangle is rebuilt
            // around the selected slide. base.OnSizeChanged runs last, so SizeChanged subscribers
            // see the new layout.
            foreach (HomePageMessageRenderer slide in slides)
            {
                if (slide != null) {
                    Size controlSize = slide.InteractiveControl.Size;
                    slide.InteractiveControl.Location = new Point((Width - controlSize.Width) / 2, (Height - controlSize.Height) / 2);
                }
            }
            setLocation(0);

            base.OnSizeChanged(e);
        }

        #endregion

        /// <summary>
        /// Clear all slides from the control
        /// </summary>
        public void Clear()
        {
            foreach (HomePageMessageRenderer slide in slides)
            {
                RemoveEventHandlers(slide);
            }
            slides.Clear();
            Controls.Clear();
            // With no selection, the next slide added becomes selected.
            selectedSlide = null;
        }

        private void RemoveEventHandlers(HomePageMessageRenderer slide) {
            if (slide != null)
            {
                slide.AnimationFinished -= slide_AnimationFinished;
                slide.ImageControl.MouseDown -= ImageControl_MouseDown;
                slide.ImageControl.MouseUp -= ImageControl_MouseUp;
                slide.ImageControl.MouseMove -= ImageControl_MouseMove;

                slide.MouseDown -= ImageControl_MouseDown;
                slide.MouseUp -= ImageControl_MouseUp;
                slide.MouseMove -= ImageControl_MouseMove;

                slide.KeyDown -= slide_KeyDown;
            }
        }

        public void RemoveAt(int index)
        {
            if (index < slides.Count && index >= 0) {
                HomePageMessageRenderer slide = slides[index];
                // Removing the selected slide moves the selection to the previous slide, or to the
                // next one when the first slide is removed.
                if (selectedSlide == slide)
                {
                    if (index > 0)
                    {
                        selectedSlide = slides[index - 1];
                    }
                    else if (slides.Count > 1)
                    {
                        selectedSlide = slides[1];
                    }
                    else
                    {
                        selectedSlide = null;
                    }
                }
                RemoveEventHandlers(slide);
                if (slide != null)
                {
                    Controls.Remove(slide.ImageControl);
                    Controls.Remove(slide.InteractiveControl.GetControl());
                }
                slides.RemoveAt(index);

                //If we removed an item in the middle of the list of slides, we want to animate how the list changes
                if (selectedSlide != null)
                {
                    animateSlides();
                }
            }
        }

        public void SelectSlide(int index) 
        {
            // Indexes out of range and null placeholders are ignored, so SelectAdjacentSlide does
            // nothing at either end of the list.
            if (index < slides.Count && index >= 0 && slides[index] != null)
            {
                selectedSlide.SetAltVisible();
                // Until the first animation has finished, the one-time handler moves with the
                // selection, so only the slide that ends up selected can raise it.
                if (!mainAnimationFinishedTheFirstTime) {
                    selectedSlide.AnimationFinished -= OnMainAnimationFinishedTheFirstTime;
                }
                selectedSlide = slides[index];
                if (!mainAnimationFinishedTheFirstTime) {
                    selectedSlide.AnimationFinished += OnMainAnimationFinishedTheFirstTime;
                }
                animateSlides();
                OnSelectionChanged(index);
            }
        }

        /// <summary>
        /// Maintain the state of this control with new data.  This method should be called when updating from an update so that you don't clear
        /// out any data and lose the user's place in the control.  If num is greater than the current number of populated slides, it will add
        /// enough null slides to make the slides property's count equal to num.
        /// </summary>
        /// <param name="num">Number of slides that should exist in the slides list</param>
        public void SetNumberOfSlides(int num) 
        {
            // This only grows the list. A num at or below the current count changes nothing.
            for (int i = slides.Count; i < num; i++) 
            {
                slides.Add(null);
            } 
        }

        public Point GetSelectedSlideLocation()
        {
            if (selectedSlide != null)
            {
                return PointToScreen(selectedSlide.InteractiveControl.Location);
            }

            // Point.Empty is returned when nothing is selected, which cannot be told apart from a
            // slide at the screen origin.
            return Point.Empty;
        }

        /// <summary>
        /// Go to the slide adjacent to the currently selected slide.  If the current slide is first or last in the list, no change.
        /// </summary>
        /// <param name="previous">If true, go to previous slide</param>
        public void SelectAdjacentSlide(bool previous)
        {
            if (selectedSlide != null)
            {
                int idx = slides.IndexOf(selectedSlide);
                SelectSlide(previous ? idx - 1 : idx + 1);
            }
        }

        #region Disposable Pattern

        // Since this class doesn't have unmanaged objects, we only work with components, otherwise we would follow the completee disposable pattern
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // WebBrowserCoverflow
            // 
            AutoScaleMode = AutoScaleMode.None;
            Name = "WebBrowserCoverflow";
            Size = new Size(329, 225);
            ResumeLayout(false);
        }

        #endregion

    }
}
