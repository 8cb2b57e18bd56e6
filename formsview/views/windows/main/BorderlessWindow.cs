/*
 * A frameless main window that draws its own title bar and handles its own moving, resizing and
 * closing. A press within resizemargin pixels of the form's edge starts a resize, which MouseMove
 * applies until MouseUp, and a timer puts back the default cursor once the pointer leaves that
 * band. Dragging the header shows a transparent outline form that follows the cursor on a 20 ms
 * timer and moves the real window when the left button is released. Keys and application messages
 * go to KeyboardActionDispatcher, and closing is routed through MainController's ExitAction unless
 * an exit is already under way.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using meldanix.helpers.externalinterfaces;
using meldanix.helpers;
using meldanix.models.properties;
using meldanix.controllers.logocompliance;
using meldanix.controllers;
using meldanix.controllers.keyboard;
using meldanix.controllers.actions.utility;
using meldanix.views.custom.controls;
using meldanix.views.helpers;
using meldanix.views.windows;
using meldanix.views.windows.main;

namespace formsview.views.windows.main
{
    partial class BorderlessWindow : ElementForm, IMainWindow, IMessageFilter
    {
        /// <summary>
        /// Hides the inherited LOG with one tagged for this type; only WndProc uses it here.
        /// </summary>
        new private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(BorderlessWindow));

        /// <summary>
        /// Latched true by WndProc once LogoComplianceManager.IsShutdown reports a message;
        /// FormClosing then cancels the close without starting ExitAction.
        /// </summary>
        private bool bIsLogoComplianceShutdown = false;
        /// <summary>
        /// Backing value for EnableTitleBar; the setter also shows or hides the header panel.
        /// </summary>
        private bool bHideTitleBar = false;
        
        /// <summary>
        /// Bit flags so a corner combines two sides, e.g. a press at the bottom-right corner gives
        /// Right | Bottom = 6.
        /// </summary>
        private enum edge{Top = 1, Right = 2, Bottom = 4, Left = 8, None = 0};
        private bool allowResize = true;
        /// <summary>
        /// Width in pixels of the band along each edge where a press starts a resize and the cursor
        /// changes.
        /// </summary>
        private int resizemargin = 8;
        /// <summary>
        /// Pointer position relative to the grabbed edge at mouse-down; MouseMove subtracts it so
        /// the edge keeps the same distance from the pointer.
        /// </summary>
        private Point resizeOffset = new Point(-1, -1);
        /// <summary>
        /// Chooses live dragging over the outline form; it is false here, so header drags use
        /// borderForm and t_Tick.
        /// </summary>
        private bool showContentsWhileDragging = false;
        /// <summary>
        /// Set by MouseDown on an edge and cleared by MouseUp; MouseMove resizes only while it is
        /// true.
        /// </summary>
        private bool resizing = false;
        private edge resizeEdge = edge.None;
        /// <summary>
        /// Created on the first border hover and reused afterwards; its ticks put back the default
        /// cursor.
        /// </summary>
        private Timer unStickCursorTimer;
        /// <summary>
        /// Grab point of a header drag, or null when no drag is in progress; the header's MouseMove
        /// acts only while it is set.
        /// </summary>
        private Point? dragOffset = null;
        /// <summary>
        /// Outline window shown during a header drag; created by headerTablePanel_MouseMove and
        /// disposed by t_Tick on release.
        /// </summary>
        private Form borderForm = null;

        /// <summary>
        /// Loaded once per window; restoreButton swaps between maximizeImage and restoreImage as
        /// the window state toggles.
        /// </summary>
        private Image minimizeImage = ImageManagerFactory.GetImage("minimize_button");
        private Image maximizeImage = ImageManagerFactory.GetImage("maximize_button");
        private Image closeImage = ImageManagerFactory.GetImage("close_button");
        private Image restoreImage = ImageManagerFactory.GetImage("restore_button");

        /// <summary>
        /// Only stored and returned through FixedSize; nothing in this class reads it.
        /// </summary>
        private Size? fixedSize = null;

        public BorderlessWindow():base()
        {
            // The designer controls must exist before AssignImages sets their images.
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            AssignImages();

            // Replaces the icon loaded by the designer with the one associated with the running
            // executable.
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            // Mirrors the layout for right-to-left languages; otherwise RightToLeft keeps its
            // current value.
            this.RightToLeft = MeldanixLocalization.IsRTLLanguage ? RightToLeft.Yes : this.RightToLeft;
            this.RightToLeftLayout = MeldanixLocalization.IsRTLLanguage;

            // Lets the form's KeyDown see keys before the focused child control, so keyboard
            // actions work anywhere in the window.
            this.KeyPreview = true;
            GAPIProviderHelper.MainForm = this;

            // Registers PreFilterMessage for the messages of this thread's message loop; Dispose
            // removes it again.
            Application.AddMessageFilter( this);
        }

        public override void DerivedAddElementInfos()
        {

        }

        /// <summary>
        /// The restore button starts with the maximize image because the window opens in the normal
        /// state.
        /// </summary>
        private void AssignImages()
        {
            minimizeButton.Image = minimizeImage;
            closeButton.Image = closeImage;
            restoreButton.Image = maximizeImage;
        }

        /// <summary>
        /// The getter returns the single hosted content control, or null when mainPanel holds none
        /// or more than one. The setter ignores null; a different control replaces everything in
        /// mainPanel and is docked to fill it, while setting the control already shown does
        /// nothing.
        /// </summary>
        public Control Layout 
        {
            get{ if (mainPanel.Controls.Count != 1) { return null; } return mainPanel.Controls[0]; }
            set 
            { if (value != null)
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

        /// <summary>
        /// Gives callers holding IMainWindow access to the underlying Form.
        /// </summary>
        public Form AsForm() { return this; }

        public Size? FixedSize
        {
            get{ return fixedSize; }
            set{ fixedSize = value; }
        }
        /// <summary>
        /// Hands each message to KeyboardActionDispatcher; returning true stops the message from
        /// being dispatched further, false lets it continue.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            bool retVal = KeyboardActionDispatcher.HandleMessages(ref m);

            return retVal;
        }
        /// <summary>
        /// Adjusts the native window style the OS sees, while FormBorderStyle.None still keeps the
        /// visible frame away.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style |= 0x80000; // WS_SYSMENU

                cp.Style |= 0x20000; // WS_MINIMIZEBOX
                cp.Style &= ~0x10000; // WS_MAXIMIZEBOX

                return cp;
            }
        }

        /// <summary>
        /// Turning resizing off also hides restoreButton, and restoreButton_Click and the
        /// double-click restore then do nothing.
        /// </summary>
        public bool AllowResize
        {
            get { return this.allowResize; }
            set 
            { 
                this.allowResize = value;
                restoreButton.Visible = value;
            }
        }

        /// <summary>
        /// Shows and enables the header together; hiding it also removes the drag area and the
        /// buttons in it.
        /// </summary>
        public bool EnableTitleBar
        {
            get { return bHideTitleBar; }
            set
            {
                bHideTitleBar = value;
                headerTablePanel.Enabled = value;
                headerTablePanel.Visible = value;
            }
        }

        /// <summary>
        /// A close request is cancelled unless MainController reports ExitInitiated; when it did
        /// not come from a logo-compliance shutdown it is replaced by ExitAction, so shutdown runs
        /// through the controller rather than straight through Form closing.
        /// </summary>
        private void BorderlessWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!MainController.Instance.ExitInitiated)
            {
                e.Cancel = true;
                if (!bIsLogoComplianceShutdown)
                {
                    MainController.Instance.ActionManager.Execute(new ExitAction(true));
                }
            }
        }

        /// <summary>
        /// Restores a maximized window when double-clicked within resizemargin of the top, e.g. Y =
        /// 5 gives 5 - 8 &lt; 0.
        /// </summary>
        private void BorderlessWindow_DoubleClick(object sender, EventArgs e)
        {
            if (AllowResize)
            {
                if (this.PointToClient(Cursor.Position).Y - resizemargin < 0 && this.WindowState == FormWindowState.Maximized)
                {
                    restoreButton_Click(sender, e);
                }
            }
        }

        private void BorderlessWindow_KeyDown(object sender, KeyEventArgs e)
        {
            KeyboardActionDispatcher.HandleKeys(sender, e);
        }
        
        /// <summary>
        /// A press counts as a resize when it lies within resizemargin of any edge. With Width 896
        /// and e.X = 892, 892 + 8 &gt;= 896 picks Right and stores resizeOffset.X = 892 - 896 = -4;
        /// a press at e.X = 3 picks Left with offset 3. Right is checked before Left and Bottom
        /// before Top, so only one side per axis is chosen.
        /// </summary>
        private void BorderlessWindow_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.allowResize)
            {
                if (e.X + this.resizemargin >= this.Width ||
                    e.Y + this.resizemargin >= this.Height ||
                    e.X - this.resizemargin < 0 ||
                    e.Y - this.resizemargin < 0)
                {
                    this.resizing = true;
                    this.resizeOffset.X = this.resizeOffset.Y = 0;

                    this.resizeEdge = edge.None;

                    {
                        if (e.X + this.resizemargin >= Width)
                        {
                            this.resizeOffset.X = e.X - this.Width;
                            this.resizeEdge |= edge.Right;
                        }
                        else if (e.X - this.resizemargin < 0)
                        {
                            this.resizeOffset.X = e.X;
                            this.resizeEdge |= edge.Left;
                        }

                        if (e.Y + this.resizemargin >= Height)
                        {
                            this.resizeOffset.Y = e.Y - this.Height;
                            this.resizeEdge |= edge.Bottom;
                        }
                        else if (e.Y - this.resizemargin < 0)
                        {
                            this.resizeOffset.Y = e.Y;
                            this.resizeEdge |= edge.Top;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Right and bottom edges are set directly: with offset -4 and the pointer at X = 950,
        /// Width becomes 954. For the left and top edges the size shrinks by the pointer's travel
        /// and the position moves by the size change actually applied, so when MinimumSize clamps
        /// the width the left edge does not slide past the limit.
        /// </summary>
        private void BorderlessWindow_MouseMove(object sender, MouseEventArgs e)
        {
            int xPos = e.X;
            int yPos = e.Y;
            int xOffset = this.resizeOffset.X;
            int yOffset = this.resizeOffset.Y;
            if (this.resizing)
            {
                this.SuspendLayout();
                {
                    if (Convert.ToBoolean(this.resizeEdge & edge.Right))
                    {
                        this.Width = xPos - xOffset;
                    }

                    if (Convert.ToBoolean(this.resizeEdge & edge.Bottom))
                    {
                        this.Height = yPos - yOffset;
                    }

                    if (Convert.ToBoolean(this.resizeEdge & edge.Left))
                    {
                        if (xPos > 0)
                        {
                            int startWidth = this.Width;
                            this.Width -= xPos - xOffset;
                            this.Left += startWidth - this.Width;
                        }
                        else
                        {
                            // With the pointer left of the window, e.g. xPos = -20 and offset 3,
                            // the window moves 23 pixels left and grows 23 pixels wider.
                            this.Left += xPos - xOffset;
                            this.Width -= xPos - xOffset;
                        }
                    }

                    if (Convert.ToBoolean(this.resizeEdge & edge.Top))
                    {
                        if (yPos > 0)
                        {
                            int startHeight = this.Height;
                            this.Height -= yPos - yOffset;
                            this.Top += startHeight - this.Height;
                        }
                        else
                        {
                            this.Top += yPos - yOffset;
                            this.Height -= yPos - yOffset;
                        }
                    }
                }
                this.ResumeLayout();
                // Repaints at once so the custom painting keeps up with the new size.
                this.Refresh();
            }
            else if (this.WindowState == FormWindowState.Normal && this.allowResize)
            {
                // Outside a resize and only in the normal state, picks the cursor for the edge or
                // corner under the pointer: right-bottom and left-top give SizeNWSE, right-top and
                // left-bottom SizeNESW.
                if (xPos + this.resizemargin >= Width ||
                    yPos + this.resizemargin >= Height ||
                    xPos - this.resizemargin < 0 ||
                    yPos - this.resizemargin < 0)
                {
                    if (e.X + this.resizemargin >= Width)
                    {
                        if (e.Y + this.resizemargin >= Height)
                            this.Cursor = Cursors.SizeNWSE;
                        else if (e.Y - this.resizemargin < 0)
                            this.Cursor = Cursors.SizeNESW;
                        else
                            this.Cursor = Cursors.SizeWE;
                    }
                    else if (e.X - this.resizemargin < 0)
                    {
                        if (e.Y + this.resizemargin >= Height)
                            this.Cursor = Cursors.SizeNESW;
                        else if (e.Y - this.resizemargin < 0)
                            this.Cursor = Cursors.SizeNWSE;
                        else
                            this.Cursor = Cursors.SizeWE;
                    }
                    else if (e.Y + this.resizemargin >= Height)
                        this.Cursor = Cursors.SizeNS;
                    else if (e.Y - this.resizemargin < 0)
                        this.Cursor = Cursors.SizeNS;

                    // start timer that restores the default cursor
                    // once the mouse has left the border
                    // Every 50 ms the timer checks whether the cursor has left the border and
                    // resets the cursor. The form's MouseMove alone does not fire once the pointer
                    // is over a child control or outside the window.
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

        /// <summary>
        /// Ends any resize; it has no effect when none was running.
        /// </summary>
        private void BorderlessWindow_MouseUp(object sender, MouseEventArgs e)
        {
            this.resizing = false;
            this.resizeOffset.X = this.resizeOffset.Y = 0;
            this.resizeEdge = edge.None;
        }

        private void BorderlessWindow_Move(object sender, EventArgs e)
        {
            // Forces a repaint after each move of the window.
            this.Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            // The flag is latched: once IsShutdown reports a message, later messages are no longer
            // checked.
            if (!bIsLogoComplianceShutdown)
            {
                bIsLogoComplianceShutdown = LogoComplianceManager.IsShutdown(m);
            }
            try
            {
                // Exceptions from the base processing are logged as fatal and swallowed, so the
                // message loop keeps running.
                base.WndProc(ref m);
            }
            catch (Exception e)
            {
                LOG.Fatal("A known Microsoft .Net error: " + e.Message + e.Source + e.StackTrace);
            }
        }

        private void unStickCursor_Tick(object sender, EventArgs e)
        {
            // use cursor coordinates because the 
            // e.X and e.Y values of MouseEventArgs are relative to the control
            Point cursorPos = this.PointToClient(Cursor.Position);
            // Resets the cursor and stops its timer only when no resize runs and the pointer lies
            // at least resizemargin inside every edge; otherwise the next tick checks again.
            if (!this.resizing && 
                cursorPos.X + this.resizemargin < Width &&
                cursorPos.Y + this.resizemargin < Height &&
                cursorPos.X - this.resizemargin >= 0 &&
                cursorPos.Y - this.resizemargin >= 0)
            {
                this.Cursor = Cursors.Default;
                ((Timer)sender).Stop();
            }
        }

        private void headerTablePanel_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
        }

        /// <summary>
        /// Only left presses start a drag. In outline mode the point is converted from the sender's
        /// coordinates to the form's client coordinates, so t_Tick can subtract it from the screen
        /// cursor position to get the new window location.
        /// </summary>
        public void headerTablePanel_MouseDown(object sender, MouseEventArgs e)
        {
            Control control = sender as Control;
            if (e.Button == MouseButtons.Left)
            {
                if (this.showContentsWhileDragging)
                {
                    dragOffset = new Point(e.X, e.Y);
                }
                else
                {
                    dragOffset = this.PointToClient(control.PointToScreen(e.Location));
                }
            }
        }

        /// <summary>
        /// The first move after a press creates the outline form over the window bounds and starts
        /// a 20 ms polling timer; later moves find borderForm set and do nothing more.
        /// </summary>
        public void headerTablePanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.dragOffset != null)
            {
                if (this.showContentsWhileDragging)
                {
                    {
                        this.Left += e.X - dragOffset.Value.X;
                        this.Top += e.Y - dragOffset.Value.Y;
                    }
                }
                else
                {
                    if (this.borderForm == null)
                    {
                        this.borderForm = new Form();

                        borderForm.TopMost = true;
                        borderForm.BackColor = Color.Blue;
                        borderForm.Bounds = this.Bounds;

                        // turn off border and title
                        borderForm.FormBorderStyle = FormBorderStyle.None;
                        borderForm.Paint += new PaintEventHandler(this.borderForm_Paint);
                        // The blue background matches the transparency key, so only the gray frame
                        // drawn in borderForm_Paint is visible.
                        borderForm.TransparencyKey = Color.Blue;
                        borderForm.ShowInTaskbar = false;
                        borderForm.StartPosition = FormStartPosition.Manual;
                        borderForm.Show();
                        Timer t = new Timer();
                        t.Interval = 20;
                        t.Tick += new EventHandler(this.t_Tick);
                        t.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Polls the left button instead of waiting for MouseUp, since the pointer may be over the
        /// outline or outside the window. While held, the outline follows Cursor.Position minus
        /// dragOffset; on release the timer stops, the window takes the outline's location and the
        /// outline is disposed. The final move still happens if headerTablePanel_MouseUp already
        /// cleared dragOffset, because that branch checks only borderForm.
        /// </summary>
        private void t_Tick(object sender, EventArgs e)
        {
            if ((Win32Interop.GetKeyState(Win32Interop.VirtualKey.LeftButton) & 0x0100) != 0)
            {
                if (this.dragOffset != null)
                {
                    this.borderForm.Location = new Point(Cursor.Position.X - this.dragOffset.Value.X, Cursor.Position.Y - this.dragOffset.Value.Y);
                }
            }
            else
            {
                Timer t = sender as Timer;
                if (t != null)
                {
                    t.Stop();
                }

                // update the window position
                if (this.borderForm != null)
                {
                    {
                        this.Location = this.borderForm.Location;
                    }
                    borderForm.Dispose();
                    borderForm = null;
                }
                this.dragOffset = null;
            }
        }

        private void borderForm_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;

            Pen pen = new Pen(Color.Gray, 4);
            // Draws a 4-pixel gray rectangle over the outline's full size; as the only non-blue
            // pixels, it is all that shows.
            graphics.DrawRectangle(pen, 0, 0, this.borderForm.Width, this.borderForm.Height);
        }

        public void headerTablePanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Clears the drag point; an outline drag already under way still finishes in
                // t_Tick.
                this.dragOffset = null;
            }
        }

        public void minimizeButton_Click(object sender, EventArgs e)
        {
            // Only a left click arriving as MouseEventArgs minimizes; a Click raised with plain
            // EventArgs is ignored.
            MouseEventArgs me = e as MouseEventArgs;
            if (me != null)
            {
                if (me.Button == MouseButtons.Left)
                {
                    WindowState = FormWindowState.Minimized;
                }
            }
        }

        /// <summary>
        /// Toggles between maximized and normal and swaps the button image to match; the header's
        /// DoubleClick is wired here too. Any state other than Normal, including Minimized, goes to
        /// Normal.
        /// </summary>
        public void restoreButton_Click(object sender, EventArgs e)
        {
            if(AllowResize)
            {
                if (this.WindowState == FormWindowState.Normal)
                {
                    this.WindowState = FormWindowState.Maximized;
                    restoreButton.Image = restoreImage;
                }
                else
                {
                    this.WindowState = FormWindowState.Normal;
                    restoreButton.Image = maximizeImage;
                }
            }
        }

        public void closeButton_Click(object sender, EventArgs e)
        {
            // As with minimize, only a left mouse click counts; it starts ExitAction, the same
            // path FormClosing uses.
            MouseEventArgs me = e as MouseEventArgs;
            if (me != null)
            {
                if (me.Button == MouseButtons.Left)
                {
                    MainController.Instance.ActionManager.Execute(new ExitAction(true));
                }
            }
        }

        private void PictureBox_MouseEnter(object sender, EventArgs e)
        {
            DynamicPictureBox dynamicPictureBox = sender as DynamicPictureBox;
            if (dynamicPictureBox != null)
            {
                // Hovering a title bar button starts its grow animation; MouseLeave starts the
                // shrink.
                dynamicPictureBox.StartGrow();
            }
        }

        private void PictureBox_MouseLeave(object sender, EventArgs e)
        {
            DynamicPictureBox dynamicPictureBox = sender as DynamicPictureBox;
            if (dynamicPictureBox != null)
            {
                dynamicPictureBox.StartShrink();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on each call, also when disposing is false, so the application stops passing
            // messages to this form.
            Application.RemoveMessageFilter(this);
            base.Dispose(disposing);
        }
    }
}
