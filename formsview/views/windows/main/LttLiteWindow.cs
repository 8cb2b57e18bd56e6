/*
 * Borderless main window that draws its own rounded frame and caption, answers Windows hit-test
 * messages itself so that the top band drags the window and the side and bottom edges resize it,
 * and hosts one layout control inside panel1. The constructor scales the designer size by the DPI
 * factor. It also wires hover images and tooltips for the picture-box minimize, maximize, restore
 * and close buttons, and tags the close button with an exit action. A close request is cancelled
 * unless the main controller has already begun exiting; instead it is routed through that tagged
 * action, or through a direct exit action while scripted tests run. WndProc also checks each other
 * message for a logo compliance shutdown, which stops that routing. Minimizing pauses background
 * system information, and leaving the minimized state resumes it.
 */
using PelviMex.AddOn;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using meldanix.controllers;
using meldanix.controllers.actions.utility;
using meldanix.controllers.keyboard;
using meldanix.controllers.logocompliance;
using meldanix.helpers.Utilities;
using meldanix.helpers.externalinterfaces;
using meldanix.models.properties;
using meldanix.views.custom.utilities;
using meldanix.views.helpers;
using meldanix.views.windows.main;
using meldanix.helpers;

namespace formsview.views.windows.main
{
    internal class LttLiteWindow : meldanix.views.windows.ElementForm, IMainWindow
    {
        // logger
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(LttLiteWindow));      

        /// <summary>
        /// Members count up from -2 with no gaps, so each numeric value equals the matching Win32
        /// hit-test code (CAPTION is 2, TOP is 12, BOTTOMRIGHT is 17) and can be returned directly
        /// in m.Result; inserting or reordering members would shift every code after it.
        /// </summary>
        internal enum HT
        {
            ERROR = -2,
            TRANSPARENT,
            NOWHERE,
            CLIENT,
            CAPTION,
            SYSMENU,
            GROWBOX,
            MENU,
            HSCROLL,
            VSCROLL,
            MINBUTTON,
            MAXBUTTON,
            LEFT,
            RIGHT,
            TOP,
            TOPLEFT,
            TOPRIGHT,
            BOTTOM,
            BOTTOMLEFT,
            BOTTOMRIGHT,
            BORDER,
            OBJECT,
            CLOSE,
            HELP
        }

        /// <summary>
        /// Flag whether it's done for logo compliance shutdown
        /// </summary>
        private bool bIsLogoComplianceShutdown = false;

        /// <summary>
        /// One tooltip per caption button; each MouseLeave handler toggles its tooltip off and on
        /// to hide it and re-arm it for the next hover.
        /// </summary>
        private ToolTip closeTooltip, minimizeTooltip, maximizeTooltip, restoreTooltip;
        /// <summary>
        /// Widths in pixels of the resize zones used by _HitTestNca. Top is 0, so the band at the
        /// top of the window is never treated as a resize edge and is reported as caption.
        /// </summary>
        private Padding ResizeBorder = new Padding(3, 0, 3, 3);
        /// <summary>
        /// Height in pixels, below the top of the window, that _HitTestNca reports as draggable
        /// caption.
        /// </summary>
        private int CaptionHeight = 90;

        /// <summary>
        /// Shared by the resize-handle and move handlers; set on left press and cleared on left
        /// release.
        /// </summary>
        private bool mouseDown;

        /// <summary>
        /// Pointer position at mouse-down, relative to the control that was pressed (dragHandle for
        /// resizing, applicationIcon for moving).
        /// </summary>
        private Point resizePosition = Point.Empty;
        private Point movePosition = Point.Empty;

        /// <summary>
        /// Time of the last handled resize move, used to throttle Resize_OnMouseMove to one resize
        /// per 100 ms.
        /// </summary>
        private DateTime lastResize = DateTime.MinValue;

        private System.ComponentModel.IContainer components = null;
        private PictureBox applicationIcon;
        private PictureBox closeButton;
        private PictureBox restoreButton;
        private PictureBox minimizeButton;
        private Panel panel1;
        private PictureBox maximizeButton;
        private PictureBox dragHandle;

