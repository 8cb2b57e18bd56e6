/*
 * Borderless main window that draws its own title bar, border and resize handling on top of
 * WinForms. The constructor reads application settings to choose one of three looks: a dark padded
 * header, a special style with an overlay circle picture and a clipped region, or a header in the
 * fade color. It also registers the window as a message filter that forwards every thread message
 * to the keyboard dispatcher. Dragging starts when a header or circle MouseDown stores dragOffset;
 * MouseMove then either moves the window live, or shows an outline form that a timer moves until
 * the left button is released. Resizing follows a fixed sequence: a form-level MouseDown within
 * resizemargin of an edge sets resizing, resizeEdge and resizeOffset, MouseMove changes the
 * bounds, and MouseUp clears all three. Close requests are cancelled until MainController reports
 * that exit has begun, and are turned into an ExitAction instead.
 */
using meldanix.helpers;
using System;
using System.Drawing;
using System.Windows.Forms;
using meldanix.controllers;
using PelviMex.Actions;
using meldanix.controllers.keyboard;
using meldanix.views.windows.main;
using meldanix.helpers.externalinterfaces;
using meldanix.models.properties;
using meldanix.models.version;
using meldanix.views.custom.utilities;
using meldanix.controllers.logocompliance;
using meldanix.controllers.actions.utility;
using meldanix.views.custom.controls;
using System.Drawing.Drawing2D;

namespace formsview.views.windows.main
{
    internal partial class SkinnableWindow : Form, IMainWindow, IMessageFilter
    {
        /// <summary>
        /// Bit flags so two edges can be combined for a corner: dragging the bottom-right corner
        /// gives Right | Bottom = 6. None is 0, so resizeEdge = edge.None clears every flag.
        /// </summary>
        private enum edge { Top = 1, Right = 2, Bottom = 4, Left = 8, None = 0 };
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(SkinnableWindow));

        /// <summary>
        /// Width of the colored border in the special style; OnSizeChanged insets bodyLayoutPanel
        /// by this plus one pixel on each side, and SetClippingRegion and the header arc use it
        /// too.
        /// </summary>
        int numPixelsForBorder = 2;
        Color pixelsBorderColor = Color.FromArgb(11, 157, 221);
        Color innerPixelBorderColor = Color.FromArgb(208, 208, 208);
        /// <summary>
        /// Extra space at the top in the special style that lets the overlay circle rise above the
        /// header; OnSizeChanged subtracts it from the body height.
        /// </summary>
        int extraHeightForCircle = 15;
        /// <summary>
        /// Controls edge hit testing, the maximize/restore toggle and, through AllowResize, whether
        /// the restore button is visible.
        /// </summary>
        bool allowResize = true;

        /// <summary>
        /// Latched to true in WndProc once LogoComplianceManager reports a shutdown message and
        /// never reset; after that, FormClosing still cancels but does not start an ExitAction.
        /// </summary>
        bool bIsLogoComplianceShutdown = false;

        /// <summary>
        /// True only between a MouseDown on the border and the next MouseUp; resizeEdge holds the
        /// edges being moved during that time.
        /// </summary>
        bool resizing;
        edge resizeEdge;

        /// <summary>
        /// Each instance loads these images once; restoreButton switches between maximizeImage and
        /// restoreImage as the window state toggles.
        /// </summary>
        Image minimizeImage = ImageManager.GetImage("minimize_button");
        Image maximizeImage = ImageManager.GetImage("maximize_button");
        Image closeImage = ImageManager.GetImage("close_button");
        Image restoreImage = ImageManager.GetImage("restore_button");

        Size? fixedSize = null;

        /// <summary>
        /// Null when no drag is running. Header and circle MouseDown set it; MouseUp or t_Tick
        /// clear it. In live mode it holds the mouse position local to the control that was
        /// pressed; in outline mode it holds the form client position.
        /// </summary>
        Point? dragOffset = null;
        /// <summary>
        /// When false, a drag moves an outline form and the window jumps only on release. The
        /// constructor clears it in the special style on OS major version 5, or on major version 6
        /// when DWM composition is off.
        /// </summary>
        private bool showContentsWhileDragging = true;

        /// <summary>
        /// The border is the form's own background showing around bodyLayoutPanel, so this property
        /// reads and writes BackColor directly.
        /// </summary>
        public Color BorderColor
        {
            get { return this.BackColor; }
            set { this.BackColor = value; }
        }
        /// <summary>
        /// Hiding the restore button removes the maximize option, alongside turning off edge
        /// resizing.
        /// </summary>
        public bool AllowResize
        {
            get { return this.allowResize; }
            set
            {
                this.allowResize = value;
                this.restoreButton.Visible = value;

            }
        }
        /// <summary>
        /// Outline shown during a drag when contents are not shown live. t_Tick disposes it and
        /// sets it back to null, so a non-null value means an outline drag is in progress.
        /// </summary>
        Form borderForm;

