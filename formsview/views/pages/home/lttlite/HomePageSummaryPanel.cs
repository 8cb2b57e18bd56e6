/*
 * Draws a rounded, gradient-filled panel with a grid of message rows from two sources: IMS
 * messages from MessageCollection, and scriptlet action items from four categories once
 * enumeration has finished. The rows live in a list sorted by descending priority, where item i
 * sits in grid row i+1 under a header row. AddItem and RemoveItem keep that list, the grid rows
 * and the row styles aligned. OnIMSMessagesChanged reconciles IMS rows by name but leaves
 * scriptlet rows alone, because UpdateScriptlets tracks those in a name map. A placeholder label
 * shows while no rows exist, and two bottom links open country settings and reset dismissed flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using meldanix.controllers;
using meldanix.controllers.telrivo;
using formsview.controllers.actions.pagenav;
using meldanix.helpers.externalinterfaces;
using meldanix.models.alerts;
using meldanix.models.messages;
using meldanix.models.properties;
using meldanix.models.scriptlet;
using meldanix.models.scriptlet.controller;
using meldanix.models.scriptlet.loader;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using formsview.views.pages.advancedtools;

namespace formsview.views.pages.home.lttlite
{
    /// <summary>
    /// The Home Page "Summary" panel, which displays messages of various kinds to the user.
    /// </summary>
    internal class HomePageSummaryPanel : UserControl
    {
        private IContainer components;
        private DoubleBufferedTableLayoutPanel grid;
        private SmartLabel messageLabel;
        private SmartLabel dateLabel;
        private SmartLinkLabel countryLabel;
        private SmartLinkLabel showDismissedLink;
        private SmartLabel noMessagesLabel;
        /// <summary>
        /// Where the bottom right anchors keep the link to show dismissed messages, from the
        /// panel's bottom right corner. Mono lays out no hidden anchored control, so the link
        /// takes this place again when it is shown.
        /// </summary>
        private Size showDismissedLinkOffset;

        /// <summary>
        /// Same order as the grid rows: items[i] is shown in grid row i+1, since row 0 holds the
        /// header labels.
        /// </summary>
        private readonly List<HomePageSummaryItem> items = new List<HomePageSummaryItem>();
        /// <summary>
        /// Maps a scriptlet name to its row. Every entry is also in items, and OnIMSMessagesChanged
        /// uses this map to spare scriptlet rows from removal.
        /// </summary>
        private readonly Dictionary<string, HomePageSummaryItem> scriptletItems = new Dictionary<string, HomePageSummaryItem>();

        /// <summary>
        /// General purpose constructor.
        /// </summary>
        public HomePageSummaryPanel()
        {
            InitializeComponent();
            // Taken before any resize, so it keeps the designer offset: (543-286, 368-345) = (257,
            // 23).
            showDismissedLinkOffset = ClientSize - (Size)showDismissedLink.Location;
            SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.Transparent;

            AddLocalizations();
            countryLabel.Click += OnCountryLabelClick;
            countryLabel.PreviewKeyDown += countryLabel_PreviewKeyDown;

            if (TelrivoSettings.Get.GlobalDisplayContent)
            {
                TelrivoSettings.Get.RegisterCountryChangedObserver(OnUpdateMessageSource);
                // Sets the starting visibility now, since the observer registered next only fires
                // on later changes.
                OnAllowTelrivo();
                InternetAccess.RegisterIsAllowedObserver(OnAllowTelrivo);
            }
            else
            {
                countryLabel.Visible = false;
            }

            SetShowDismissedVisibility();
            MainController.Instance.EnumerationManager.OnEnumerationFinished += EnumerationManager_OnEnumerationFinished;

            // Right padding the width of a vertical scroll bar keeps rows clear of the bar when
            // AutoScroll shows it.
            grid.Padding = new Padding(0, 0, SystemInformation.VerticalScrollBarWidth, 0);
            grid.Scroll += (a, b) => { InvalidateGrid(); };
            grid.MouseWheel += (a, b) => { InvalidateGrid(); };
            showDismissedLink.Click += OnDismissedLinkClick;
            showDismissedLink.PreviewKeyDown += showDismissedLink_PreviewKeyDown;

            noMessagesLabel.SmartFont = new SmartFont(SmartFontSize.SMALL);
            // Fills the grid at startup; the method hands itself to GetAllIMSMessages as the
            // change callback.
            OnIMSMessagesChanged();
        }

        /// <summary>
        /// Handle Enter key presses for the countryLabel.
        /// </summary>
        private void countryLabel_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Null sender and args are fine here, because the click handler reads neither.
                OnCountryLabelClick(null, null);
            }
        }

        /// <summary>
        /// Handle Enter key presses for the showDismissedLink.
        /// </summary>
        private void showDismissedLink_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                OnDismissedLinkClick(null, null);
            }
        }
        /// <summary>
        /// Opens the application settings page with the Telrivo pane selected.
        /// </summary>
        private void OnCountryLabelClick(object sender, EventArgs e)
        {
            MainController.Instance.ActionManager.Execute(new ShowApplicationSettingsPage(typeof(TelrivoSettingsPane)));
        }

        private void InvalidateGrid()
        {
            grid.Invalidate();
        }

        /// <summary>
        /// Registers a per-category change handler for each of the four action-item categories,
        /// then refreshes the system health image and repaints every row icon.
        /// </summary>
        private void EnumerationManager_OnEnumerationFinished(object source, EnumerationFinishedEventArgs args)
        {
            AlertsCache.Instance.mgrScriptCategoryResults.RegisterScriptletChangeForCategory(Category.HealthActionItem,
                delegate { UpdateScriptlets(Category.HealthActionItem); });
            AlertsCache.Instance.mgrScriptCategoryResults.RegisterScriptletChangeForCategory(Category.SecurityActionItem,
                delegate { UpdateScriptlets(Category.SecurityActionItem); });
            AlertsCache.Instance.mgrScriptCategoryResults.RegisterScriptletChangeForCategory(Category.NewsAndInformation,
                delegate { UpdateScriptlets(Category.NewsAndInformation); });
            AlertsCache.Instance.mgrScriptCategoryResults.RegisterScriptletChangeForCategory(Category.Diagnostics,
                delegate { UpdateScriptlets(Category.Diagnostics); });

            // Invoke runs the icon refresh on this control's thread and blocks until it is done.
            Invoke(new meldanix.controllers.Action(() =>
            {
                HomePageSummaryItemIcon.SetSystemHealthImage();
                foreach (HomePageSummaryItem item in items)
                {
                    item.Icon.Invalidate();
                }
            }));
        }

        /// <summary>
        /// Adds rows for scriptlets in an attention status that are not yet shown and not
        /// dismissed. Scriptlets in any other status lose their existing row and stored received
        /// date.
        /// </summary>
        private void UpdateScriptlets(Category category)
        {
            foreach (ViewableScriptlet scriptlet in ScriptletLoader.Instance.GetLoadedCategory(category))
            {
                if (scriptlet.Scriptlet.Status == PelviMex.AddOn.ActionItemStatus.Unrecognized ||
                    scriptlet.Scriptlet.Status == PelviMex.AddOn.ActionItemStatus.Recommended ||
                    scriptlet.Scriptlet.Status == PelviMex.AddOn.ActionItemStatus.Critical)
                {
                    // Guards against a duplicate row and a duplicate-key exception on
                    // scriptletItems.Add when the same category is updated again.
                    if (!scriptletItems.ContainsKey(scriptlet.Name))
                    {
                        ScriptletMessage message = new ScriptletMessage();
                        message.InitializeFromScriptlet(scriptlet.Scriptlet);

                        string group = message.Group;
                        ExecuteOperationDelegate updateHandler = delegate { UpdateScriptlets(category); };

                        // The handler passed in reruns this category's update, keyed by the
                        // message group rather than the scriptlet name.
                        if (!DismissFlag.Get(group, updateHandler))
                        {
                            HomePageSummaryItem item = AddItem(message);
                            scriptletItems.Add(scriptlet.Name, item);
                        }
                    }
                }
                else if (scriptletItems.ContainsKey(scriptlet.Name))
                {
                    RemoveItem(scriptletItems[scriptlet.Name]);
                    Storage.RemoveMessageReceivedDate(scriptlet.Name);
                }
            }
        }

        /// <summary>
        /// Reconciles IMS rows in two passes under a lock on items: first remove rows whose name
        /// matches no current message, then add messages whose name matches no row. The name found
        /// is inverted: it stays true when no match exists.
        /// </summary>
        private void OnIMSMessagesChanged()
        {
            List<ISummarizableMessage> imsMessages = MessageCollection.Instance.GetAllIMSMessages(OnIMSMessagesChanged);

            MainController.Instance.Invoke(new ExecuteOperationDelegate(() =>
            {
                // Rows are gathered first and removed afterwards, because RemoveItem changes items
                // and would break the foreach over it.
                List<HomePageSummaryItem> obsolete = new List<HomePageSummaryItem>();

                lock (items)
                {
                    foreach (HomePageSummaryItem item in items)
                    {
                        bool found = true;
                        foreach (ISummarizableMessage message in imsMessages)
                        {
                            if (item.Name == message.Name)
                            {
                                found = false;
                                break;
                            }
                        }

                        // don't get rid of scriptlets here...
                        if (found && !scriptletItems.ContainsKey(item.Name))
                        {
                            obsolete.Add(item);
                        }
                    }
                    foreach (HomePageSummaryItem item in obsolete)
                    {
                        RemoveItem(item);
                    }

                    // This pass runs after the removals, so it compares against the pruned list,
                    // and a message already shown by name is never added twice.
                    foreach (ISummarizableMessage message in imsMessages)
                    {
                        bool found = true;
                        foreach (HomePageSummaryItem item in items)
                        {
                            if (item.Name == message.Name)
                            {
                                found = false;
                                break;
                            }
                        }

                        if (found)
                        {
                            AddItem(message);
                        }
                    }
                }
            }));
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // Shrinking by one pixel keeps the white outline inside the control: a 543x368 panel
            // gives the rectangle (1, 1, 541, 366).
            Rectangle rect = new Rectangle(new Point(0, 0), Size);
            rect.Inflate(-1, -1);

            GraphicsPath path = GraphicsUtility.RoundACorner(rect, 5, GraphicsUtility.CurveType.ALL);
            // At 90 degrees the gradient runs top to bottom, from light gray to a darker gray.
            LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(242, 242, 242), Color.FromArgb(179, 179, 179), 90f);

            e.Graphics.FillPath(brush, path);
            e.Graphics.DrawPath(Pens.White, path);
        }

        private void AddLocalizations()
        {
            showDismissedLink.Text = MeldanixLocalization.GetString("homepage.messages.show.dismissed");

            messageLabel.Text = MeldanixLocalization.GetString("homepage.messages.message");
            dateLabel.Text = MeldanixLocalization.GetString("homepage.messages.date");
            noMessagesLabel.Text = MeldanixLocalization.GetString("homepage.messages.no.important");
            OnUpdateMessageSource();
        }

        private void OnUpdateMessageSource()
        {
            // The localized template holds a {country} placeholder, which is filled with the
            // current localized country name.
            countryLabel.Text = MeldanixLocalization.GetString("homepage.messages.country").
                            Replace("{country}", TelrivoSettings.Get.LocalizedCountryString);
        }

        /// <summary>
        /// Inserts before the first row of lower priority, or before the first row of equal
        /// priority when the message is new. With priorities [3, 2, 2, 1] and a new priority-2
        /// message that is not new, the loop stops at index 3 (grid row 4). If it is new, the loop
        /// stops at index 1 (grid row 2). Returns the created row.
        /// </summary>
        private HomePageSummaryItem AddItem(ISummarizableMessage message)
        {
            // Every item row gets the same 30-pixel style, so adding and removing styles by index
            // never mismatches heights.
            grid.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            HomePageSummaryItem item = new HomePageSummaryItem(message);

            int i = 0;
            for (; i < items.Count; i++)
            {
                if ((items[i].Priority < item.Priority) ||
                    ((items[i].Priority == item.Priority) && message.IsNew))
                {
                    break;
                }
            }

            item.AddToGrid(grid, i + 1);
            items.Insert(i, item);

            // Rows after the insertion point shift down one grid row to keep items[n] in row n+1.
            for (int n = i + 1; n < items.Count; n++)
            {
                items[n].MoveToRow(grid, n + 1);
            }

            noMessagesLabel.Visible = false;

            return item;
        }

        private void OnDismissedLinkClick(object sender, EventArgs e)
        {
            // This method itself neither re-adds rows nor hides the link.
            DismissFlag.ResetAllDismissedFlags();
        }

        /// <summary>
        /// Removes the row from the map, the list and the grid, shifts later rows up, and shows the
        /// placeholder once no rows remain. An item not in the list only affects the map and the
        /// placeholder.
        /// </summary>
        private void RemoveItem(HomePageSummaryItem item)
        {
            if (scriptletItems.ContainsKey(item.Name))
            {
                scriptletItems.Remove(item.Name);
            }

            int row = items.IndexOf(item);
            if (row >= 0)
            {
                items.RemoveAt(row);
                item.RemoveFromGrid(grid);

                for (int n = row; n < items.Count; n++)
                {
                    items[n].MoveToRow(grid, n + 1);
                }

                // The style at index row+1 belongs to this row's grid line, and index 0 stays the
                // header's auto-size style.
                grid.RowStyles.RemoveAt(row + 1);
            }

            if (items.Count == 0)
            {
                noMessagesLabel.Visible = true;
            }
        }

        /// <summary>
        /// Marshals itself onto the UI thread when needed, and passes itself to AreAnyDismissed as
        /// the change callback.
        /// </summary>
        private void SetShowDismissedVisibility()
        {
            if (InvokeRequired)
            {
                BeginInvoke((ExecuteOperationDelegate) SetShowDismissedVisibility);
                return;
            }
            bool ShouldShow = DismissFlag.AreAnyDismissed(SetShowDismissedVisibility);
            // Re-anchors from the saved offset before showing the link. After growing to 600x400
            // the link lands at (343, 377).
            showDismissedLink.Location = (Point)(ClientSize - showDismissedLinkOffset);
            showDismissedLink.Visible = ShouldShow;
        }

        private void OnAllowTelrivo()
        {
            // The country link is shown only while internet access is allowed.
            countryLabel.Visible = InternetAccess.IsAllowed;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Row 0 holds the header labels in columns 1 and 2, with its own auto-size style at
        /// RowStyles index 0, which AddItem and RemoveItem offset by one. Column 0 is a fixed 22
        /// pixels, and columns 1 and 2 split the remaining width about 72 to 28.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            noMessagesLabel = new SmartLabel();
            showDismissedLink = new SmartLinkLabel();
            countryLabel = new SmartLinkLabel();
            grid = new DoubleBufferedTableLayoutPanel(components);
            messageLabel = new SmartLabel();
            dateLabel = new SmartLabel();
            grid.SuspendLayout();
            SuspendLayout();
            // 
            // noMessagesLabel
            // 
            noMessagesLabel.Anchor = AnchorStyles.None;
            noMessagesLabel.ApplyDialogStyle = true;
            noMessagesLabel.BackColor = Color.Transparent;
            noMessagesLabel.SmartColor = Color.FromArgb(167, 167, 167);
            noMessagesLabel.Location = new Point(24, 162);
            noMessagesLabel.Name = "noMessagesLabel";
            noMessagesLabel.Size = new Size(495, 76);
            noMessagesLabel.TabIndex = 4;
            noMessagesLabel.Text = "noMessagesLabel";
            noMessagesLabel.TextAlign = ContentAlignment.MiddleCenter;
            noMessagesLabel.UseMnemonic = false;
            // 
            // showDismissedLink
            // 
            showDismissedLink.Action = null;
            showDismissedLink.ActiveLinkColor = Color.Blue;
            showDismissedLink.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            showDismissedLink.ApplyDialogStyle = true;
            showDismissedLink.LinkBehavior = LinkBehavior.AlwaysUnderline;
            showDismissedLink.SmartColor = Color.Blue;
            showDismissedLink.Location = new Point(286, 345);
            showDismissedLink.Name = "showDismissedLink";
            showDismissedLink.Size = new Size(250, 21);
            showDismissedLink.TabIndex = 3;
            showDismissedLink.TabStop = true;
            showDismissedLink.Text = "showDismissedLink";
            showDismissedLink.TextAlign = ContentAlignment.TopRight;
            // 
            // countryLabel
            // 
            countryLabel.Action = null;
            countryLabel.ActiveLinkColor = Color.Blue;
            countryLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            countryLabel.ApplyDialogStyle = true;
            countryLabel.AutoSize = true;
            countryLabel.LinkBehavior = LinkBehavior.AlwaysUnderline;
            countryLabel.SmartColor = Color.Blue;
            countryLabel.Location = new Point(7, 345);
            countryLabel.Name = "countryLabel";
            countryLabel.Size = new Size(68, 13);
            countryLabel.TabIndex = 2;
            countryLabel.TabStop = true;
            countryLabel.Text = "countryLabel";
            // 
            // grid
            // 
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grid.AutoScroll = true;
            grid.ColumnCount = 4;
            grid.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 22f));
            grid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 72.22222f));
            grid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 27.77778f));
            grid.ColumnStyles.Add(new ColumnStyle());
            grid.Controls.Add(messageLabel, 1, 0);
            grid.Controls.Add(dateLabel, 2, 0);
            grid.Location = new Point(9, 5);
            grid.Name = "grid";
            grid.RowCount = 1;
            grid.RowStyles.Add(new RowStyle());
            grid.Size = new Size(531, 337);
            grid.TabIndex = 0;
            // 
            // messageLabel
            // 
            messageLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            messageLabel.ApplyDialogStyle = true;
            messageLabel.Location = new Point(27, 13);
            messageLabel.Margin = new Padding(5, 13, 5, 10);
            messageLabel.Name = "messageLabel";
            messageLabel.Size = new Size(357, 21);
            messageLabel.TabIndex = 0;
            messageLabel.Text = "Message";
            messageLabel.UseMnemonic = false;
            // 
            // dateLabel
            // 
            dateLabel.ApplyDialogStyle = true;
            dateLabel.AutoSize = true;
            dateLabel.Location = new Point(394, 13);
            dateLabel.Margin = new Padding(5, 13, 5, 10);
            dateLabel.Name = "dateLabel";
            dateLabel.Size = new Size(30, 13);
            dateLabel.TabIndex = 1;
            dateLabel.Text = "Date";
            dateLabel.UseMnemonic = false;
            // 
            // HomePageSummaryPanel
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(noMessagesLabel);
            Controls.Add(showDismissedLink);
            Controls.Add(countryLabel);
            Controls.Add(grid);
            Name = "HomePageSummaryPanel";
            Size = new Size(543, 368);
            grid.ResumeLayout(false);
            grid.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
