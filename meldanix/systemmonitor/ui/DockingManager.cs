/*
 * Keeps a form snapped to the left or right edge of another application's main window, polling on
 * a 20 ms WinForms timer. Until that window is known, each tick searches running processes by name
 * prefix. Afterwards, each tick reads the window's screen rectangle and works out where the form
 * belongs. It shows a BorderOnlyForm preview while the form is dragged close, and snaps the form
 * there once dragging stops. The owning form must call dockeeMoving() and dockeeMoved() around
 * drags, since these set the flags the tick reads.
 */
using System;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

namespace meldanix.systemmonitor.ui
{
    /***
     * This class handles the docking system behavior.
     ***/
    class DockingManager
    {
        private const int SW_HIDE = 0;
        private const int SW_SHOWNORMAL = 1;
        private const int SW_SHOWMINIMIZED = 2;
        private const int SW_SHOWMAXIMIZED = 3;
        private const int SW_SHOWNOACTIVATE = 4;
        private const int SW_RESTORE = 9;
        private const int SW_SHOWDEFAULT = 10;
        /// <summary>
        /// Style bit that GetWindowInfo reports in dwStyle while a window is maximized.
        /// </summary>
        private const uint WS_MAXIMIZE = 0x01000000;

        /// <summary>
        /// Pixels; both the horizontal and the vertical distance to the docking spot must be
        /// strictly below this. With a target of (900, 50), a form at (920, 75) is near, but one at
        /// (930, 50) is not.
        /// </summary>
        private const int DOCKING_PROXIMITY_VALUE = 30;

        private Form m_form;
        private Form m_borderOnlyForm;
        /// <summary>
        /// True until the first tick that finds the main window, which then docks the form without
        /// any drag; it is reset whenever the window is lost.
        /// </summary>
        private Boolean m_initialDock = true;
        private System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer();

        private IntPtr m_mainUIWindowHandle;

        private RECT m_mainUIPosition;

        private bool m_mainUIExists = false;
        /// <summary>
        /// Remembers the last seen maximized state, so the shrink in the tick runs once per
        /// transition into maximized rather than every 20 ms.
        /// </summary>
        private bool m_mainUIMaximized = false;

        private DockStyle dock = DockStyle.Right;

        private bool m_docked = false;
        private bool m_dockeeMoving = false;

        [DllImport("user32.dll")]
        static extern bool IsWindowVisible(IntPtr hWnd);
        [DllImport("user32.dll")]
        static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);
        [DllImport("user32.dll")]
        static extern bool SetWindowPos(IntPtr hWnd,
        IntPtr hWndInsertAfter, int X, int Y, int cx,
        int cy, uint uFlags);

        [DllImport("user32.dll")]
        static extern bool GetWindowInfo(IntPtr hwnd, ref WINDOWINFO pwi);

        /// <summary>
        /// Filled by GetWindowRect and held inside WINDOWINFO, so the field order must match the
        /// Win32 RECT; values are screen coordinates.
        /// </summary>
        public struct RECT
        {
            public int Left;        // x position of upper-left corner
            public int Top;         // y position of upper-left corner
            public int Right;       // x position of lower-right corner
            public int Bottom;      // y position of lower-right corner
        }

        private bool areRectanglesEqual(RECT a, RECT b)
        {
            return a.Bottom == b.Bottom && 
            a.Left == b.Left && 
            a.Right == b.Right && 
            a.Top == b.Top;
        }

        struct WINDOWINFO
        {
            public uint cbSize;
            public RECT rcWindow;
            public RECT rcClient;
            public uint dwStyle;
            public uint dwExStyle;
            public uint dwWindowStatus;
            public uint cxWindowBorders;
            public uint cyWindowBorders;
            public ushort atomWindowType;
            public ushort wCreatorVersion;
        }
        public DockStyle Dock
        {
            get
            {
                return dock;
            }

            set
            {
                // Only left and right docking are positioned by the tick, so anything else is
                // rejected here.
                if (value != DockStyle.Left && value != DockStyle.Right)
                {
                    throw new NotSupportedException("Dock style: " + value + " is not supported");
                }
                if (dock != value)
                {
                    dock = value;
                }
            }
        }

        public DockingManager(Form form)
        {
            m_form = form;
            m_timer.Tick += new EventHandler(m_timer_Tick);
            m_timer.Interval = 20;
            m_timer.Start();
        }