        public LttLiteWindow()
        {
            // Must run first because it creates every child control that the rest of the
            // constructor configures.
            InitializeComponent();

            //resize the window to adjust DPI
            this.Height = (int)(this.Height * UtilDPIFactor.getDPIFactor());
            // Scales the designer size by the DPI factor, e.g. a factor of 1.5 turns the 800 by
            // 500 minimum into 1200 by 750.
            this.Width = (int)(this.Width * UtilDPIFactor.getDPIFactor());
            this.MinimumSize = new Size((int)(this.MinimumSize.Width * UtilDPIFactor.getDPIFactor()), (int)(this.MinimumSize.Height * UtilDPIFactor.getDPIFactor()));

            // With user painting and all painting done in WM_PAINT, OnPaint draws the whole frame,
            // and ResizeRedraw repaints it on every size change so the rounded border tracks the
            // new bounds.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);

            this.Font = SmartFont.DefaultFont;

            panel1.BackColor = AppSetting.COLOR_BACKCOLOR.ColorValue;
            panel1.ForeColor = AppSetting.COLOR_FORECOLOR_TEXT.ColorValue;

            applicationIcon.BackColor = AppSetting.COLOR_BACKCOLOR.ColorValue;

            // Lets the form receive KeyDown before the focused child control, so
            // MainWindow_KeyDown sees keys pressed anywhere in the window.
            this.KeyPreview = true;
            MouseHook.HookRec(this);

            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);

            // Mirrors the layout for right-to-left languages; otherwise the designer's RightToLeft
            // value is kept.
            this.RightToLeft = (MeldanixLocalization.IsRTLLanguage) ? RightToLeft.Yes : this.RightToLeft;
            this.RightToLeftLayout = (MeldanixLocalization.IsRTLLanguage);

            applicationIcon.Image = ImageManager.GetImage("evritra_logo");

            closeTooltip = new ToolTip();
            closeTooltip.SetToolTip(closeButton, MeldanixLocalization.GetString("close.button.tooltip"));
            minimizeTooltip = new ToolTip();
            minimizeTooltip.SetToolTip(minimizeButton, MeldanixLocalization.GetString("minimize.button.tooltip"));
            maximizeTooltip = new ToolTip();
            maximizeTooltip.SetToolTip(maximizeButton, MeldanixLocalization.GetString("maximize.button.tooltip"));
            restoreTooltip = new ToolTip();
            restoreTooltip.SetToolTip(restoreButton, MeldanixLocalization.GetString("restore.button.tooltip"));


            dragHandle.Image = ImageManager.GetImage("resize_handle");

            minimizeButton.Image = ImageManager.GetImage("minimize_normal");
            minimizeButton.MouseEnter += (a, b) => { minimizeButton.Image = ImageManager.GetImage("minimize_hover"); };

            minimizeButton.MouseLeave += (a, b) =>
            {
                minimizeButton.Image = ImageManager.GetImage("minimize_normal");
                // Switching Active off and on hides a tooltip still showing after the pointer
                // leaves, and keeps the tooltip enabled for the next hover.
                minimizeTooltip.Active = false;
                minimizeTooltip.Active = true;
            };

            maximizeButton.Image = ImageManager.GetImage("maximize_normal");
            maximizeButton.MouseEnter += (a, b) => { maximizeButton.Image = ImageManager.GetImage("maximize_hover"); };

            maximizeButton.MouseLeave += (a, b) =>
            {
                maximizeButton.Image = ImageManager.GetImage("maximize_normal");
                maximizeTooltip.Active = false;
                maximizeTooltip.Active = true;
            };

            restoreButton.Image = ImageManager.GetImage("restore_normal");
            restoreButton.MouseEnter += (a, b) => { restoreButton.Image = ImageManager.GetImage("restore_hover"); };

            restoreButton.MouseLeave += (a, b) =>
            {
                restoreButton.Image = ImageManager.GetImage("restore_normal");
                restoreTooltip.Active = false;
                restoreTooltip.Active = true;
            };

            closeButton.Image = ImageManager.GetImage("close_normal");
            closeButton.MouseEnter += (a, b) => { closeButton.Image = ImageManager.GetImage("close_hover"); };

            closeButton.MouseLeave += (a, b) =>
            {
                closeButton.Image = ImageManager.GetImage("close_normal");
                closeTooltip.Active = false;
                closeTooltip.Active = true;
            };

            // The close button's tag carries the exit action that closeButton_Click and
            // MainWindow_FormClosing execute, so it must be set before either can run.
            closeButton.Tag = new ElementTagHelper(new ElementTagWithAction(new ExitAction(false, true)));
            
            GAPIProviderHelper.MainForm = this;