        #region Class Constructor(s)
        public SkinnableWindow()
        {
            // Must run first, because every later step sets images, sizes and colors on the
            // designer's controls.
            InitializeComponent();
            // With AllPaintingInWmPaint, the background and OnPaint are drawn in a single WM_PAINT
            // pass; together with DoubleBuffered this limits flicker from the custom border
            // drawing.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            this.Text = MeldanixLocalization.GetString("title");
            if (AppSetting.SHOW_VERSION_IN_TITLE.BoolValue)
            {
                this.Text += " " + VersionUtility.GetMajorMinorBuildIDRevisionNumberOnly();
            }
            this.Font = SmartFont.DefaultFont;

            minimizeButton.Image = minimizeImage;
            closeButton.Image = closeImage;
            restoreButton.Image = maximizeImage;

            if (AppSetting.WINDOW_SKINNABLE_STYLE_SPECIAL.BoolValue)
            {
                if (Environment.OSVersion.Version.Major == 6 && !Win32Interop.DwmIsCompositionEnabled())
                {
                    this.showContentsWhileDragging = false;
                }
                else if (Environment.OSVersion.Version.Major == 5)
                {
                    this.showContentsWhileDragging = false;
                }
            }

            // The enum member name is used as written. This style pads 4 pixels so the dark
            // BorderColor frames the body, enlarges the title buttons to 32x32, and docks the body
            // so the padding positions it.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.winodwv5)
            {
                this.Padding = new System.Windows.Forms.Padding(4);
                this.BorderColor = Color.FromArgb(20, 20, 20);

                this.headerTablePanel.BackColor =
              Color.FromArgb(20, 20, 20);
                this.minimizeButton.Size = this.restoreButton.Size = this.closeButton.Size =
                    new Size(32, 32);
                this.bodyLayoutPanel.AutoSize = true;
                this.bodyLayoutPanel.Dock = DockStyle.Fill;
            }
            else
            {
                if (AppSetting.WINDOW_SKINNABLE_STYLE_SPECIAL.BoolValue)
                {
                    // BorderColor is BackColor, so the assignment at 322 overrides this one; the
                    // visible border ends up pixelsBorderColor, with a black header.
                    this.BorderColor = Color.FromArgb(0, 0, 0);

                    this.headerTablePanel.BackColor = Color.Black;
                    this.BackColor = pixelsBorderColor;


                    this.pbCircle.Visible = true;
                    this.pbCircle.BackColor = Color.Transparent;
                    // The region depends on the circle and body positions, so OnSizeChanged
                    // recomputes it on every resize.
                    SetClippingRegion();
                    // Added only in this style: it repaints the form and its children after a
                    // header mouse release, in addition to header_MouseUp.
                    headerTablePanel.MouseUp += new MouseEventHandler(headerTablePanel_MouseUp);
                }
                else
                {
                    // Without the special style, the border and the header share the fade color,
                    // so the header appears to merge with the frame.
                    this.BorderColor = AppSetting.COLOR_HEADER_FADE_BACKCOLOR.ColorValue;
                    this.headerTablePanel.BackColor =
                         AppSetting.COLOR_HEADER_FADE_BACKCOLOR.ColorValue;

                }
            }

            this.mainPanel.BackColor = AppSetting.COLOR_BACKCOLOR.ColorValue;
            this.ForeColor = AppSetting.COLOR_FORECOLOR_TEXT.ColorValue;
            // Lets the form's KeyDown see keys before the focused child control, so
            // MainWindow_KeyDown can pass them to KeyboardActionDispatcher.
            this.KeyPreview = true;

            // From here on, every message for this thread passes through PreFilterMessage before
            // it is dispatched.
            Application.AddMessageFilter(this);
            MouseHook.HookRec(this);

            // Replaces the icon loaded from resources in InitializeComponent with the icon
            // associated with the running executable.
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);