        /// <summary>
        /// The chained constructor already started the timer, but its first tick waits for the
        /// message loop, so Dock is set before any tick reads it.
        /// </summary>
        public DockingManager(Form form, DockStyle dock):this(form)
        {
            Dock = dock;
        }

        /***
         * This method polls the parent window for
         * position updates and repositions the dockee
         * accordingly. If the dockee is close enough
         * to the dock target, the dock is immanent 
         * and a frame is displayed over the parent
         * and repositions itself instantly to
         * the parent.
         */
        void m_timer_Tick(object source, EventArgs e)
        {
            if (m_mainUIExists== true)
            {
                RECT windowPosition;
                if (GetWindowRect(m_mainUIWindowHandle, out windowPosition)==false)
                {
                    // GetWindowRect fails once the handle no longer names a window; the next tick
                    // then goes back to searching processes.
                    m_mainUIExists = false;
                    m_initialDock = true;
                    return;
                }
                else
                {
                    m_mainUIPosition = windowPosition;
                }
                int dockeeNewPositionX;
                int dockeeNewPositionY;
                int dockeeHeight;
                // Example: for a main window from (100, 50) to (900, 650) and a form 200 wide,
                // right docking gives (900, 50) and left docking gives (-100, 50), with a height
                // of 600 in both.
                if (dock == DockStyle.Right)
                {
                    dockeeNewPositionX = m_mainUIPosition.Right;
                    dockeeNewPositionY = m_mainUIPosition.Top;
                    dockeeHeight = m_mainUIPosition.Bottom - m_mainUIPosition.Top;
                }
                else if (dock == DockStyle.Left)
                {
                    dockeeNewPositionX = m_mainUIPosition.Left - m_form.Width;
                    dockeeNewPositionY = m_mainUIPosition.Top;
                    dockeeHeight = m_mainUIPosition.Bottom - m_mainUIPosition.Top;
                }
                else
                {
                    throw new NotSupportedException("Dock style: " + dock + " is not supported");
                }

                bool near = false;
                Point loc = m_form.DesktopLocation;
                if (Math.Abs(dockeeNewPositionY - loc.Y) < DOCKING_PROXIMITY_VALUE &&
                    Math.Abs(dockeeNewPositionX - loc.X) < DOCKING_PROXIMITY_VALUE)
                {
                    near = true;
                }

                // The preview frame is created once per approach and dropped as soon as the form
                // stops being dragged or leaves range. Focus is handed back to the form after the
                // frame is shown.
                if (m_dockeeMoving == true && near != false)
                {
                    if (m_borderOnlyForm == null)
                    {
                        m_borderOnlyForm = new BorderOnlyForm();
                        m_borderOnlyForm.SetBounds(dockeeNewPositionX, dockeeNewPositionY,
                                m_form.Width,dockeeHeight);
                        m_borderOnlyForm.Show();
                        m_form.Focus();
                    }
                }
                else
                {
                    if (m_borderOnlyForm != null)
                    {
                        m_borderOnlyForm.Dispose();
                        m_borderOnlyForm = null;
                    }
                }
                // Docking happens when a drag ends within range, or unconditionally on the first
                // tick after the main window is found.
                if ((!m_dockeeMoving && near != false) || m_initialDock ==true)
                {
                    m_docked = true;
                    m_initialDock = false;
                }
                // While docked, the form follows the main window every tick, except while that
                // window is hidden.
                if (m_docked && IsWindowVisible(m_mainUIWindowHandle))
                {
                    WINDOWINFO mainUIWindowInfo = new WINDOWINFO();
                    if (GetWindowInfo(m_mainUIWindowHandle,ref mainUIWindowInfo)==true)
                    {
                        if ((mainUIWindowInfo.dwStyle & WS_MAXIMIZE) == WS_MAXIMIZE)
                        {
                            if (!m_mainUIMaximized)
                            {
                                m_mainUIMaximized = true;

                                // One-shot: the tick stops the timer first, so the resize runs
                                // once, 50 ms later, using whatever rectangle the latest outer
                                // tick stored.
                                System.Windows.Forms.Timer localTimer = new System.Windows.Forms.Timer();
                                        localTimer.Interval = 50;
                                        localTimer.Tick += (a, b) =>
                                        {
                                            localTimer.Stop();

                                            int ptx;
                                            int pty;
                                            int sizex;
                                            int sizey;

                                            if (dock == DockStyle.Right)
                                            {
                                                ptx = m_mainUIPosition.Left;
                                                pty = m_mainUIPosition.Top;

                                                // Right docking keeps the main window's left and top
                                                // and removes the form width plus half the form's
                                                // border. With a main width of 1920, form width 216
                                                // and client width 200: 1920 - 216 - 8 = 1696.
                                                sizex = m_mainUIPosition.Right - m_mainUIPosition.Left - m_form.Width -(m_form.Width-m_form.ClientSize.Width)/2;
                                                sizey = m_mainUIPosition.Bottom - m_mainUIPosition.Top;
                                            }
                                            else if (dock == DockStyle.Left)
                                            {
                                                // Left docking shifts the left edge right by the
                                                // form width plus half the border, and subtracts the
                                                // form width plus the whole border from the width.
                                                // With the same numbers: x = left + 224, width =
                                                // 1920 - 216 - 16 = 1688.
                                                ptx = m_mainUIPosition.Left + m_form.Width +(m_form.Width-m_form.ClientSize.Width)/2;
                                                pty = m_mainUIPosition.Top;

                                                sizex = (m_mainUIPosition.Right - m_mainUIPosition.Left) - m_form.Width - ((m_form.Width-m_form.ClientSize.Width));
                                                sizey = m_mainUIPosition.Bottom - m_mainUIPosition.Top;
                                            }
                                            else
                                            {
                                                throw new NotSupportedException("Dock style: " + dock + " is not supported");
                                            }
                                            // A zero hWndInsertAfter is HWND_TOP, and flags 0
                                            // apply position, size and z-order together.
                                            SetWindowPos(m_mainUIWindowHandle, IntPtr.Zero, ptx, pty,	sizex,sizey, 0);
                                        };
                                        localTimer.Start();
                            }
                        }
                        else
                        {
                            m_mainUIMaximized = false;
                        }
                    }
                    m_form.SetBounds(dockeeNewPositionX, dockeeNewPositionY,
                        m_form.Width, dockeeHeight);
                }
            }
            else
            {
                // Searched every tick until found. A window already maximized when found sets
                // m_mainUIMaximized, so it is not shrunk until it is restored and maximized again.
                findMainParentWindowHandle();
                WINDOWINFO mainUIWindowInfo = new WINDOWINFO();
                if (GetWindowInfo(m_mainUIWindowHandle, ref mainUIWindowInfo) == true)
                {
                    if ((mainUIWindowInfo.dwStyle & WS_MAXIMIZE) == WS_MAXIMIZE)
                    {
                        m_mainUIMaximized = true;
                    }
                }
            }

        }