            var t2 = StopWatchLogger.Clock();
            StopWatchLogger.NoteClock(StopWatchLogger.noteMainWindowConstructed, t2);
        }

        /// <summary>
        /// Sets the localized title, with two spaces and the version number appended when the
        /// version setting is on.
        /// </summary>
        public void SetTitle()
        {
            this.Text = MeldanixLocalization.GetString("title");
            if (AppSetting.SHOW_VERSION_IN_TITLE.BoolValue) this.Text = this.Text + "  " + meldanix.models.version.VersionUtility.GetMajorMinorBuildIDRevisionNumberOnly();
        }

        #region UI Events

        /// <summary>
        /// Rebuilds the window Region on each size change. Bounds is in parent coordinates, so X
        /// and Y are reset to window coordinates: the rectangle starts 15 px down, and its bottom
        /// corners are rounded with radius 25. For an 800 by 650 window this gives (0, 15, 800,
        /// 635). The ellipse of the application icon, which sits at y 0, is unioned in so the icon
        /// shows above that band, while the rest of the top 15 px is clipped away.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Rectangle corners = Bounds;
            corners.Y = 15;
            corners.X = 0;
            corners.Height = corners.Height - 15;
            GraphicsPath path = GraphicsUtility.RoundACorner(corners, 25, GraphicsUtility.CurveType.BottomLeftBottomRight);

            GraphicsPath appIconShape = new GraphicsPath();
            appIconShape.AddEllipse(applicationIcon.Bounds);

            Region shape = new Region(path);
            shape.Union(appIconShape);
            this.Region = shape;
        }

        /// <summary>
        /// Draws the frame inside the Region: a light grey fill inset 2 px, then a fill in the
        /// panel color inset 1 px more. This leaves a 1 px grey ring, with the outer 2 px left in
        /// the form's back color. Radii 23 and 22 shrink with each inset so the curves stay close
        /// to the Region's 25 px corners.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle corners = Bounds;
            corners.Y = 15;
            corners.X = 0;
            corners.Height = corners.Height - 15;
            corners.Inflate(-2, -2);
            GraphicsPath path = GraphicsUtility.RoundACorner(corners, 23, GraphicsUtility.CurveType.BottomLeftBottomRight);
            e.Graphics.FillPath(new SolidBrush(Color.FromArgb(216, 216, 216)), path);
            corners.Inflate(-1, -1);
            path = GraphicsUtility.RoundACorner(corners, 22, GraphicsUtility.CurveType.BottomLeftBottomRight);
            e.Graphics.FillPath(new SolidBrush(panel1.BackColor), path);
            base.OnPaint(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Limits maximizing to the working area of the screen holding the form at load time,
            // so the borderless window does not cover the taskbar.
            MaximizedBounds = Screen.FromControl(this).WorkingArea;
        }

        /// <summary>
        /// Every close is cancelled until MainController reports that exit has begun; only the exit
        /// action's own close gets through. After a logo compliance shutdown the close is still
        /// cancelled, but no action is started.
        /// </summary>
        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!MainController.Instance.ExitInitiated)
            {
                e.Cancel = true;
                
                if (!bIsLogoComplianceShutdown)
                {
                    if (asapi.ScriptRunner.instance().areTestsRunning())
                    {
                        MainController.Instance.ActionManager.Execute(new ExitAction(true));
                    }
                    else
                    {
                        ElementTagHelperInternal.ExecuteActionOfTaggedElement(closeButton);
                    }
                }
            }
        }

        private void MainWindow_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are ignored until machine enumeration has reached the Started state.
            if (MainController.Instance.EnumerationManager.MachineEnumeratedState != EnumerationState.Started)
                return;

            KeyboardActionDispatcher.HandleKeys(sender, e);
        }

        #endregion

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // WM_NCHITTEST: LParam packs the screen point as signed 16-bit words, so the short
                // casts keep negative coordinates on monitors left of or above the primary one.
                // For example, LParam 0xFFF60064 gives x 100, y -10. Returning without calling the
                // base makes the computed code final.
                case 0x84:
                    var x = m.LParam.ToInt64();
                    var lowOrder = (int)unchecked((short)(x & 0xffff));
                    var highOrder = (int)unchecked((short)((x >> 16) & 0xffff));
                    Point screenPoint = new Point(lowOrder, highOrder);
                    var nc = _HitTestNca(Bounds, screenPoint);
                    m.Result = (IntPtr)nc;
                    return;
                default:
                    // Once a message is recognized as a logo compliance shutdown the flag stays
                    // set, and later messages are not checked again.
                    if (!bIsLogoComplianceShutdown)
                    {
                        bIsLogoComplianceShutdown = LogoComplianceManager.IsShutdown(m);
                    }
                    // Exceptions from default processing are logged and swallowed, so the message
                    // loop keeps running.
                    try
                    {
                        base.WndProc(ref m);
                    }
                    catch (Exception exc)
                    {
                        LOG.Fatal("A known Microsoft .Net error: " + exc.Message + exc.Source + exc.StackTrace);
                    }
                    break;
            }
        }

        /// <summary>
        /// Adds the system menu, minimize-box and maximize-box styles to the borderless window, so
        /// the shell still offers minimize, maximize and the system menu for it, for example from
        /// the taskbar.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.Style |= 0x80000; // WS_SYSMENU
                cp.Style |= 0x20000; // WS_MINIMIZEBOX
                cp.Style |= 0x10000; // WS_MAXIMIZEBOX

                return cp;
            }
        }

        /// <summary>
        /// Rows are the vertical zone (0 caption band, 1 middle, 2 bottom edge) and columns are the
        /// horizontal zone (0 left edge, 1 middle, 2 right edge). The top row holds LEFT and RIGHT
        /// rather than corner codes, so the caption band's corners resize sideways only.
        /// </summary>
        static readonly HT[,] _HitTestBorders = new[,] {
            { HT.LEFT , HT.TOP   , HT.RIGHT},
            { HT.LEFT , HT.NOWHERE  , HT.RIGHT},
            { HT.BOTTOMLEFT , HT.BOTTOM , HT.BOTTOMRIGHT}
        };

        /// <summary>
        /// Picks a row and a column, then looks up the grid. With the window at (100, 100) sized
        /// 800 by 650: point (500, 150) lies in the band from 100 to 190, giving row 0 and column
        /// 1, so TOP, which becomes CAPTION. Point (102, 400) gives row 1 and column 0, so LEFT.
        /// Point (898, 748) lies in rows 747 to 749 and columns 897 to 899, so BOTTOMRIGHT.
        /// Interior points get NOWHERE, while child controls answer their own hit tests.
        /// </summary>
        private HT _HitTestNca(Rectangle windowPosition, Point mousePosition)
        {
            // Determine if hit test is for resizing. Default middle (1,1).
            int topResizeHeight = 1, rightResizeWidth = 1;
            bool isOnResizeBorder = false;

            // Determine if hit test is for resizing, default middle (1,1).
            if (mousePosition.Y >= windowPosition.Top && mousePosition.Y < windowPosition.Top + ResizeBorder.Top + CaptionHeight) // captionheight
            {
                isOnResizeBorder = (mousePosition.Y < (windowPosition.Top + ResizeBorder.Top)); // resizable?
                topResizeHeight = 0; // resize border or overlapping
            }
            else if (mousePosition.Y < windowPosition.Bottom && mousePosition.Y >= (windowPosition.Bottom - ResizeBorder.Bottom)) // resizable?
                topResizeHeight = 2; // bottom resize border

            if (mousePosition.X >= windowPosition.Left && mousePosition.X < windowPosition.Left + ResizeBorder.Left) // resizable?
                rightResizeWidth = 0;
            else if (mousePosition.X < windowPosition.Right && mousePosition.X >= (windowPosition.Right - ResizeBorder.Right)) // resizable?
                rightResizeWidth = 2;

            // Hit test (HTTOPLEFT, ... HTBOTTOMRIGHT)
            var result = _HitTestBorders[topResizeHeight, rightResizeWidth];

            // Allow drag on caption
            if (result == HT.TOP && !isOnResizeBorder)
                result = HT.CAPTION;

            return result;
        }

        #region IMainWindow Implemented Members

        /// <summary>
        /// Get returns the panel's control only when there is exactly one, and otherwise null. Set
        /// ignores null and the control already hosted. Otherwise it removes the previous control
        /// without disposing it, so the caller keeps ownership, then docks the new one to fill the
        /// panel.
        /// </summary>
        public Control Layout
        {
            get
            {
                if (panel1.Controls.Count != 1)
                    return null;
                else
                    return panel1.Controls[0];
            }
            set
            {
                if (value != null && (panel1.Controls.Count != 1 || value != panel1.Controls[0]))
                {
                    panel1.Controls.Clear();
                    panel1.Controls.Add(value);
                    value.Dock = DockStyle.Fill;
                }
            }
        }

        public Form AsForm() { return this; }

        /// <summary>
        /// Always null; the setter discards the value, so this window is never fixed in size.
        /// </summary>
        public Size? FixedSize { get { return null; } set { } }

        #endregion

        #region UI Events

        private void minimizeButton_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Maximize and restore share one location and only one is visible; these two handlers swap
        /// them so the shown button matches the new state.
        /// </summary>
        private void maximizeButton_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
            maximizeButton.Visible = false;
            restoreButton.Visible = true;
        }

        private void restoreButton_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Normal;
            restoreButton.Visible = false;
            maximizeButton.Visible = true;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            // Runs the exit action stored in the close button's tag by the constructor.
            MainController.Instance.ActionManager.Execute(ElementTagHelper.IActionFromTaggedElement(closeButton));
        }

        private void Resize_OnMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            mouseDown = true;
            resizePosition = e.Location;
        }

        private void Resize_OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            mouseDown = false;
        }

        /// <summary>
        /// e is relative to dragHandle, which is anchored to the bottom-right and follows the
        /// corner. Grabbing at (4, 4) and moving to (14, 9) grows the window by 10 by 5, after
        /// which the handle sits under the pointer again. Moves inside the 100 ms gap are dropped,
        /// but the next handled move catches up because the delta is still measured from the grab
        /// point. MinimumSize limits shrinking.
        /// </summary>
        private void Resize_OnMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;

            if ((DateTime.Now - lastResize) < TimeSpan.FromMilliseconds(100)) return;
            lastResize = DateTime.Now;

            if (mouseDown)
            {
                Size = new Size(Width + e.X - resizePosition.X, Height + e.Y - resizePosition.Y);
            }
        }

        private void Move_OnMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            mouseDown = true;
            movePosition = e.Location;
        }

        private void Move_OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            mouseDown = false;
        }

        /// <summary>
        /// Same pattern on applicationIcon: the form shifts by the pointer's offset from the grab
        /// point, which keeps the icon under the pointer while dragging.
        /// </summary>
        private void Move_OnMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (mouseDown)
            {
                Location = new Point(Left + e.X - movePosition.X, Top + e.Y - movePosition.Y);
            }
        }

        #endregion

        /// <summary>
        /// Registers only the close button as a UI element of this window.
        /// </summary>
        public override void DerivedAddElementInfos()
        {
            AddElementInfo(GAPIProviderHelper.CreateUIElementInfo(closeButton));
        }

        /// <summary>
        /// Starts as Normal, the enum's default value, and records the state seen at the last
        /// Resize event.
        /// </summary>
        private FormWindowState previousResizeState;
        private void LttLiteWindow_Resize(object sender, EventArgs e)
        {
            // Acts only on transitions: entering Minimized pauses, leaving it resumes, and
            // repeated Resize events in the same state do nothing.
            if ((this.WindowState == FormWindowState.Minimized) && (previousResizeState != this.WindowState))
            {
                MainController.Instance.EnumerationManager.PauseBackgroundSystemInformation();
            }
            else if((previousResizeState != this.WindowState) && (previousResizeState == FormWindowState.Minimized))
            {
                MainController.Instance.EnumerationManager.ResumeSystemInformation();
            }
            previousResizeState = this.WindowState;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form at 800 by 650 before the constructor applies DPI scaling. Maximize and
        /// restore share location (730, 18), with restore starting hidden. With FormBorderStyle
        /// None, all window chrome comes from these controls and WndProc; the icon set here is
        /// replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LttLiteWindow));
            this.applicationIcon = new System.Windows.Forms.PictureBox();
            this.closeButton = new System.Windows.Forms.PictureBox();
            this.restoreButton = new System.Windows.Forms.PictureBox();
            this.minimizeButton = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.maximizeButton = new System.Windows.Forms.PictureBox();
            this.dragHandle = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.applicationIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.restoreButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximizeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dragHandle)).BeginInit();
            this.SuspendLayout();
            // 
            // applicationIcon
            // 
            this.applicationIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.applicationIcon.Location = new System.Drawing.Point(631, 0);
            this.applicationIcon.Name = "applicationIcon";
            this.applicationIcon.Size = new System.Drawing.Size(50, 50);
            this.applicationIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.applicationIcon.TabIndex = 0;
            this.applicationIcon.TabStop = false;
            this.applicationIcon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Move_OnMouseMove);
            this.applicationIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Move_OnMouseDown);
            this.applicationIcon.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Move_OnMouseUp);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.Location = new System.Drawing.Point(754, 18);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(43, 17);
            this.closeButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.closeButton.TabIndex = 1;
            this.closeButton.TabStop = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // restoreButton
            // 
            this.restoreButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.restoreButton.Location = new System.Drawing.Point(730, 18);
            this.restoreButton.Name = "restoreButton";
            this.restoreButton.Size = new System.Drawing.Size(24, 17);
            this.restoreButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.restoreButton.TabIndex = 2;
            this.restoreButton.TabStop = false;
            this.restoreButton.Visible = false;
            this.restoreButton.Click += new System.EventHandler(this.restoreButton_Click);
            // 
            // minimizeButton
            // 
            this.minimizeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.minimizeButton.Location = new System.Drawing.Point(706, 18);
            this.minimizeButton.Name = "minimizeButton";
            this.minimizeButton.Size = new System.Drawing.Size(24, 17);
            this.minimizeButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.minimizeButton.TabIndex = 2;
            this.minimizeButton.TabStop = false;
            this.minimizeButton.Click += new System.EventHandler(this.minimizeButton_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Location = new System.Drawing.Point(3, 41);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(794, 606);
            this.panel1.TabIndex = 3;
            // 
            // maximizeButton
            // 
            this.maximizeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.maximizeButton.Location = new System.Drawing.Point(730, 18);
            this.maximizeButton.Name = "maximizeButton";
            this.maximizeButton.Size = new System.Drawing.Size(24, 17);
            this.maximizeButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.maximizeButton.TabIndex = 4;
            this.maximizeButton.TabStop = false;
            this.maximizeButton.Click += new System.EventHandler(this.maximizeButton_Click);
            // 
            // dragHandle
            // 
            this.dragHandle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dragHandle.BackColor = System.Drawing.Color.Transparent;
            this.dragHandle.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.dragHandle.Location = new System.Drawing.Point(787, 637);
            this.dragHandle.Name = "dragHandle";
            this.dragHandle.Size = new System.Drawing.Size(12, 12);
            this.dragHandle.TabIndex = 5;
            this.dragHandle.TabStop = false;
            this.dragHandle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Resize_OnMouseMove);
            this.dragHandle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Resize_OnMouseDown);
            this.dragHandle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Resize_OnMouseUp);
            // 
            // LttLiteWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(11, 157, 221);
            this.ClientSize = new System.Drawing.Size(800, 650);
            this.Controls.Add(this.dragHandle);
            this.Controls.Add(this.maximizeButton);
            this.Controls.Add(this.applicationIcon);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.minimizeButton);
            this.Controls.Add(this.restoreButton);
            this.Controls.Add(this.closeButton);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "LttLiteWindow";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MainWindow";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.Resize += new System.EventHandler(this.LttLiteWindow_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainWindow_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.applicationIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.restoreButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximizeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dragHandle)).EndInit();
            this.ResumeLayout(false);
        }

        #region IMainWindow Members

        /// <summary>
        /// The explicit IMainWindow members forward to the form's own properties, so reads and
        /// writes through the interface act on the same window state.
        /// </summary>
        Point IMainWindow.Location
        {
            get
            {
                return this.Location;
            }
            set
            {
                this.Location = value;
            }
        }

        Size IMainWindow.Size
        {
            get
            {
                return this.Size;
            }
            set
            {
                this.Size = value;
            }
        }

        int IMainWindow.Width
        {
            get
            {
                return this.Width;
            }
            set
            {
                this.Width = value;
            }
        }

        int IMainWindow.Height
        {
            get
            {
                return this.Height;
            }
            set
            {
                this.Height = value;
            }
        }

        FormWindowState IMainWindow.WindowState
        {
            get
            {
                return this.WindowState;
            }
            set
            {
                this.WindowState = value;
            }
        }

        Padding IMainWindow.Margin
        {
            get
            {
                return this.Margin;
            }
            set
            {
                this.Margin = value;
            }
        }

        Rectangle IMainWindow.Bounds
        {
            get { return this.Bounds; }
            set
            {
                this.Bounds = value;
            }
        }

        FormStartPosition IMainWindow.StartPosition
        {
            get
            {
                return this.StartPosition;
            }
            set
            {
                this.StartPosition = value;
            }
        }

        /// <summary>
        /// Subscriptions made through the interface attach directly to Form.Load, so removing one
        /// needs the same delegate instance.
        /// </summary>
        event EventHandler IMainWindow.Load
        {
            add
            {
                this.Load += value;
            }
            remove
            {
                this.Load -= value;
            }
        }

        #endregion
    }
}