            #region RTL
            // Only the form's direct children change. In a right-to-left language each is set to
            // Yes; otherwise each keeps its current value. RightToLeftLayout then mirrors the
            // whole form.
            foreach (Control c in this.Controls)
            {
                c.RightToLeft = MeldanixLocalization.IsRTLLanguage ? RightToLeft.Yes : c.RightToLeft;
            }
            this.RightToLeftLayout = MeldanixLocalization.IsRTLLanguage;
            #endregion RTL
        }
        #endregion Class Constructor(s)

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// Worked example for the special style with a 900x700 form and a 2-pixel border: the body
        /// becomes 894x679 at (3, 18), and the 50-pixel circle is placed at (767, 3), overlapping
        /// the header. This runs before base.OnSizeChanged, so SizeChanged handlers already see the
        /// new layout.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (AppSetting.WINDOW_SKINNABLE_STYLE_SPECIAL.BoolValue)
            {
                this.bodyLayoutPanel.Size =
                    new Size(Width - 2 * numPixelsForBorder - 2, Height - 2 * numPixelsForBorder - 2 - this.extraHeightForCircle);
                this.bodyLayoutPanel.Location = new Point(numPixelsForBorder + 1, 15 + numPixelsForBorder + 1);

                pbCircle.Location =
                    new Point(bodyLayoutPanel.Location.X + bodyLayoutPanel.Width - 80 - pbCircle.Width, bodyLayoutPanel.Location.Y - 15);
                SetClippingRegion();
            }
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Called from WndProc for every message. When a menu popup is about to open, it changes
        /// the Move entry of the window's system menu.
        /// </summary>
        private void DisableMenuMoveItem(Message m)
        {
            if (Win32Interop.WM_INITMENUPOPUP == m.Msg)
            {
                Win32Interop.EnableMenuItem(Win32Interop.GetSystemMenu(this.Handle, false), Win32Interop.SC_MOVE_MENU_ID, 3);
            }
        }



        #region IMessageFilter Members

        /// <summary>
        /// Under IMessageFilter, returning true removes the message from the queue so no control
        /// receives it; that decision is left to the dispatcher.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            return KeyboardActionDispatcher.HandleMessages(ref m);
        }
        #endregion

        void headerTablePanel_MouseUp(object sender, MouseEventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// Example with body Y 18, circle at Y 3 and radius 25. The rectangle starts at Y 15 and
        /// gets rounded upper corners. The circle center (Y 28) is 13 below that top edge, so
        /// asin(13/25) is about 31.3 degrees and the arc runs from 211.3 degrees for 117.4 degrees.
        /// Both arc ends land on Y 15, so only the cap above the rectangle is added. The ratio must
        /// lie between -1 and 1, or Math.Asin returns NaN.
        /// </summary>
        private void SetClippingRegion()
        {
            //Overlay
            this.pbCircle.Image = AppSetting.APPLICATION_OVERLAY_ICON.ImageValue;
            int headerPanelHeight = this.headerTablePanel.Height;
            Rectangle mainRectangle = new Rectangle(0,
                this.bodyLayoutPanel.Location.Y - numPixelsForBorder - 1, this.Width, this.Height);

            GraphicsPath mainWindowPath = GraphicsUtility.RoundACorner(mainRectangle, headerPanelHeight, meldanix.views.custom.utilities.GraphicsUtility.CurveType.Upper);
            Rectangle circleRectangle = new Rectangle(this.pbCircle.Left, pbCircle.Top, pbCircle.Width, pbCircle.Height);

            double circleRadius = (double)this.pbCircle.Height / 2;
            double circleYAboveTop = (double)pbCircle.Location.Y + circleRadius - bodyLayoutPanel.Location.Y + numPixelsForBorder + 1;
            double sideAngle = Math.Asin(circleYAboveTop / circleRadius);
            double sweepAmount = sideAngle * 180 / Math.PI;
            mainWindowPath.AddArc(circleRectangle, (float)(180 + sweepAmount), (float)(180 - 2 * sweepAmount));
            this.Region = new Region(mainWindowPath);

        }

        /// <summary>
        /// Read each time the window handle is created. On top of the styles the borderless
        /// FormBorderStyle produces, it sets the system menu and minimize box bits and clears the
        /// maximize box bit.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams baseParams = base.CreateParams;
                // WS_SYSMENU
                baseParams.Style |= 0x00080000;
                baseParams.Style |= Win32Interop.WS_MINIMIZEBOX;
                baseParams.Style &= ~Win32Interop.WS_MAXIMIZEBOX;

                return baseParams;
            }
        }

        /// <summary>
        /// Returns a new x by y bitmap with the source stretched to fill it; the caller owns the
        /// result and must dispose it.
        /// </summary>
        private static Image resizeImage(Image source, int x, int y)
        {
            Bitmap result = new Bitmap(x, y);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.DrawImage(source, 0, 0, x, y);
            }
            return result;
        }

        #region Main Border Events
        /// <summary>
        /// Close requests go through only after MainController reports ExitInitiated. Any earlier
        /// request, from the close box, the keyboard or the system, is cancelled and replaced by an
        /// ExitAction. After a logo compliance shutdown message, it is cancelled with no action.
        /// </summary>
        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!MainController.Instance.ExitInitiated)
            {
                e.Cancel = true;
                if (!this.bIsLogoComplianceShutdown)
                {
                    MainController.Instance.ActionManager.Execute(new ExitAction(true));
                }
            }
        }
        #endregion Main Border Events
        private void MainWindow_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardActionDispatcher.HandleKeys(sender, e);
        }

        /// <summary>
        /// The compliance check runs before base processing so that FormClosing, which base.WndProc
        /// may raise for this same message, already sees the latched flag. Exceptions from base
        /// handling are logged and swallowed, so the message loop keeps running.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (!this.bIsLogoComplianceShutdown)
            {
                this.bIsLogoComplianceShutdown = LogoComplianceManager.IsShutdown(m);
            }

            DisableMenuMoveItem(m);
            try
            {
                base.WndProc(ref m);
            }
            catch (Exception ex)
            {
                //Not sure why it throws for some users.  It seems to work fine, so logging it for now.
                LOG.Fatal("A known Microsoft .Net error: " + ex.Message + ex.Source + ex.StackTrace);
            }
        }

        #region PathDrawing


        /// <summary>
        /// Traces the outline clockwise from the top-left corner, with a quarter arc of diameter 2
        /// * radius at each corner. Example: for (0,0,100,50) with radius 5, the first arc sits in
        /// (0,0,10,10) and the top line runs from (5,0) to (95,0). The radius must not exceed half
        /// the width or height, or the corners overlap.
        /// </summary>
        private static System.Drawing.Drawing2D.GraphicsPath RoundRectanglePath(Rectangle rectangle, int radius)
		{
		  	System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

			int left = rectangle.Left;
			int top = rectangle.Top;
			int width = rectangle.Width;
			int height = rectangle.Height;

			int diameter = radius << 1;

			path.AddArc(left, top, diameter, diameter, 180, 90);
			path.AddLine(left + radius, top, left + width - radius, top);

			path.AddArc(left + width - diameter, top, diameter, diameter, 270, 90);
			path.AddLine(left + width, top + radius, left + width, top + height - radius);

			path.AddArc(left + width - diameter, top + height - diameter, diameter, diameter, 0, 90);
			path.AddLine(left + width - radius, top + height, left + radius, top + height);

			path.AddArc(left, top + height - diameter, diameter, diameter, 90, 90);
			path.AddLine(left, top + height - radius, left, top + radius);

			path.CloseFigure();
			return path;
		}

	    /// <summary>
	    /// The ellipse is four times as wide and twice as tall as the rectangle, with its center on
	    /// the rectangle's left edge at bottom level. Example: (10,0,20,10) becomes (-30,0,80,20),
	    /// centered at (10,10).
	    /// </summary>
	    private static System.Drawing.Drawing2D.GraphicsPath CreateBottomRadialPath(Rectangle rectangle)
        {
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            RectangleF rect = rectangle;
            rect.X -= rect.Width * 2;
            rect.Width *= 4;
            rect.Height *= 2;
            path.AddEllipse(rect);
            return path;
        }
        #endregion PathDrawing

        #region Layout Logic
        /// <summary>
        /// Get returns the single child of mainPanel, or null when it holds none or more than one.
        /// Set ignores null and does nothing when the value is already the only child. Otherwise it
        /// clears all children, which removes them without disposing them, then adds the value
        /// docked to fill.
        /// </summary>
        public Control Layout
        {
            get
            {
                if (mainPanel.Controls.Count != 1)
                {
                    return null;
                }
                return mainPanel.Controls[0];
            }
            set
            {
                if (value != null)
                {
                    if (mainPanel.Controls.Count != 1 || value != mainPanel.Controls[0])
                    {
                        mainPanel.Controls.Clear();
                        mainPanel.Controls.Add(value);
                        value.Dock = DockStyle.Fill;
                    }
                }
            }
        }
        #endregion Layout Logic

        #region IMainWindow members:

        public Form AsForm()
        {
            return this;
        }

        #endregion

        public Size? FixedSize
        {
            get
            {
                return this.fixedSize;
            }
            set
            {
                this.fixedSize = value;
            }
        }

        /// <summary>
        /// Both tests in MouseEventOnCircleOrHeader use this picture box's local coordinates. In
        /// live mode the circle-local point is stored; in outline mode it is converted to form
        /// client coordinates so that t_Tick can subtract it from the screen cursor.
        /// </summary>
        private void pbCircle_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseEventOnCircleOrHeader(e.Location) && (e.Button == MouseButtons.Left))
            {
                if (this.showContentsWhileDragging)
                {
                    dragOffset = new Point(e.X, e.Y);
                }
                else
                {
                    this.dragOffset = PointToClient(this.pbCircle.PointToScreen(e.Location));
                }
            }
        }

        /// <summary>
        /// The first check passes whenever Y is above body top plus header height; with body Y 18
        /// and a 25-pixel header, that is any Y below 43. Otherwise it tests for a point strictly
        /// inside the circle: with center (25,25) and radius 25, (40,40) gives 450 &lt; 625 and is
        /// inside, while (48,48) gives 1058 and is outside.
        /// </summary>
        private bool MouseEventOnCircleOrHeader(Point point)
        {
            if (point.Y < (this.bodyLayoutPanel.Location.Y + this.headerTablePanel.Height))
            {
                return true;
            }

            Point center = new Point((int)((double)this.pbCircle.Width / 2),
                (int)((double)this.pbCircle.Height / 2));
            int radius = (int)((double)this.pbCircle.Width / 2);

            if ((Math.Pow((double)(center.X - point.X), 2) + Math.Pow((double)(center.Y - point.Y), 2)) <
                Math.Pow(radius, 2))
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// The circle shares the header's drag code, so both feed the same dragOffset and outline
        /// form.
        /// </summary>
        private void pbCircle_MouseMove(object sender, MouseEventArgs e)
        {
            header_MouseMove(sender, e);
        }

        private void pbCircle_MouseUp(object sender, MouseEventArgs e)
        {
            header_MouseUp(sender, e);
        }

        /// <summary>
        /// Works like pbCircle_MouseDown without the hit test; any left press on the header starts
        /// a drag.
        /// </summary>
        private void header_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (this.showContentsWhileDragging)
                {
                    dragOffset = new Point(e.X, e.Y);
                }
                else
                {
                    this.dragOffset = PointToClient(this.headerTablePanel.PointToScreen(e.Location));
                }
            }
        }

        /// <summary>
        /// In live mode, event coordinates are local to the control, which moves with the window.
        /// Grabbed at (100,10) with the mouse now at (105,12), the form moves by (+5,+2), which
        /// brings the grabbed point back under the cursor. In outline mode only the first move does
        /// anything: it creates the outline and its polling timer.
        /// </summary>
        private void header_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.dragOffset != null)
            {
                if (this.showContentsWhileDragging)
                {
                    this.Left += e.X - this.dragOffset.Value.X;
                    this.Top += e.Y - this.dragOffset.Value.Y;
                }
                else
                {
                    if (borderForm == null)
                    {
                        //Create a form for the border
                        borderForm = new Form();
                        borderForm.TopMost = true;
                        borderForm.BackColor = Color.Blue;
                        borderForm.Bounds = this.Bounds;
                        borderForm.FormBorderStyle = FormBorderStyle.None;
                        borderForm.Paint += new PaintEventHandler(borderForm_Paint);
                        // Blue is the transparency key, so the form's blue background is invisible
                        // and only the gray frame drawn in borderForm_Paint shows.
                        borderForm.TransparencyKey = Color.Blue;
                        borderForm.ShowInTaskbar = false;
                        borderForm.StartPosition = FormStartPosition.Manual;
                        borderForm.Show();

                        //We need to move the border.  We use a timer for that
                        Timer t = new Timer();
                        // Polls every 20 ms, so the outline follows the cursor even when no mouse
                        // events reach this window.
                        t.Interval = 20;
                        t.Tick += new EventHandler(t_Tick);
                        t.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Uses the screen cursor position, so the outline still follows when the pointer leaves
        /// every window. Example: cursor at (500,300) with offset (120,10) puts the outline at
        /// (380,290). On release, the window jumps to the outline's last position, and the outline
        /// and offset are cleared.
        /// </summary>
        void t_Tick(object sender, EventArgs e)
        {
            //First, check if left mouse button is down
            if ((Win32Interop.GetKeyState(Win32Interop.VirtualKey.LBUTTON) & 0x100) !=
                0)
            {
                //It is, so indeed we're moving the form
                if (dragOffset.HasValue)
                {
                    borderForm.Location = new Point(Cursor.Position.X - dragOffset.Value.X,
                        (Cursor.Position.Y - dragOffset.Value.Y));
                }
            }
            else//Not moving anymore
            {
                //Remove it from the screen by disposing it and release the timer for use in another call
                Timer t = sender as Timer;
                if (t != null)
                {
                    t.Stop();
                }
                if (borderForm != null)
                {
                    //Update the main form's position
                    this.Location = borderForm.Location;

                    //Hide the borderForm
                    borderForm.Dispose();
                    borderForm = null;
                }

                //Reset drag offset
                this.dragOffset = null;
            }
        }

        /// <summary>
        /// The 4-pixel pen is centered on the form's edges, so only about its inner half falls
        /// inside the outline form.
        /// </summary>
        void borderForm_Paint(object sender, PaintEventArgs e)
        {
            Graphics borderGraphics = e.Graphics;
            borderGraphics.DrawRectangle(new Pen(Color.Gray, 4), 0, 0, borderForm.Width,
                borderForm.Height);
        }

        //An extra function to "unstick" the cursor if mouse moves too quickly for
        //the mousemove event to catch it.  This happens when left mouse button is pressed
        //on border and then very quickly mouse is moved out of border zone
        void unStickCursor_Tick(object sender, EventArgs e)
        {
            // Fires every 50 ms. With a width of 900 and a margin of 8, X counts as inside the
            // non-border zone only from 8 to 891; the same rule applies to Y. While resizing, the
            // cursor is left unchanged.
            Point curPoint = PointToClient(Cursor.Position);
            if (!resizing && curPoint.X + resizemargin < this.Width &&
                curPoint.Y + resizemargin < this.Height &&
                curPoint.X - resizemargin >= 0 && curPoint.Y - resizemargin >= 0)
            {
                //We're back in non-border zone.  Reset the cursor and dispose of this timer
                this.Cursor = Cursors.Default;
                (sender as Timer).Stop();
            }
        }

        /// <summary>
        /// Ends a live drag. In outline mode, t_Tick also clears the offset when it detects the
        /// release.
        /// </summary>
        private void header_MouseUp(object sender, MouseEventArgs e)
        {
            //We can stop moving here all right and either timer or this code can stop moving it
            if (e.Button == MouseButtons.Left)
            {
                this.dragOffset = null;
            }
        }

        //Code to allow window to be resizeable

        int resizemargin = 8;

        /// <summary>
        /// Created once on the first border hover and reused; each hover over the border starts it
        /// again.
        /// </summary>
        Timer unStickCursorTimer;

        /// <summary>
        /// Distance from the press point to the grabbed edge, negative for the right and bottom
        /// edges. MouseDown sets it to zero before use, so the initial -1 values are never read.
        /// </summary>
        Point resizeOffset = new Point(-1, -1);

        #region Resizing Window
        /// <summary>
        /// Example with width 900 and margin 8: a press at X 895 marks Right with offset -5, and a
        /// press at X 3 marks Left with offset 3. Right and Bottom are checked first, so a window
        /// narrower than twice the margin only gets the right or bottom edge.
        /// </summary>
        private void SkinnableWindow_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.allowResize)
            {
                if ((e.X + resizemargin >= this.Width) || (e.Y + resizemargin >= this.Height) ||
                    (e.X - resizemargin < 0) || (e.Y - resizemargin < 0))
                {
                    resizing = true;
                    resizeOffset.X = resizeOffset.Y = 0;
                    resizeEdge = edge.None;//Reset this for calculations later

                    if (e.X + resizemargin >= this.Width)
                    {
                        resizeOffset.X = e.X - this.Width;
                        resizeEdge |= edge.Right;
                    }
                    else if (e.X - resizemargin < 0)
                    {
                        resizeOffset.X = e.X;
                        resizeEdge |= edge.Left;
                    }
                    if (e.Y + resizemargin >= this.Height)
                    {
                        resizeOffset.Y = e.Y - this.Height;
                        resizeEdge |= edge.Bottom;
                    }
                    else if (e.Y - resizemargin < 0)
                    {
                        resizeOffset.Y = e.Y;
                        resizeEdge |= edge.Top;
                    }
                }
            }
        }

        /// <summary>
        /// Ends any resize and clears the edge and offset, even when no resize was in progress.
        /// </summary>
        private void SkinnableWindow_MouseUp(object sender, MouseEventArgs e)
        {
            resizing = false;
            resizeOffset.X = resizeOffset.Y = 0;
            resizeEdge = edge.None;//Reset this for calculations later
        }

        /// <summary>
        /// Because WinForms captures the mouse on press, x and y here can fall outside the form
        /// while resizing.
        /// </summary>
        private void SkinnableWindow_MouseMove(object sender, MouseEventArgs e)
        {
            int x = e.X;
            int y = e.Y;

            int resizeOffsetX = resizeOffset.X;
            int resizeOffsetY = resizeOffset.Y;

            if (this.resizing)
            {
                //While resizing, we resize by resizing in a particular direction
                this.SuspendLayout();
                // Keeps the edge the same distance from the cursor: with offset -5 and the cursor
                // at 950, the width becomes 955.
                if (Convert.ToBoolean(resizeEdge & edge.Right))
                {
                    //Right edge is draggable. That means that we're dragging along
                    //the X axis
                    this.Width = x - resizeOffsetX;
                }
                if (Convert.ToBoolean(resizeEdge & edge.Bottom))
                {
                    //We're dragging along the Y axis
                    this.Height = y - resizeOffsetY;
                }

                // For x > 0 the new Width is read back before Left moves, so the right edge stays
                // put even if Width is clamped. Example: offset 3 and cursor at 13 shrink the
                // width by 10 and move Left by 10.
                if (Convert.ToBoolean(resizeEdge & edge.Left))
                {
                    if (x > 0)
                    {
                        //We're resizing the form by its left edge
                        int oldWidth = this.Width;
                        this.Width -= x - resizeOffset.X;
                        this.Left += oldWidth - this.Width;
                    }
                    else
                    {
                        this.Left += x - resizeOffset.X;
                        this.Width -= x - resizeOffset.X;
                    }
                }
                if (Convert.ToBoolean(resizeEdge & edge.Top))
                {
                    if (y > 0)
                    {
                        int oldHeight = this.Height;
                        this.Height -= y - resizeOffset.Y;
                        this.Top += oldHeight - this.Height;
                    }
                    else
                    {
                        this.Top += y - resizeOffset.Y;
                        this.Height -= y - resizeOffset.Y;
                    }
                }

                // ResumeLayout lays out the children once for all the bound changes, and Refresh
                // repaints immediately so the custom border keeps up with the drag.
                this.ResumeLayout();
                this.Refresh();
            }
            else
            {
                //We're not resizing.  Check if the window is maximized
                if (this.WindowState == FormWindowState.Normal && this.allowResize)
                {
                    //Do resize hit test.  If on border then change cursor depending on which border we are in
                    if ((x + resizemargin >= this.Width) || (y + resizemargin >= this.Height) ||
                        (x - resizemargin < 0) || (y - resizemargin < 0))
                    {
                        if (e.X + resizemargin >= this.Width)
                        {
                            if (e.Y + resizemargin >= this.Height)
                            {
                                this.Cursor = Cursors.SizeNWSE;
                            }
                            else if (e.Y - resizemargin < 0)
                            {
                                this.Cursor = Cursors.SizeNESW;
                            }
                            else
                            {
                                this.Cursor = Cursors.SizeWE;
                            }
                        }
                        else if (e.X - resizemargin < 0)
                        {
                            if (e.Y + resizemargin >= this.Height)
                            {
                                this.Cursor = Cursors.SizeNESW;
                            }
                            else if (e.Y - resizemargin < 0)
                            {
                                this.Cursor = Cursors.SizeNWSE;
                            }
                            else
                            {
                                this.Cursor = Cursors.SizeWE;
                            }
                        }
                        else
                        {
                            if (e.Y + resizemargin >= this.Height)
                            {
                                this.Cursor = Cursors.SizeNS;
                            }
                            else if (e.Y - resizemargin < 0)
                            {
                                this.Cursor = Cursors.SizeNS;
                            }
                        }

                        //Start a timer that's there so we're sure to "unstic" the cursor
                        //should it get stuck on SizeNWSE or something and if the other mechanisms
                        //(mouse move) fail to detect a change in position

                        if (unStickCursorTimer == null)
                        {
                            unStickCursorTimer = new Timer();
                            unStickCursorTimer.Interval = 50;
                            unStickCursorTimer.Tick += new EventHandler(this.unStickCursor_Tick);
                        }
                        unStickCursorTimer.Start();
                    }

                }
            }
        }
        #endregion

        #region Titlebar Button events
        /// <summary>
        /// Only a left-button mouse click minimizes; when the event args are not MouseEventArgs,
        /// nothing happens.
        /// </summary>
        private void minimizeButton_Click(object sender, EventArgs e)
        {
            MouseEventArgs ev = e as MouseEventArgs;
            if (ev != null)
            {
                if (ev.Button == MouseButtons.Left)
                {
                    this.WindowState = FormWindowState.Minimized;
                }
            }
        }

        /// <summary>
        /// Also wired to the header's DoubleClick. Any state other than Normal, minimized included,
        /// goes to Normal, and the button image is switched to match the new state.
        /// </summary>
        private void restoreButton_Click(object sender, EventArgs e)
        {
            if (this.AllowResize)
            {
                //Restores the panel
                if (this.WindowState == FormWindowState.Normal)
                {
                    WindowState = FormWindowState.Maximized;
                    restoreButton.Image = restoreImage;
                }
                else
                {
                    WindowState = FormWindowState.Normal;
                    restoreButton.Image = maximizeImage;
                }
            }
        }

        /// <summary>
        /// Runs the same ExitAction that FormClosing uses, so both close paths end up in one place.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            MouseEventArgs ev = e as MouseEventArgs;
            if (ev != null)
            {
                if (ev.Button == MouseButtons.Left)
                {
                    MainController.Instance.ActionManager.Execute(new ExitAction(true));
                }
            }
        }

        //Title bar buttons animation
        private void DPB_MouseEnter(object sender, EventArgs e)
        {
            // Starts the grow animation on the hovered title button; its sizes and timing come
            // from the designer properties.
            DynamicPictureBox dpb = sender as DynamicPictureBox;
            if (dpb != null)
            {
                dpb.StartGrow();
            }
        }
        private void DPB_MouseLeave(object sender, EventArgs e)
        {
            DynamicPictureBox dpb = sender as DynamicPictureBox;
            if (dpb != null)
            {
                dpb.StartShrink();
            }
        }
        #endregion Titlebar Button events

        #region Double click to maximize / restore
        //Maximize or restore on double click
        private void SkinnableWindow_DoubleClick(object sender, EventArgs e)
        {
            // Acts only on the form's own surface: when the cursor is within resizemargin of the
            // top (client Y below 8) and the window is maximized, it restores.
            if (this.AllowResize)
            {
                //if this is above the top border
                if ((this.PointToClient(Cursor.Position).Y - resizemargin) < 0 && this.WindowState == FormWindowState.Maximized)
                {
                    restoreButton_Click(sender, e);
                }
            }
        }
        #endregion Double click to maximize / restore

        private void headerTablePanel_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // In the special style, the cell in column 1 (the minimize button's column) gets two
            // quarter arcs from 180 to 270 degrees. The outer arc uses a 3-pixel blue pen and the
            // inner one a 1-pixel gray pen; with a 25-pixel header both sit in 50x50 boxes offset
            // one pixel apart.
            if (AppSetting.WINDOW_SKINNABLE_STYLE_SPECIAL.BoolValue && e.Column == 1)
            {
                SolidBrush pixelsBrush = new SolidBrush(this.pixelsBorderColor);
                Pen pixelsPen = new Pen(pixelsBrush, (numPixelsForBorder + 1));
                e.Graphics.DrawArc(pixelsPen, new Rectangle(-2, -2, this.headerTablePanel.Height * 2, this.headerTablePanel.Height * 2), 180, 90);
                e.Graphics.DrawArc(new Pen(new SolidBrush(innerPixelBorderColor)),
                    new Rectangle(-1, -1, this.headerTablePanel.Height * 2, this.headerTablePanel.Height * 2), 180, 90);
            }
        }

        #region OnPaint
        protected override void OnPaint(PaintEventArgs e)
        {
            // Fills a black square behind the circle at body top, draws a gray frame one pixel
            // outside the body, and paints a blue block at the top-left. This runs before
            // base.OnPaint, so Paint handlers draw on top of it.
            if (AppSetting.WINDOW_SKINNABLE_STYLE_SPECIAL.BoolValue)
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.Black), new Rectangle(this.pbCircle.Location.X, this.bodyLayoutPanel.Location.Y, pbCircle.Width, pbCircle.Height));
                e.Graphics.DrawRectangle(new Pen(new SolidBrush(innerPixelBorderColor)), this.bodyLayoutPanel.Location.X -
                    1, this.bodyLayoutPanel.Location.Y - 1, this.bodyLayoutPanel.Width + 2, this.bodyLayoutPanel.Height + 2);
                e.Graphics.FillRectangle(new SolidBrush(pixelsBorderColor), new Rectangle(0, 15, 23, 22));
            }
            base.OnPaint(e);
        }

        #endregion OnPaint

        #region Control Events
        /// <summary>
        /// Moving only invalidates, leaving the repaint for later, while activation repaints
        /// immediately through Refresh.
        /// </summary>
        private void SkinnableWindow_Move(object sender, EventArgs e)
        {
            Invalidate();
        }
        private void SkinnableWindow_Activated(object sender, EventArgs e)
        {
            this.Refresh();
        }
        #endregion Control Events

		#region MainWindow Interface Members

		/// <summary>
		/// Explicit interface members that forward directly to the matching Form properties, so
		/// callers of IMainWindow act on the real window.
		/// </summary>
		Point IMainWindow.Location
		{
			get{ return Location; }
			set{ Location = value; }
		}

		Size IMainWindow.Size
		{
			get{ return Size; }
			set{ Size = value; }
		}

		int IMainWindow.Width {
			get { return Width; }
			set { Width = value; }
		}

		int IMainWindow.Height {
			get { return Height; }
			set { Height = value; }
		}

		FormWindowState IMainWindow.WindowState {
			get { return WindowState; }
			set { WindowState = value; }
		}

		Padding IMainWindow.Margin {
			get { return Margin; }
			set { Margin = value; }

		}

		Rectangle IMainWindow.Bounds {
			get { return Bounds; }
			set { Bounds = value; }
		}

		FormStartPosition IMainWindow.StartPosition {
			get { return StartPosition; }
			set { StartPosition = value; }
		}

		/// <summary>
		/// Subscriptions through the interface are attached to the form's own Load event.
		/// </summary>
		event EventHandler IMainWindow.Load {
			add { Load += value; }
			remove { Load -= value; }
		}

		#endregion	//MainWindow Interface Members


    }
}