        /***
         * This method attempt to locate the parent window
         * using the Process class.
         * Not the fastest method, but the simplest. But
         * perhaps not the most robust.
         ***/
        void findMainParentWindowHandle()
        {
            Process[] processes = System.Diagnostics.Process.GetProcesses();
            Process parentApp = null;
            // Every process is checked, so when several names match, the last one in the list is
            // used.
            foreach (Process p in processes)
            {
                // Prefix match, case-sensitive. A process that ended after the list was taken has
                // no name to read any more (Mono reads it only now and throws), and is passed over.
                try
                {
                    if (p.ProcessName.StartsWith("melvato5cuiw32"))
                    {
                        parentApp = p;
                    }
                }
                catch (InvalidOperationException)
                {
                }
            }
            if (parentApp != null)
            {
                // MainWindowHandle can be zero for a process without a main window; GetWindowRect
                // then fails on the next tick and the search starts over.
                m_mainUIWindowHandle = parentApp.MainWindowHandle;
                m_mainUIExists = true;
            }
        }
        /***
         * This method signals that the dockee is
         * not moving. Thus, a docking is signaled
         * if the dockee stops near the parent
         * window.
         * ***/
        internal void dockeeMoved()
        {
            // Only clears the flag; whether the form docks is decided on the next tick from its
            // distance to the target.
            m_dockeeMoving = false;
        }

        /***
         * This methods sets the dockee as being
         * in a non-docked state, due to the
         * fact that the dockee is moving.
         ***/
        internal void dockeeMoving()
        {
            m_dockeeMoving = true;
            // Clearing m_docked stops the tick from pulling the form back to the main window while
            // it is being dragged.
            m_docked = false;
        }
    }
}
