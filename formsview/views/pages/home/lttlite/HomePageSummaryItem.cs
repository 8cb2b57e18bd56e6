/*
 * Builds the four controls that show one summarizable message as a row of the home page summary
 * grid: an icon, a title link, a received date and a dismiss link. The constructor reads the
 * message once to style them, making title and date bold while the message is new. It then listens
 * for the message being viewed so it can drop that bold. A caller places the row with AddToGrid,
 * shifts it with MoveToRow and takes it out with RemoveFromGrid, and all three act on the same
 * four controls.
 */
namespace formsview.views.pages.home.lttlite
{
    using meldanix.controllers;
    using meldanix.helpers.externalinterfaces;
    using meldanix.models.properties;
    using meldanix.models.scriptlet.controller;
    using meldanix.views.custom.controls;
    using meldanix.views.custom.utilities;
    using PelviMex.AddOn;
    using System;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    internal class HomePageSummaryItem
    {
        /// <summary>
        /// The message every control is built from. It is set once in the constructor and read
        /// again by the click, dismiss and name members.
        /// </summary>
        private ISummarizableMessage message_;

        public SmartLinkLabel Title { get; private set; }

        public SmartLabel Date { get; private set; }

        public HomePageSummaryItemIcon Icon { get; private set; }

        public SmartLinkLabel DismissLink { get; private set; }

        public double Priority { get; private set; }

        public ActionItemStatus Status { get; private set; }

        public string Location { get; private set; }

        public HomePageSummaryItem(ISummarizableMessage message)
        {
            this.message_ = message;
            this.Priority = this.message_.Priority;
            this.CreateIcon();
            this.CreateTitle();
            this.CreateDate();
            this.CreateDismissLink();

            // This is subscribed only after Title and Date exist, because the handler restyles
            // both of them. The lambda ignores the event arguments.
            this.message_.NewMessageViewed += (a, b) => this.OnNewMessageViewed();
        }

        public string Name
        {
            get
            {
                // Falls back to an empty string when there is no message.
                if (this.message_ != null)
                {
                    return this.message_.Name;
                }

                return "";
            }
        }

        /// <summary>
        /// Puts the controls in columns 0 to 3 of the given row, with the icon first and the
        /// dismiss link last.
        /// </summary>
        public void AddToGrid(TableLayoutPanel grid, int row)
        {
            grid.Controls.Add(this.Icon, 0, row);
            grid.Controls.Add(this.Title, 1, row);
            grid.Controls.Add(this.Date, 2, row);
            grid.Controls.Add(this.DismissLink, 3, row);
        }

        public void RemoveFromGrid(TableLayoutPanel grid)
        {
            grid.Controls.Remove(this.Icon);
            grid.Controls.Remove(this.Title);
            grid.Controls.Remove(this.Date);
            grid.Controls.Remove(this.DismissLink);
        }

        /// <summary>
        /// Only the row of each control changes, so the columns set by AddToGrid stay as they were.
        /// </summary>
        public void MoveToRow(TableLayoutPanel grid, int row)
        {
            grid.SetRow(this.Icon, row);
            grid.SetRow(this.Title, row);
            grid.SetRow(this.Date, row);
            grid.SetRow(this.DismissLink, row);
        }

        private void CreateDismissLink()
        {
            this.DismissLink = new SmartLinkLabel()
            {
                Text = MeldanixLocalization.GetString("homepage.messages.dismiss"),
                TextAlign = ContentAlignment.MiddleRight,
                Margin = new Padding(5, 3, 3, 0),
                LinkBehavior = LinkBehavior.AlwaysUnderline,
                SmartColor = Color.Blue,
                ActiveLinkColor = Color.Blue,
                AutoSize = true,
                SmartFont = new SmartFont(SmartFontSize.Small)
            };

            this.DismissLink.Click += this.OnDismissClick;
            this.DismissLink.PreviewKeyDown += DismissLink_PreviewKeyDown;
        }

        /// <summary>
        /// Enter on the focused link runs the same handler as a mouse click. That handler never
        /// reads the null sender and arguments.
        /// </summary>
        private void DismissLink_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.OnDismissClick(null, null);
            }
        }

        private void OnDismissClick(object sender, EventArgs e)
        {
            // The flag is keyed by the message's Group value, not by this item or its row.
            DismissFlag.Set(this.message_.Group, true);
        }

        private void CreateDate()
        {
            // Shows the abbreviated month, a two-digit day and a four-digit year, with the month
            // name taken from the current culture. The text is bold only while the message is new.
            this.Date = new SmartLabel()
            {
                Text = this.message_.ReceivedDate.ToString("MMM dd, yyyy"),
                SmartColor = Color.FromArgb(123, 123, 123),
                TextAlign = ContentAlignment.MiddleLeft,
                SmartFont = new SmartFont(SmartFontSize.Smaller, this.message_.IsNew ? SmartFontStyle.Bold : SmartFontStyle.Normal),
                Margin = new Padding(5, 3, 0, 0),
                AutoSize = true,
            };
        }

        private void CreateTitle()
        {
            // The title has a fixed size, is docked to the top of its cell and uses AutoEllipsis.
            // A long title is therefore cut off with an ellipsis instead of widening its column.
            this.Title = new SmartLinkLabel()
            {
                Dock = DockStyle.Top,
                Text = this.StripHtml(this.message_.Title),
                LinkBehavior = LinkBehavior.NeverUnderline,
                SmartColor = Color.Black,
                ActiveLinkColor = Color.Black,
                Margin = new Padding(5, 0, 0, 0),
                SmartFont = new SmartFont(SmartFontSize.Small, this.message_.IsNew ? SmartFontStyle.Bold : SmartFontStyle.Normal),
                AutoSizeVertical = false,
                AutoSize = false,
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleLeft,
            };

            this.Title.Click += this.OnTitleClick;
            this.Title.PreviewKeyDown += new PreviewKeyDownEventHandler(this.Title_PreviewKeyDown);
        }

        /// <summary>
        /// Enter on the focused title acts like a click and runs the message's click action.
        /// </summary>
        private void Title_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.OnTitleClick(null, null);
            }
        }

        private void OnTitleClick(object sender, EventArgs e)
        {
            MainController.Instance.ActionManager.Execute(this.message_.ClickAction);
        }

        /// <summary>
        /// Removes every shortest span from '&lt;' to the next '&gt;'; for example
        /// "&lt;b&gt;Disk&lt;/b&gt; full" becomes "Disk full". Replace removes all copies of a
        /// match at once, so a repeated tag met again later changes nothing.
        /// </summary>
        private string StripHtml(string title)
        {
            Regex pattern = new Regex("\\<.*?\\>");

            foreach (Match match in pattern.Matches(title))
            {
                title = title.Replace(match.Value, "");
            }

            return title;
        }

        private void CreateIcon()
        {
            this.Icon = new HomePageSummaryItemIcon(this.message_);
        }

        /// <summary>
        /// Drops the bold set at creation. The title gets a default SmartFont, and the date keeps
        /// its Smaller size in the normal style.
        /// </summary>
        private void OnNewMessageViewed()
        {
            this.Title.SmartFont = new SmartFont();
            this.Date.SmartFont = new SmartFont(SmartFontSize.Smaller);
        }
    }
}
