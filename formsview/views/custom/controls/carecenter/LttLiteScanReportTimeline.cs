/*
 * A date-by-category timeline grid for a Windows Forms screen, with one row per history log and
 * one column per day, showing the NumberOfDays days that end at Today. Changing Today through the
 * next and previous buttons refreshes every log for the new window, rebuilds the PictureBox cells
 * and repaints the header, the rows and the day numbers. After each refresh a BackgroundWorker
 * pre-caches day details for every non-clear cell. Clicking a cell selects it and raises
 * CategoryEntryClicked with that day and that cell's log. Restore point events patch the last row
 * in place, without rebuilding the whole grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

using formsview.models.eventdatastore;

using meldanix.helpers;
using meldanix.helpers.Utilities;
using meldanix.helpers.externalinterfaces;
using meldanix.helpers.serialization;
using meldanix.interfaces;
using meldanix.models.datetime;
using meldanix.models.properties;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using asapi;
using meldanix.controllers;
using DateTime = System.DateTime;

namespace formsview.views.custom.controls.carecenter
{
    /// <summary>
    /// Cell PictureBoxes are child controls positioned by GetLocation, while the header, row
    /// backgrounds, labels, day numbers and selection frame are painted in OnPaint. Both follow the
    /// same CellSize and CellSpacing geometry.
    /// </summary>
    class LttLiteScanReportTimeline : UserControl
    {
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(LttLiteScanReportTimeline));

        /// <summary>
        /// The accessors are synchronized, so handlers can be added and removed from any thread;
        /// OnGridItemClick invokes the backing delegate el on the UI thread.
        /// </summary>
        public event CategoryHistoryLogEventHandler CategoryEntryClicked
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                el += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                el -= value;
            }
        }
        private EventDataStore eventDataStore;
        /// <summary>
        /// Backing delegate for CategoryEntryClicked; it stays null until a handler is added, and
        /// OnGridItemClick then skips raising the event.
        /// </summary>
        CategoryHistoryLogEventHandler el = null;

        private System.ComponentModel.IContainer components = null;
        private BlackGlowingButton previousButton;
        private BlackGlowingButton nextButton;


        /// <summary>
        /// Alternating row fills, the selection frame colour and the separator line colour; each is
        /// replaced by a system colour when high contrast is on.
        /// </summary>
        public Color OddBgColor = Color.FromArgb(187, 220, 253);
        public Color EvenBgColor = Color.FromArgb(220, 236, 253);
        public Color SelectedItemBorderColor = Color.FromArgb(8, 117, 178);
        public Color GridBackgroundColor = Color.White;

        /// <summary>
        /// Grid geometry in pixels. Each column and row step is CellSize + CellSpacing (23 by
        /// default), and NumberOfDays also sets how far one button click moves the window.
        /// </summary>
        public int CellSize = 22;
        public int CellSpacing = 1;
        public int NumberOfDays = 26;
        public int CornerRadius = 10;

        public SmartFont LabelFont = new SmartFont(SmartFontStyle.Bold);
        public SmartFont MonthTextFont = new SmartFont(SmartFontSize.Small, SmartFontStyle.Bold);


        /// <summary>
        /// Filled once by InitImageStateMap; AddGridItem indexes it directly, so every DayState a
        /// log can return needs an entry here.
        /// </summary>
        private Dictionary<DayState, Image> dayStateToImageMap;

        private List<CategoryHistoryLog> historyLogs;
        /// <summary>
        /// A (-1, -1) pair means nothing is selected; it is compared field by field with clicked
        /// cells.
        /// </summary>
        private RowColumnPair selectedItemCoordinates = new RowColumnPair(-1, -1);
        /// <summary>
        /// Only the day-cell PictureBoxes live here, so that SetupGrid and the restore point
        /// handlers can remove them from Controls again.
        /// </summary>
        private List<Control> gridItems;

        /// <summary>
        /// today is the last (rightmost) day of the visible window; firstDate limits how far back
        /// the previous button can go.
        /// </summary>
        private DateTime today, firstDate;
        private string monthText;

        /// <summary>
        /// Cancellation is enabled because the navigation buttons cancel a pre-cache run that is
        /// still going before the window moves.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker = new System.ComponentModel.BackgroundWorker() { WorkerSupportsCancellation = true };

        /// <summary>
        /// InitializeComponent has to run before the buttons are touched. Today is assigned last,
        /// because its setter needs the image map, the logs and firstDate. Any exception is only
        /// logged, which can leave the control partly built.
        /// </summary>
        public LttLiteScanReportTimeline()
        {
            try
            {
                InitializeComponent();
                SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

                eventDataStore = new EventDataStore();
                historyLogs = new List<CategoryHistoryLog>();
                dayStateToImageMap = new Dictionary<DayState, Image>();
                gridItems = new List<Control>();
                backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(PreCacheData);

                nextButton.ToolTipText = MeldanixLocalization.GetString("next");
                previousButton.ToolTipText = MeldanixLocalization.GetString("previous");

                // A zero timestamp means the first run is unknown, so firstDate becomes now and
                // the previous button starts disabled.
                if (eventDataStore.firstApplicationRun().getUnixTimeStamp() == 0)
                {
                    firstDate = DateTime.Now;
                }
                else
                {
                    firstDate = DateTimeUtility.ToSystemDateTime(eventDataStore.firstApplicationRun());
                }

                InitImageStateMap();
                InitHistoryLogs();

                // The today field starts at DateTime.MinValue, so this assignment always passes
                // the setter's date-change check and builds the first view.
                Today = DateTime.Now;
            }
            catch (Exception ex)
            {
                LOG.Info("Swallowed exception: " + ex);
            }
        }

        #region Control Events
        /// <summary>
        /// Moves the window forward by NumberOfDays days; the Today setter clamps it at the current
        /// date and rebuilds everything.
        /// </summary>
        private void nextButton_Click(object sender, EventArgs e)
        {
            MainController.Instance.ViewController.SetCursor(CursorTypes.WAIT);

            // A running pre-cache still refers to the old window; it is asked to stop, and
            // UpdateHistoryLogs waits for it to finish before starting a new run.
            if (backgroundWorker.IsBusy)
            {
                backgroundWorker.CancelAsync();
            }

            Today = Today.AddDays(NumberOfDays);
            // The selection is cleared after the move, because the same row and column would now
            // mean a different day.
            selectedItemCoordinates = new RowColumnPair(-1, -1);

            MainController.Instance.ViewController.SetCursor(CursorTypes.DEFAULT);
        }

        /// <summary>
        /// Mirror of nextButton_Click, moving the window back by NumberOfDays days; the button is
        /// disabled once the window start would fall on or before firstDate.
        /// </summary>
        private void previousButton_Click(object sender, EventArgs e)
        {
            MainController.Instance.ViewController.SetCursor(CursorTypes.WAIT);

            if (backgroundWorker.IsBusy)
            {
                backgroundWorker.CancelAsync();
            }

            Today = Today.AddDays(-NumberOfDays);
            selectedItemCoordinates = new RowColumnPair(-1, -1);

            MainController.Instance.ViewController.SetCursor(CursorTypes.DEFAULT);
        }

        /// <summary>
        /// The restore points log is added last in InitHistoryLogs, so its row is historyLogs.Count
        /// - 1, and e.DayIndex is used directly as the column.
        /// </summary>
        private void restorePointRemoved(object sender, RestorePointsHistoryLog.RestorePointEventArgs e)
        {
            RowColumnPair rcp = new RowColumnPair(historyLogs.Count - 1, e.DayIndex);
            // Finds the old cell by its pixel position, since each cell's location comes only from
            // its row and column.
            for (int i = 0; i < gridItems.Count; i++)
            {
                if (gridItems[i].Location == GetLocation(rcp))
                {
                    Controls.Remove(gridItems[i]);
                    gridItems.RemoveAt(i);
                    break;
                }
            }
            // When the day state was not updated, the cell is added back as Information; otherwise
            // the cell stays removed.
            if (!e.UpdatedDayState)
            {
                AddGridItem(rcp, e.RestorePoint.Time.Date, DayState.Information, historyLogs[historyLogs.Count - 1].GetToolTip(e.RestorePoint.Time.Date));
            }
            // If the changed cell is selected, the click is replayed with forceReselect so that
            // listeners get the new content for that day.
            if (selectedItemCoordinates.Row == rcp.Row && selectedItemCoordinates.Column == rcp.Column)
            {
                OnGridItemClick(selectedItemCoordinates, e.RestorePoint.Time.Date, true); 
            }
        }

        /// <summary>
        /// Same cell replacement as restorePointRemoved, except that an Information cell is always
        /// added back for the day of the new restore point.
        /// </summary>
        private void restorePointAdded(object sender, RestorePointsHistoryLog.RestorePointEventArgs e)
        {
            RowColumnPair rcp = new RowColumnPair(historyLogs.Count - 1, e.DayIndex);
            for (int i = 0; i < gridItems.Count; i++)
            {
                if (gridItems[i].Location == GetLocation(rcp))
                {
                    Controls.Remove(gridItems[i]);
                    gridItems.RemoveAt(i);
                    break;
                }
            }

            AddGridItem(rcp, e.RestorePoint.Time.Date, DayState.Information, historyLogs[historyLogs.Count - 1].GetToolTip(e.RestorePoint.Time.Date));
            
            if (selectedItemCoordinates.Row == rcp.Row && selectedItemCoordinates.Column == rcp.Column)
            {
                OnGridItemClick(selectedItemCoordinates, e.RestorePoint.Time.Date, true);
            }
        }
        #endregion Control Events

        #region Dependancy Properties
        /// <summary>
        /// Setting this drives every refresh. The steps run in order: clamp the date, set the
        /// button states, update the logs, rebuild the cells, update the header text and request a
        /// repaint.
        /// </summary>
        private DateTime Today
        {
            get
            {
                return today;
            }
            set
            {
                // Only a change of calendar date counts, so assigning another time on the same day
                // does nothing.
                if (today.Date != value.Date)
                {
                    // A future date is replaced by now; for example, moving 26 days forward from
                    // 10 days ago lands on today rather than 16 days ahead.
                    today = value.Date <= DateTime.Today ? value : DateTime.Now;
                    nextButton.Enabled = today.Date != DateTime.Today;
                    // Previous stays enabled only while the day NumberOfDays before today is later
                    // than firstDate; with 26 days, today must be at least 27 days after
                    // firstDate.
                    previousButton.Enabled = today.Date.AddDays(-NumberOfDays) > firstDate.Date;
                    // The logs are refreshed for the new window before SetupGrid asks them for day
                    // states and tooltips.
                    UpdateHistoryLogs();
                    SetupGrid();
                    UpdateMonthText();
                    Invalidate();
                }
            }
        }
        #endregion Dependancy Properties

        
        #region Init
        private void UpdateMonthText()
        {
            // Update the month + year text
            monthText = "";
            // The loop starts at the window's first day and steps one month at a time, while still
            // on or before today or in today's month. With today on 10 March the window starts on
            // 13 February: 13 February adds February, 13 March still matches March, and 13 April
            // ends the loop, giving "February <year> / March <year>".
            DateTime first = Today.AddDays(1 - NumberOfDays).Date;
            for (DateTime current = first; current <= Today.Date || current.Month == Today.Month; current = current.AddMonths(1))
            {
                if (current != first)
                {
                    monthText += " / ";
                }
                monthText += current.ToString("MMMM yyyy");
            }
        }

        /// <summary>
        /// List order sets the row order and the label order; the restore points log has to stay
        /// last, because both restore point handlers use historyLogs.Count - 1 as its row.
        /// </summary>
        private void InitHistoryLogs()
        {
            historyLogs.Clear();

            historyLogs.Add(new HardwareTestsHistoryLog(MeldanixLocalization.GetString("Category.hardware.scan"), null, "hardwarescan"));
            historyLogs.Add(new HardwareTestsHistoryLog(MeldanixLocalization.GetString("Category.hardware.tests"), "hardwarescan", null));
            historyLogs.Add(new SystemChangesHistoryLog(MeldanixLocalization.GetString("Category.system.changes")));
            historyLogs.Add(new CriticalEventsHistoryLog(MeldanixLocalization.GetString("Category.critical.events")));
            historyLogs.Add(new PerformanceHistoryLog(MeldanixLocalization.GetString("Category.performance")));
            RestorePointsHistoryLog rpHistoryLog = new RestorePointsHistoryLog(MeldanixLocalization.GetString("Category.restore.points"));
            rpHistoryLog.RestorePointAdded += restorePointAdded;
            rpHistoryLog.RestorePointRemoved += restorePointRemoved;
            historyLogs.Add(rpHistoryLog);
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this runs only once, from the constructor.
        /// Clear maps to a null image, and SetupGrid never creates a cell for Clear.
        /// </summary>
        private void InitImageStateMap()
        {
            dayStateToImageMap.Add(DayState.Clear, null);
            dayStateToImageMap.Add(DayState.Information, ImageManagerLegacy.GetImage(@"historyreport\history_report_blue"));
            dayStateToImageMap.Add(DayState.Critical, ImageManagerLegacy.GetImage(@"historyreport\history_report_red"));
            dayStateToImageMap.Add(DayState.Healthy, ImageManagerLegacy.GetImage(@"historyreport\history_report_green"));
            dayStateToImageMap.Add(DayState.Medium, ImageManagerLegacy.GetImage(@"historyreport\history_report_yellow"));
            dayStateToImageMap.Add(DayState.TestIgnored, ImageManagerLegacy.GetImage(@"historyreport\history_report_gray"));
            dayStateToImageMap.Add(DayState.TestInterrupted, ImageManagerLegacy.GetImage(@"historyreport\history_report_black")); 
            dayStateToImageMap.Add(DayState.ScriptletIgnored, ImageManagerLegacy.GetImage(@"historyreport\history_report_gray"));
        }
        #endregion Init

        #region History Logs
        /// <summary>
        /// Each log gets the window from its first day (Today minus NumberOfDays - 1) through
        /// Today, the same span that SetupGrid and PreCacheData walk.
        /// </summary>
        private void UpdateHistoryLogs()
        {
            DateTime first = Today.AddDays(1 - NumberOfDays).Date;

            foreach (CategoryHistoryLog log in historyLogs)
            {
                log.UpdateLogs(eventDataStore, first, Today);
            }

            // RunWorkerAsync throws while the worker is busy, so a 100 ms timer polls until the
            // cancelled run has ended and then starts a new one. Each call creates its own timer.
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += (tsender, te) =>
            {
                if (backgroundWorker.IsBusy)
                {
                    t.Start();
                    return;
                }
                t.Stop();

                backgroundWorker.RunWorkerAsync();
            };
            t.Start();
        }
        #endregion History Logs

        #region Bars
        /// <summary>
        /// Column 0 is the oldest day and column NumberOfDays - 1 is Today. The row y counts every
        /// log, so the rows stay aligned with the labels even where a log has no cell.
        /// </summary>
        private void SetupGrid()
        {
            // Remove the images in the old grid and clear the list
            foreach (Control c in gridItems)
            {
                Controls.Remove(c);
            }
            gridItems.Clear();

            // Iterate for each day/hitory log item and populate the grid
            for (int day = NumberOfDays - 1; day >= 0; day--)
            {
                // With 26 days, day = 25 gives Today minus 25 in column 0, and day = 0 gives Today
                // in column 25.
                DateTime d = Today.AddDays(-day);
                int y = 0;
                foreach (CategoryHistoryLog log in historyLogs)
                {
                    DayState ds = log.GetDayState(d);

                    if (ds != DayState.Clear)
                    {
                        AddGridItem(new RowColumnPair(y, NumberOfDays - day - 1), d, ds, log.GetToolTip(d));
                    }
                    y++;
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread and walks the same days and logs as SetupGrid, oldest day
        /// first. Cancellation is checked before each log, so a cancel takes effect between two
        /// PreCacheDay calls.
        /// </summary>
        private void PreCacheData(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;

            for (int day = NumberOfDays - 1; day >= 0; day--)
            {
                // Subtracting whole days from Today gives the same dates as Today.AddDays(-day) in
                // SetupGrid.
                DateTime d = Today - new TimeSpan(day, 0, 0, 0);
                foreach (CategoryHistoryLog log in historyLogs)
                {
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    DayState ds = log.GetDayState(d);
                    if (ds != DayState.Clear)
                    {
                        log.PreCacheDay(d, worker);
                    }
                }
            }
        }

        /// <summary>
        /// This method will draw a single box in the grid.
        /// </summary>
        /// <param name="rcp">Row and column in the grid</param>
        /// <param name="day">Day</param>
        /// <param name="dayState">State of the day, selects the image</param>
        /// <param name="toolTipForm">Tooltip shown while hovering the box</param>
        private void AddGridItem(RowColumnPair rcp, DateTime day, DayState dayState, LTTHistoryToolTipForm toolTipForm)
        {
            // The PictureBox is 4 px smaller than a cell and GetLocation adds 2 px, so it sits
            // with a 2 px margin inside its cell. Tag keeps the row and column so that OnResize
            // can place it again.
            Image img = dayStateToImageMap[dayState];

            PictureBox pb = new PictureBox() 
            { 
                Image = img, 
                Height = CellSize - 4, 
                Width = CellSize - 4, 
                Tag = rcp, 
                Location = GetLocation(rcp), 
                SizeMode = PictureBoxSizeMode.StretchImage, 
                Cursor = Cursors.Hand 
            };

            pb.MouseClick += new MouseEventHandler(pb_MouseClick);
            // The tooltip form can be null, and then hovering shows nothing.
            pb.MouseEnter += (a, b) => { toolTipForm?.PrettyShow(pb); };
            pb.MouseLeave += (a, b) => { toolTipForm?.PrettyHide(pb); }; 
            Controls.Add(pb);
            gridItems.Add(pb);
        }

        /// <summary>
        /// Cell clicks land on the PictureBox rather than on this control, so they are mapped back
        /// to the grid here. The 2 px offset in the PictureBox location is smaller than one cell
        /// step, so GetCoordinates returns the cell's own row and column.
        /// </summary>
        private void pb_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                PictureBox pb = sender as PictureBox;
                if (pb != null)
                {
                    RowColumnPair rcp = GetCoordinates(pb.Location.X, pb.Location.Y);
                    if (rcp.Column != -1 && rcp.Row != -1)
                    {
                        // The column is turned back into a date: with 26 days, column 25 is Today
                        // and column 0 is Today minus 25.
                        OnGridItemClick(rcp, Today.AddDays(rcp.Column - NumberOfDays + 1), false);
                    }
                }
            }
            base.OnMouseClick(e);
        }

        /// <summary>
        /// Row is the log index; the + 1 skips the day-number row at the top of the grid. With the
        /// defaults, GridTop 37 and a width of 690, cell (0, 0) is placed at (93, 62).
        /// </summary>
        private Point GetLocation(RowColumnPair rcp)
        {
            return new Point(GridLeft + rcp.Column * (CellSize + CellSpacing) + 2, GridTop + (rcp.Row + 1) * (CellSize + CellSpacing) + 2);
        }

        /// <summary>
        /// A repeated click on the selected cell is ignored unless forceReselect is set. The log is
        /// found by counting rows, so a row with no log raises nothing.
        /// </summary>
        private void OnGridItemClick(RowColumnPair rcp, DateTime day, bool forceReselect)
        {
            if (!forceReselect && rcp.Row == selectedItemCoordinates.Row && rcp.Column == selectedItemCoordinates.Column)
            {
                return;
            }

            selectedItemCoordinates = rcp;
            // Invalidate only schedules a repaint, so the new selection frame is drawn after the
            // handlers have run.
            Invalidate();

            MainController.Instance.ViewController.SetCursor(CursorTypes.WAIT);

            int row = 0;
            foreach (CategoryHistoryLog log in historyLogs)
            {
                if (row++ == rcp.Row)
                {
                    if (el == null) break;
                    el.Invoke(this, new CategoryHistoryLogEventArgs(day, log));
                    break;
                }
            }

            MainController.Instance.ViewController.SetCursor(CursorTypes.DEFAULT);
        }
        #endregion Bars


        #region Drawing the panel
        /// <summary>
        /// The grid starts below the buttons, leaving below them the same gap as above: 7 + 23 + 7
        /// = 37 px with the designer values.
        /// </summary>
        private int GridTop
        {
            get
            {
                return previousButton.Height + previousButton.Top * 2;
            }
        }

        /// <summary>
        /// The grid is right-aligned: NumberOfDays cells plus one spacing take 26 * 23 + 1 = 599
        /// px, and the space left of that (91 px at width 690) holds the category labels.
        /// </summary>
        private int GridLeft
        {
            get
            {
                return Width - (NumberOfDays * (CellSize + CellSpacing) + CellSpacing);
            }
        }

        /// <summary>
        /// GridLeft depends on Width, so the previous button and every cell PictureBox are moved
        /// again. Cells are found by type and placed from their Tag.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            previousButton.Left = GridLeft + 10;
            foreach (Control c in Controls)
            {
                if (c is PictureBox)
                {
                    c.Location = GetLocation((RowColumnPair)c.Tag);
                }
            }
            base.OnResize(e);
        }

        /// <summary>
        /// All drawing is wrapped so that a failure is logged and base.OnPaint still runs.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                int gridleft = GridLeft;
                int gridtop = GridTop;
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                // Draw the header (which contains the months in which days)
                DrawHeader(e.Graphics, gridleft, gridtop);

                // Draw the Grid items and labels
                for (int row = 0; row <= historyLogs.Count; row++)
                {
                    // The rows run from 0 through historyLogs.Count inclusive: row 0 holds the day
                    // numbers, and row n holds log n - 1.
                    DrawRow(e.Graphics, gridtop + row * (CellSize + CellSpacing), row, gridleft);
                }

                // Draw the dates
                for (int day = 0; day < NumberOfDays; day++)
                {
                    DrawColumn(e.Graphics, gridleft + day * (CellSize + CellSpacing), gridtop, Today.AddDays(day - NumberOfDays + 1).Day);
                }

                // Draw the selection rectangle
                DrawSelectionRectangle(e.Graphics, gridleft, gridtop);
            }
            catch (Exception ex)
            {
                LOG.Info("Swallowed exception: " + ex);
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// Draws three frames for the selected cell: one around the cell, one around its day number
        /// in the top row, and one around its label across the whole label area.
        /// </summary>
        private void DrawSelectionRectangle(Graphics g, int left, int top)
        {
            if (selectedItemCoordinates.Row >= 0 && selectedItemCoordinates.Column >= 0)
            {
                Pen p = new Pen(SelectedItemBorderColor, 2);
                if (SystemInformation.HighContrast)
                {
                    p.Color = SystemColors.ActiveCaption;
                }
                Point pnt = GetLocation(selectedItemCoordinates);
                // GetLocation includes the 2 px cell margin, so moving back 3 px puts the frame 1
                // px outside the cell edge.
                pnt.Offset(-3, -3);
                g.DrawRectangle(p, pnt.X, pnt.Y, CellSize + 1, CellSize);
                g.DrawRectangle(p, pnt.X, top, CellSize + 1, CellSize - 1);
                g.DrawRectangle(p, 0, pnt.Y, left - 1, CellSize);
            }
        }

        /// <summary>
        /// height is the grid top, so the header fills the band above the grid, right of the label
        /// column. Its top corners are rounded and its lower edge is a separator line.
        /// </summary>
        private void DrawHeader(Graphics g, int x, int height)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddLine(x, height - CellSpacing, x, CornerRadius + 1);
            gp.AddArc(x, 1, CornerRadius, CornerRadius, 180, 90);
            gp.AddLine(x + CornerRadius, 1, Width - CornerRadius - 1, 1);
            gp.AddArc(Width - CornerRadius - 1, 1, CornerRadius, CornerRadius, 270, 90);
            gp.AddLine(Width - 1, CornerRadius + 1, Width - 1, height - CellSpacing);

            // Fill the background and draw the seperator
            if (SystemInformation.HighContrast)
            {
                g.FillPath(SystemBrushes.Control, gp);
                g.DrawPath(SystemPens.ControlText, gp);
                g.DrawLine(new Pen(SystemColors.ControlText, CellSpacing + 2), x, height - CellSpacing, Width - 1, height - CellSpacing);
            }
            else
            {
                g.FillPath(new SolidBrush(OddBgColor), gp);
                g.DrawLine(new Pen(GridBackgroundColor, CellSpacing + 2), x, height - CellSpacing, Width - 1, height - CellSpacing);
            }

            // Draw the Month title
            SizeF textSize = g.MeasureString(monthText, MonthTextFont.Font);
            Brush monthTextBrush = (SystemInformation.HighContrast) ? SystemBrushes.ControlText : Brushes.Black;
            // The month text is centred horizontally in the header's width, from x to the right
            // edge, and vertically in the band above the grid.
            g.DrawString(monthText, MonthTextFont.Font, monthTextBrush, x + ((Width - x) - textSize.Width) / 2, (height - textSize.Height) / 2);
        }

        /// <summary>
        /// This method draws the rectangle for a whole row in the grid.
        /// </summary>
        /// <param name="g">Graphics object being drawn to</param>
        /// <param name="y">Top of the row</param>
        /// <param name="row">Row index</param>
        /// <param name="textWidth">Width of the area in which the labels are drawn</param>
        private void DrawRow(Graphics g, int y, int row, int textWidth)
        {
            // Builds one row's outline: row 0 gets a rounded top-left corner, and the last row
            // (index historyLogs.Count) gets rounded bottom corners. Rows are filled in
            // alternating colours by index parity.
            global::System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();

            // If was the last row, make the corner rounded
            if (row == historyLogs.Count)
            {
                gp.AddArc(0, y + CellSize - CornerRadius, CornerRadius, CornerRadius, 90, 90);
            }

            // In the first and last rows the straight left edge stops short by CornerRadius, so
            // that it meets the arc.
            gp.AddLine(0, (row == historyLogs.Count ? y + CellSize - CornerRadius : y + CellSize), 0, (row == 0 ? y + CornerRadius : y));

            if (row == 0)
            {
                gp.AddArc(0, y, CornerRadius, CornerRadius, 180, 90);
            }

            gp.AddLine((row == 0 ? CornerRadius : 0), y, Width - 1, y);
            gp.AddLine(Width - 1, y, Width - 1, (row == historyLogs.Count ? y + CellSize - CornerRadius : y + CellSize));

            if (row == historyLogs.Count)
            {
                gp.AddArc(Width - CornerRadius - 1, y + CellSize - CornerRadius, CornerRadius, CornerRadius, 0, 90);
            }

            gp.AddLine((row == historyLogs.Count ? CornerRadius / 2 : 0), y + CellSize, Width - 1 - CornerRadius, y + CellSize);

            if (SystemInformation.HighContrast) g.DrawPath(SystemPens.ControlText, gp);

            g.FillPath(SystemInformation.HighContrast ? SystemBrushes.Control : new SolidBrush(row % 2 == 0 ? EvenBgColor : OddBgColor), gp);

            // Draw the bottom separator
            if (row < historyLogs.Count)
            {
                g.DrawLine(new Pen(SystemInformation.HighContrast ? SystemColors.Control : GridBackgroundColor, CellSpacing + 2), 0, y + CellSize, Width - 1, y + CellSize);
            }

            // Draw the column text (Category)
            if (row > 0 && row <= historyLogs.Count)
            {
                StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
                sf.Trimming = StringTrimming.EllipsisCharacter;
                SizeF textSize = g.MeasureString(historyLogs[row - 1].LocalizedName, LabelFont.Font, textWidth - 5, sf);
                int textTop = (int)(y + (CellSize - textSize.Height) / 2);
                
                // Each label is a transparent Label over the painted text, used only to carry a
                // ToolTip with the full name when the painted text is cut with an ellipsis. Labels
                // are cached by name, so repaints only move and resize them.
                if (tooltips.ContainsKey(historyLogs[row - 1].LocalizedName))
                {
                    Label label = tooltips[historyLogs[row - 1].LocalizedName];
                    label.Location = new Point(5, textTop);
                    label.Size = new Size(textWidth - 5, (int)textSize.Height);
                }
                else
                {
                    Label label = new Label() { Location = new Point(5, textTop), Size = new Size(textWidth - 5, (int)textSize.Height), BackColor = Color.Transparent };
                    ToolTip t = new ToolTip();
                    t.SetToolTip(label, historyLogs[row - 1].LocalizedName);
                    Controls.Add(label);
                    tooltips.Add(historyLogs[row - 1].LocalizedName, label);
                }

                Brush textBrush = (SystemInformation.HighContrast) ? SystemBrushes.ControlText : Brushes.Black;
                g.DrawString(historyLogs[row - 1].LocalizedName, LabelFont.Font, textBrush, new RectangleF(5, textTop, textWidth - 5, textSize.Height), sf);
            }
        }

        /// <summary>
        /// Tooltip labels keyed by the category's localized name, created lazily by DrawRow.
        /// </summary>
        private Dictionary<string, Label> tooltips = new Dictionary<string, Label>();

        /// <summary>
        /// Draws a single day (a number)
        /// </summary>
        /// <param name="g">Graphics object being drawn to</param>
        /// <param name="x">Left position of the day</param>
        /// <param name="y">Top position of the day</param>
        /// <param name="day">Day number</param>
        private void DrawColumn(Graphics g, int x, int y, int day)
        {
            // The default font size is divided by the DPI factor, which keeps the day numbers at a
            // fixed pixel size inside the 22 px cells.
            Font dayFont = new Font(SmartFont.DefaultFont.FontFamily, SmartFont.DefaultFont.Size / UtilDPIFactor.getDPIFactor());
            StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
            SizeF textSize = g.MeasureString(day.ToString(), dayFont, CellSize, format);
            Brush textBrush = (SystemInformation.HighContrast) ? SystemBrushes.ControlText : Brushes.Black;
            g.DrawString(day.ToString(), dayFont, textBrush, new RectangleF(x + (CellSize - textSize.Width) / 2, y + (CellSize - textSize.Height) / 2, textSize.Width, textSize.Height), format);
            // The vertical separator to the left of each column spans the day-number row plus one
            // row per log: (22 + 1) * (logs + 1) - 1 px.
            g.DrawLine(new Pen(SystemInformation.HighContrast ? SystemColors.ControlText : GridBackgroundColor, CellSpacing + 1),
                x - CellSpacing, y, x - CellSpacing, y + (CellSize + CellSpacing) * (historyLogs.Count + 1) - CellSpacing);
        }
        #endregion Drawing the panel

        #region Mouse Events
        /// <summary>
        /// Detects if a selection was made on the grid, and selects it if it was so.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Clicks on the painted background of a cell, where no PictureBox sits, are handled
            // here; they select the cell the same way pb_MouseClick does.
            if (e.Button == MouseButtons.Left)
            {
                RowColumnPair rcp = GetCoordinates(e.X, e.Y);
                if (rcp.Column != -1 && rcp.Row != -1)
                {
                    OnGridItemClick(rcp, Today.AddDays(rcp.Column - NumberOfDays + 1), false);
                }
            }

            base.OnMouseUp(e);
        }

        /// <summary>
        /// Maps a pixel to a log row and a day column. Points left of the grid or above the first
        /// log row return (-1, -1), which both click handlers ignore.
        /// </summary>
        private RowColumnPair GetCoordinates(int x, int y)
        {
            int gridLeft = GridLeft;
            // The day-number row is skipped, so row 0 is the first log. For example, with GridTop
            // 37, GridLeft 91 and a click at (120, 70), the row is (70 - 60) / 23 = 0 and the
            // column is (120 - 91) / 23 = 1.
            int gridTop = GridTop + CellSize + CellSpacing;
            // If the coordinates are not within the grid, return an invalid pair
            if (x < gridLeft || y < gridTop)
            {
                return new RowColumnPair(-1, -1);
            }

            return new RowColumnPair((y - gridTop) / (CellSize + CellSpacing), (x - gridLeft) / (CellSize + CellSpacing));
        }
        #endregion Mouse Events

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout in fixed pixels, with AutoScaleMode None. Both buttons are anchored to
        /// the top right; OnResize then moves the previous button to the left edge of the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.nextButton = new BlackGlowingButton();
            this.previousButton = new BlackGlowingButton();
            this.SuspendLayout();
            // 
            // nextButton
            // 
            this.nextButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.nextButton.ApplyDialogStyle = true;
            this.nextButton.Location = new Point(621, 7);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new Size(55, 23);
            this.nextButton.TabIndex = 1;
            this.nextButton.Text = ">";
            this.nextButton.ToolTipText = "";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new EventHandler(this.nextButton_Click);
            // 
            // previousButton
            // 
            this.previousButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.previousButton.ApplyDialogStyle = true;
            this.previousButton.Location = new Point(200, 7);
            this.previousButton.Name = "previousButton";
            this.previousButton.Size = new Size(55, 23);
            this.previousButton.TabIndex = 0;
            this.previousButton.Text = "<";
            this.previousButton.ToolTipText = "";
            this.previousButton.UseVisualStyleBackColor = true;
            this.previousButton.Click += new EventHandler(this.previousButton_Click);
            // 
            // LttLiteScanReportTimeline
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.nextButton);
            this.Controls.Add(this.previousButton);
            this.Name = "LttLiteScanReportTimeline";
            this.Size = new Size(690, 300);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A simple class used to store a coordinate in the grid.
        /// </summary>
        private class RowColumnPair
        {
            /// <summary>
            /// A reference type, so callers compare Row and Column values, not the objects
            /// themselves.
            /// </summary>
            public int Row;
            public int Column;

            public RowColumnPair(int row, int column)
            {
                Row = row;
                Column = column;
            }
        }
    }

    /// <summary>
    /// Payload of CategoryEntryClicked: the clicked day and the log whose row was clicked.
    /// </summary>
    public class CategoryHistoryLogEventArgs : EventArgs
    {
        public readonly DateTime Day;
        public readonly CategoryHistoryLog Log;

        public CategoryHistoryLogEventArgs(DateTime day, CategoryHistoryLog log)
        {
            Day = day;
            Log = log;
        }
    }
}
