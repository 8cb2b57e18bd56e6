/*
 * Builds a help page of three stacked sections, each filled with a header row and a column of
 * clickable links once the solution scriptlets finish loading. The constructor asks the shared
 * scriptlet loader for the Solution category. ReadyToLoad is called back with the list, caches it
 * and rebuilds all three sections. Each link stores a key in its Tag, and one of four click
 * handlers reads that key. Depending on the handler, the key opens a cached scriptlet by name,
 * runs a page or help action, resolves an external-tool action by property name, or is started as
 * a process. An empty or missing Tag makes every handler show a message instead of acting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PelviMex.Actions;
using meldanix.controllers;
using meldanix.controllers.actions.utility;
using meldanix.helpers.externalinterfaces;
using meldanix.models.externaltools;
using meldanix.models.properties;
using meldanix.models.scriptlet.views;
using meldanix.models.scriptlet;
using meldanix.models.scriptlet.loader;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;

namespace formsview.views.pages.answercenter
{
    internal partial class AnswerCenterPage : UserControl
    {
        /// <summary>
        /// Holds the list passed to ReadyToLoad, which OnClickScriptletSolution searches by Name;
        /// it stays null until the first callback arrives.
        /// </summary>
        private System.Collections.Generic.List<ViewableScriptlet> m_cacheScriptletSolutions;//BEWARE: manage this list!!!

        public AnswerCenterPage()
        {
            InitializeComponent();

            //Fontmanager
            Font = new SmartFont(SmartFontSize.Normal, SmartFontFamily.Evritra).Font;

            // The wait cursor stays until ReadyToLoad resets it, so it marks the time the load is
            // pending.
            Cursor = Cursors.WaitCursor;
            // Loading starts with ReadyToLoad as the completion callback; the three sections get
            // no header rows or links until it runs, since the Init methods are only called from
            // there.
            MainController.Instance.ScriptletLoader.LoadCategory(Category.Solution, new OnCompleteDelegate(ReadyToLoad));
        }

        /// <summary>
        /// Completion callback for the loader: caches the received list and then rebuilds the
        /// header and body of every section.
        /// </summary>
        private ScriptletDisplayer ReadyToLoad(System.Collections.Generic.List<ViewableScriptlet> solutions)
        {
            Cursor = Cursors.Default;

            //Get
            if (m_cacheScriptletSolutions != null)
            {
                // The previous list is emptied before the field is pointed at the new one.
                m_cacheScriptletSolutions.Clear();
            }
            m_cacheScriptletSolutions = solutions;

            // Each Init method clears its panel's header and body before adding controls, so a
            // repeat callback rebuilds the sections rather than stacking a second copy of every
            // link.
            InitGettingHelp();
            InitComputingTasks();
            InitTroubleShooting();

            // The value handed back to the loader is always null; no displayer is produced here.
            return null;
        }

        /// <summary>
        /// Builds the header first, then the body; InitComputingTasks and InitGettingHelp follow
        /// the same two steps for their own panels.
        /// </summary>
        private void InitTroubleShooting()
        {
            TroubleShootingHeaderMore();
            TroubleShootingDetails();
        }

        private void InitComputingTasks()
        {
            ComputingTasksHeaderMore();
            ComputingTasksDetails();
        }

        private void InitGettingHelp()
        {
            GettingHelpHeaderMore();
            GettingHelpDetails();
        }

        /// <summary>
        /// Header row: a bold title on the left, then a gray label and a 32 by 32 arrow image on
        /// the right.
        /// </summary>
        private void TroubleShootingHeaderMore()
        {
            //Clean up
            mcpTroubleShooting.Header.Controls.Clear();

            DoubleBufferedTableLayoutPanel table = new DoubleBufferedTableLayoutPanel();
            table.BackColor = Color.Transparent;
            table.Dock = DockStyle.Fill;
            // The first column is the only percent column and the other two are auto-sized, so it
            // takes all spare width: in a 900 pixel wide header the title column stretches and the
            // label and arrow sit against the right edge.
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 1));
            table.ColumnStyles.Add(new ColumnStyle());
            table.ColumnStyles.Add(new ColumnStyle());

            //Add controls
            int rc, cc;
            // rc stays 0 while cc++ moves each control one column right, placing the title, the
            // label and the image at columns 0, 1 and 2 of a single row.
            rc = cc = 0;
            //Label
            SmartLabel sc = new SmartLabel();
            sc.Margin = new Padding(10, 0, 0, 0);
            sc.Text = "Troubleshooting";
            sc.SmartFont = new SmartFont(SmartFontSize.Big, SmartFontStyle.Bold, SmartFontFamily.Evritra);
            sc.AutoSize = true;
            sc.Anchor = AnchorStyles.Left;
            table.Controls.Add(sc, cc++, rc);

			//Label
			sc = new SmartLabel();
            sc.Margin = new Padding(0);
            sc.Text = "Less Detail";
            sc.SmartColor = Color.Gray;
            sc.AutoSize = true;
            sc.Anchor = AnchorStyles.Right;
            // This label is given no Tag, so a click on it reaches the empty-tag branch of
            // OnClickScriptletSolution and shows the message.
            sc.Click += new EventHandler(OnClickScriptletSolution);
            table.Controls.Add(sc, cc++, rc);

            //Picture
            PictureBox pb = new PictureBox();
            pb.Margin = new Padding(0);
            pb.Size = new System.Drawing.Size(32, 32);
            pb.Image = ImageManagerFactory.GetImage32("arrow_up");
            pb.Anchor = AnchorStyles.Right;
            table.Controls.Add(pb, cc++, rc);

			// Setting Dock after the control is added takes over from the Anchor set above, so the
			// image fills its cell.
			pb.Dock = DockStyle.Fill;

            //Finally add our table to the header.
            mcpTroubleShooting.Header.Controls.Add(table);
        }

        /// <summary>
        /// Same three-column header as TroubleShootingHeaderMore with a different title; here the
        /// gray label keeps its default margin.
        /// </summary>
        private void ComputingTasksHeaderMore()
        {
            //Clean up
            mcpComputingTasks.Header.Controls.Clear();

            DoubleBufferedTableLayoutPanel table = new DoubleBufferedTableLayoutPanel();
            table.BackColor = Color.Transparent;
            table.Dock = DockStyle.Fill;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 1));
            table.ColumnStyles.Add(new ColumnStyle());
            table.ColumnStyles.Add(new ColumnStyle());

            //Add controls
            int rc, cc;
            rc = cc = 0;
            //Label
            SmartLabel sc = new SmartLabel();
            sc.Margin = new Padding(10, 0, 0, 0);
            sc.Text = "Computing Tasks";
            sc.SmartFont = new SmartFont(SmartFontSize.Big, SmartFontStyle.Bold, SmartFontFamily.Evritra);
            sc.AutoSize = true;
            sc.Anchor = AnchorStyles.Left;
            table.Controls.Add(sc, cc++, rc);

			//Label
			sc = new SmartLabel();
			sc.Text = "Less Detail";
			sc.SmartColor = Color.Gray;
            sc.AutoSize = true;
            sc.Anchor = AnchorStyles.Right;
            sc.Click += new EventHandler(OnClickScriptletSolution);
            table.Controls.Add(sc, cc++, rc);

            //Picture
            PictureBox pb = new PictureBox();
            pb.Margin = new Padding(0);
            pb.Size = new System.Drawing.Size(32, 32);
            pb.Image = ImageManagerFactory.GetImage32("arrow_up");
            pb.Anchor = AnchorStyles.Right;
            table.Controls.Add(pb, cc++, rc);

            pb.Dock = DockStyle.Fill;

            //Finally add our table to the header.
            mcpComputingTasks.Header.Controls.Add(table);
        }

        /// <summary>
        /// Same three-column header as the other two sections, with its own title and the gray
        /// label on its default margin.
        /// </summary>
        private void GettingHelpHeaderMore()
        {
			//Clean up
			mcpGettingHelp.Header.Controls.Clear();

            DoubleBufferedTableLayoutPanel table = new DoubleBufferedTableLayoutPanel();
            table.BackColor = Color.Transparent;
            table.Dock = DockStyle.Fill;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 1));
            table.ColumnStyles.Add(new ColumnStyle());
            table.ColumnStyles.Add(new ColumnStyle());

            //Add controls
            int rc, cc;
            rc = cc = 0;
            //Label
            SmartLabel sc = new SmartLabel();
            sc.Margin = new Padding(10, 0, 0, 0);
            sc.Text = "Getting Help";
            sc.SmartFont = new SmartFont(SmartFontSize.Big, SmartFontStyle.Bold, SmartFontFamily.Evritra);
            sc.AutoSize = true;
            sc.Anchor = AnchorStyles.Left;
            table.Controls.Add(sc, cc++, rc);
            
            //Label
            sc = new SmartLabel();
            sc.Text = "Less Detail";
            sc.SmartColor = Color.Gray;
            sc.AutoSize = true;
            sc.Anchor = AnchorStyles.Right;
			sc.Click += new EventHandler(OnClickScriptletSolution);
			table.Controls.Add(sc, cc++, rc);

            //Picture
            PictureBox pb = new PictureBox();
            pb.Margin = new Padding(0);
            pb.Size = new System.Drawing.Size(32, 32);
            pb.Image = ImageManagerFactory.GetImage32("arrow_up");
            pb.Anchor = AnchorStyles.Right;
            table.Controls.Add(pb, cc++, rc);

            pb.Dock = DockStyle.Fill;

            //Finally add our table to the header.
            mcpGettingHelp.Header.Controls.Add(table);
        }

        /// <summary>
        /// Link colour shared by every detail link built in the three Details methods.
        /// </summary>
        Color m_myColor = Color.FromArgb( 16 , 109 , 174);
        /// <summary>
        /// Indents each detail link 25 pixels from the left and leaves 2 pixels above and below it.
        /// </summary>
        Padding m_mypad = new Padding(25,2,0,2);
        /// <summary>
        /// Body of the troubleshooting panel: one link per row, every one routed to
        /// OnClickScriptletSolution.
        /// </summary>
        private void TroubleShootingDetails()
        {
            //Clean up
            mcpTroubleShooting.Body.Controls.Clear();

            DoubleBufferedTableLayoutPanel table = new DoubleBufferedTableLayoutPanel();
            table.AutoSize = true;
            // AutoSize lets the table grow with the number of rows added below.
            table.Dock = DockStyle.Fill;
            table.BackColor = Color.Transparent;

            //Add controls
            int rc, cc;
            // cc stays 0 and rc++ moves each link down one row, so the five links fill rows 0 to 4
            // of the single column.
            rc = cc = 0;
            //Link
            SmartLinkLabel li = new SmartLinkLabel();
            li.Margin = m_mypad;
            li.ForeColor = m_myColor;
            li.AutoSize = true;
            li.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            li.Text = "- I'm having problems with my wireless network";
            // The Tag is compared with scriptlet names in OnClickScriptletSolution, so it must
            // equal a loaded solution's Name exactly for the click to open anything.
            li.Tag = "WirelessEntryPoint";
            li.Click += new EventHandler(OnClickScriptletSolution);
            table.Controls.Add(li, cc, rc++);

            //Link
            li = new SmartLinkLabel();
            li.Margin = m_mypad;
            li.ForeColor = m_myColor;
            li.AutoSize = true;
            li.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            li.Text = "- I'm having problems connecting to the Internet **under construction**";
            // An empty Tag sends the click to the message branch of the handler instead of a
            // scriptlet lookup.
            li.Tag = "";
            li.Click += new EventHandler(OnClickScriptletSolution);
            table.Controls.Add(li, cc, rc++);

            //Link
            li = new SmartLinkLabel();
            li.Margin = m_mypad;
            li.ForeColor = m_myColor;
            li.AutoSize = true;
            li.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            li.Text = "- I'm having problems with my battery **under construction**";
            li.Tag = "";
            li.Click += new EventHandler(OnClickScriptletSolution);
	        table.Controls.Add(li, cc, rc++);

            //Link
            li = new SmartLinkLabel();
            li.Margin = m_mypad;
            li.ForeColor = m_myColor;
            li.AutoSize = true;
            li.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            li.Text = "- I'm having problems playing DVD movies **under construction**";
            li.Tag = "";
            li.Click += new EventHandler(OnClickScriptletSolution);
            table.Controls.Add(li, cc, rc++);

            //Link
            li = new SmartLinkLabel();
            li.Margin = m_mypad;
            li.ForeColor = m_myColor;
            li.AutoSize = true;
            li.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            li.Text = "- I'm having audio/sound problems **under construction**";
            li.Tag = "";
            li.Click += new EventHandler(OnClickScriptletSolution);
            table.Controls.Add(li, cc, rc++);

            //Finally add our table to the body.
            mcpTroubleShooting.Body.Controls.Add(table);
        }

        /// <summary>
        /// Body of the computing tasks panel: the first three links open scriptlets by name, the
        /// last one runs a page action through OnClickPage.
        /// </summary>
        private void ComputingTasksDetails()
        {
            //Clean up
            mcpComputingTasks.Body.Controls.Clear();

            DoubleBufferedTableLayoutPanel table = new DoubleBufferedTableLayoutPanel();
            table.AutoSize = true;
            table.Dock = DockStyle.Fill;
            table.BackColor = Color.Transparent;

            //Add controls
            int rc, cc;
            rc = cc = 0;
            //Label
            SmartLinkLabel li = new SmartLinkLabel();
            li.Margin = m_mypad;
            li.ForeColor = m_myColor;
            li.AutoSize = true;
            li.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            li.Text = "- Improve your system performance";
            li.Tag = "ImprovePerformance";
            li.Click += new EventHandler(OnClickScriptletSolution);
            table.Controls.Add(li, cc, rc++);

            //Label
            li = new SmartLinkLabel();
            li.Margin = m_mypad;
            li.ForeColor = m_myColor;
            li.AutoSize = true;
            li.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            li.Text = "- Protect your data";
            li.Tag = "ProtectYourData";
            li.Click += new EventHandler(OnClickScriptletSolution);
            table.Controls.Add(li, cc, rc++);

            //Label
            li = new SmartLinkLabel();
            li.Margin = m_mypad;
            li.ForeColor = m_myColor;
            li.AutoSize = true;
            li.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            li.Text = "- Work with CDs and DVDs";
            li.Tag = "WorkWithCDs";
            li.Click += new EventHandler(OnClickScriptletSolution);
	        table.Controls.Add(li, cc, rc++);

            //Label
            li = new SmartLinkLabel();
            li.Margin = m_mypad;
            li.ForeColor = m_myColor;
            li.AutoSize = true;
            li.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            li.Text = "- Manage your hard drive space";
            li.Tag = "DiskUtility";
            // This link uses OnClickPage instead of the scriptlet handler; there the "DiskUtility"
            // key selects the disk utility page action.
            li.Click += new System.EventHandler(OnClickPage);
            table.Controls.Add(li, cc, rc++);

            //Finally add our table to the body.
            mcpComputingTasks.Body.Controls.Add(table);
        }

        /// <summary>
        /// Handles links whose Tag names a page or window action, dispatching on the exact key
        /// string.
        /// </summary>
        private void OnClickPage(object sender, EventArgs e)
        {
            string tag = "";
            // The sender is read as a Control; its Tag, if set, is turned into the key string,
            // otherwise the key stays empty.
            if (sender != null && (sender as Control).Tag != null)
            {
                tag = (sender as Control).Tag.ToString();
            }

            if (String.IsNullOrEmpty(tag))
            {
                MeldanixMessageBox.Show("I'm sorry this link is under construction");
                return;
            }
            else
            {
                // The wait cursor is shown only around the synchronous Execute call and set back
                // after the switch.
                Cursor = Cursors.WaitCursor;
                switch (tag)
                {
                    case "DiskUtility":
                        MainController.Instance.ActionManager.Execute(new formsview.controllers.actions.pagenav.ShowDiskUtilityAppPage());
						break;
                    case "MELDANIXHelp":
                        MainController.Instance.ActionManager.Execute(new ShowHelpWindow()); 
						break;
                    // Any non-empty key without a case, for example a new Tag added to a link but
                    // not here, gets a message rather than an action.
                    default:
						MeldanixMessageBox.Show("Sorry, this link is under constructions");
						break;
                }
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Handles links whose Tag maps to an external tool action.
        /// </summary>
        private void OnClickExternalTools(object sender, EventArgs e)
        {
            string tag = "";
            if (sender != null && (sender as Control).Tag != null)
            {
                tag = (sender as Control).Tag.ToString();
            }

            if (String.IsNullOrEmpty(tag))
            {
                MeldanixMessageBox.Show("I'm sorry this link is under construction");
                return;
            }

            // "HELP_PANE" is handled by name here and never goes through the property lookup
            // below.
            if (tag == "HELP_PANE")
            {
                MainController.Instance.ActionManager.Execute(new ShowWindowsOSHelp(""));
            }
            else
            {
                // Any other key is taken as the name of a static property on ExternalToolsUtility;
                // its value is read with a null target and cast to IAction. A key "Foo" needs a
                // static property Foo whose value implements IAction.
                System.Reflection.PropertyInfo pi = typeof(ExternalToolsUtility).GetProperty(tag);
                MainController.Instance.ActionManager.Execute((IAction)pi.GetValue(null, null));
            }
        }

		/// <summary>
		/// Opens a cached solution scriptlet whose Name equals the clicked control's Tag.
		/// </summary>
		private void OnClickScriptletSolution(object sender, EventArgs e)
		{
            string tag = "";
			if (sender != null && (sender as Control).Tag != null)
            {
                tag = (sender as Control).Tag.ToString();  
			}

			if (String.IsNullOrEmpty(tag))
            {
                MeldanixMessageBox.Show("I'm sorry this link is under construction");
                return;
            }

            // The loop has no break, so each scriptlet whose Name equals the key is rendered and
            // shown in turn; with no match nothing happens and no message appears.
            foreach (var item in m_cacheScriptletSolutions)
            {
                if (item.Name== tag)
                {
					// A new HtmlView is created per match, filled with the scriptlet, and handed
					// to the navigation action that shows it.
					HtmlView viewer = new HtmlView(DisplayStyle.Solution, "Solutions", "MainTemplate");
					viewer.DisplayScriptlet(item);
                    MainController.Instance.ActionManager.Execute(new formsview.controllers.actions.pagenav.ShowViewableScriptletSolutionPage(viewer));
                }
            }
        }

        /// <summary>
        /// Body of the getting help panel: four links spread over three different click handlers.
        /// </summary>
        private void GettingHelpDetails()
        {
            //Clean up
            mcpGettingHelp.Body.Controls.Clear();

            DoubleBufferedTableLayoutPanel table = new DoubleBufferedTableLayoutPanel();
            table.AutoSize = true;
            table.Dock = DockStyle.Fill;
            table.BackColor = Color.Transparent;

            //Add controls
            int rc, cc;
            rc = cc = 0;

            //Define
            SmartLinkLabel li = new SmartLinkLabel();
            li.Margin = m_mypad;
            li.AutoSize = true;
            li.ForeColor = m_myColor;
            li.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            li.Text = "- Microsoft Help";
            li.Tag = "HELP_PANE";
            // HELP_PANE goes to OnClickExternalTools, which handles it by name rather than by
            // property lookup.
            li.Click += new EventHandler(OnClickExternalTools);
            table.Controls.Add(li, cc, rc++);

            //Define
            li = new SmartLinkLabel();
            li.Margin = m_mypad;
            li.AutoSize = true;
            li.ForeColor=m_myColor;
            li.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            li.Text = "- Evritra Support and Downloads Website";
            li.Tag = "http://www.evritra.com/support";
            // The Tag holds the target string that OnClickLaunchURL passes straight to
            // Process.Start.
            li.Click += new EventHandler(OnClickLaunchURL);
            table.Controls.Add(li, cc, rc++);

            //Define
            li = new SmartLinkLabel();
            li.Margin = m_mypad;
            li.AutoSize = true;
            li.ForeColor = m_myColor;
            li.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            li.Text = "- Evritra User forums";
            li.Tag = "http://forums.evritra.com/";
            li.Click += new EventHandler(OnClickLaunchURL);
            table.Controls.Add(li, cc, rc++);

            //Define
            li = new SmartLinkLabel();
            li.Margin = m_mypad;
            li.AutoSize = true;
            li.ForeColor = m_myColor;
            li.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            li.Text = "- Using the Evritra System Toolbox";
            // This must match the "MELDANIXHelp" case in OnClickPage.
            li.Tag = "MELDANIXHelp";
            li.Click += new EventHandler(OnClickPage);
            table.Controls.Add(li, cc, rc++);

            //Finally add our table to the body.
            mcpGettingHelp.Body.Controls.Add(table);
        }

        /// <summary>
        /// Starts whatever the clicked control's Tag holds; only links wired in GettingHelpDetails
        /// reach this handler.
        /// </summary>
        private void OnClickLaunchURL(object sender, System.EventArgs e)
        {
            string tag = "";
            if (sender != null && (sender as Control).Tag != null)
            {
                tag = (sender as Control).Tag.ToString();
            }

            if (String.IsNullOrEmpty(tag))
            {
                MeldanixMessageBox.Show("I'm sorry this link is under construction");
            }
            else
            {
                // The string form of Process.Start is used, so the tag is handed over unchanged as
                // the file name to start.
                System.Diagnostics.Process.Start(tag);
            }
        }

    }
}
