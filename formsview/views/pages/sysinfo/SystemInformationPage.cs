/*
 * Builds a page that shows system information in a browser control, and optionally a detailed tree
 * beside it in tabs. The page lets the user save that content as HTML, print it, expand or
 * collapse its sections, and launch a configured feedback command. The constructor reads the
 * page-style settings to decide which buttons, radio panel and feedback link appear, then creates
 * the browser control and runs a page iterator over its handler to fill it. GetPageIterator
 * chooses the content set from the style and the basic/advanced radio state, and it runs again
 * whenever that state changes. Save and print both start from the browser's HTML; saving goes
 * through saveContent, which picks the file name from the current view and the autosave setting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Text;
using System.Windows.Forms;

using PelviMex;
using PelviMex.Actions;

using formsview.views.pages.sysinfo.treeview;
using formsview.views.pages.sysinfo.webbrowsercontent;
using meldanix.controllers;
using meldanix.helpers.externalinterfaces;
using meldanix.helpers.Utilities;
using meldanix.interfaces;
using meldanix.models.properties;
using meldanix.models.sysinfo.page;
using meldanix.models.version;
using meldanix.views.custom.controls;
using meldanix.views.custom.formatters;
using meldanix.views.custom.utilities;

namespace formsview.views.pages.sysinfo
{
    internal partial class SystemInformationPage : AccessibleUserControl, ICachedPage
    {      
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(SystemInformationPage));

        /// <summary>
        /// Browser control that holds the rendered system information; save, print, expand/collapse
        /// and every re-iteration read from or write to it. It stays null until late in the
        /// constructor, and the radio handler checks for that.
        /// </summary>
        private WebBrowserSysinfoControl wsc;

        /// <summary>
        ///  Initializes an instance of the SystemInformationPage class
        /// </summary>
        /// <returns></returns>
        static public IPageFactory getPageFactory()
        {
            // Each call returns a new factory object; the page is not created here.
            return new SystemInformationPageFactory();
        }

        /// <summary>
        /// The order matters. The radio buttons are set before wsc exists, so setting Checked does
        /// not yet trigger a re-iteration. The first fill happens further down, after wsc is
        /// created.
        /// </summary>
        public SystemInformationPage()
        {      
            this.InitializeComponent();
            titleLabel.SmartFont = new SmartFont(SmartFontSize._12, SmartFontStyle.Bold);
            // The ZaldemexDialog style makes the save and print buttons 10 pixels taller than
            // their designer height; for example, the save button goes from 23 to 33.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.ZaldemexDialog)
	        {
	            this.saveButton.Height = this.saveButton.Height + 10;
                this.printButton.Height = this.printButton.Height + 10;              
	        }
            // Only these three styles show the basic/advanced choice, and they start in basic
            // view. Every other style hides the panel and checks advanced, which GetPageIterator
            // and saveContent then read as the current view.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.HPVectraDialog || AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.HPOmniDialog || AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.HPEnvy)
            {                
                radioViewButtonsPanel.Visible = true;
                basicViewRadioButton.Checked = true;
            }
            else
            {
                radioViewButtonsPanel.Visible = false;
                advancedViewRadioButton.Checked = true;
            }
            this.titleLabel.Text = MeldanixLocalization.GetString("SystemInformation.systemInformationTitle");
            // The BlackElite style hides the icon and legend and uses a larger title. It also
            // swaps the back, save, print and expand buttons for BlackGlowingButton instances
            // placed in the same table cells. The designer wired its Click handlers to the old
            // instances, so each replacement needs its handler attached again here.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.BlackElite)
            {
                this.sysInfoPicture.Visible = false;
                this.titleLegendLabel.Visible = false;
                titleLabel.SmartFont = new SmartFont(SmartFontSize._18);
                titleLabel.Margin = new System.Windows.Forms.Padding(0,4,0,0);
                titleLabel.Text = MeldanixLocalization.GetString("SystemInformation.AdvancedSystemDetails.title");
                base.SmartColor = System.Drawing.Color.FromArgb(System.Convert.ToInt32("FFDDDDDD", 16));           
                this.tableLayoutPanel2.Controls.Remove(this.backButton);
                backButton = new BlackGlowingButton();
                backButton.AutoSize = true;
                backButton.TabIndex = 0;
                this.tableLayoutPanel2.Controls.Add(backButton, 0, 0);
                backButton.Visible = true;
                backButton.Text = MeldanixLocalization.GetString("back");
                backButton.Click += new EventHandler(backButton_Click);
                this.tableLayoutPanel2.Controls.Remove(this.saveButton);
                saveButton = new BlackGlowingButton();
                saveButton.AutoSize = true;
                saveButton.TabIndex = 3;
                this.tableLayoutPanel2.Controls.Add(saveButton, 7, 0);               
                saveButton.Click += new EventHandler(saveButton_Click);
                this.tableLayoutPanel2.Controls.Remove(this.printButton);
                printButton = new BlackGlowingButton();
                printButton.AutoSize = true;
                printButton.TabIndex = 2;
                this.tableLayoutPanel2.Controls.Add(printButton, 6, 0);
                printButton.Click += new EventHandler(printButton_Click);
                this.tableLayoutPanel2.Controls.Remove(this.expandButton);
                expandButton = new BlackGlowingButton();
                expandButton.TabIndex = 1;
                this.tableLayoutPanel2.Controls.Add(expandButton, 5, 0);
                expandButton.AutoSize = true;
                expandButton.Visible = true;
                expandButton.Text = MeldanixLocalization.GetString("SystemInformation.expandAllDetails");
                expandButton.Click += new EventHandler(expandButton_Click);
                // This Tag starts the expand/collapse toggle at false, meaning collapsed. In other
                // styles the Tag stays unset, so expandButton_Click does nothing.
                expandButton.Tag = false;
            }

            this.sysInfoPicture.Image = ImageManagerBase<Image, ImageManagerFactory>.GetImage48("system_information_2");
            this.titleLegendLabel.Text = MeldanixLocalization.GetString("systemInformationDescription");
            this.saveButton.Text = MeldanixLocalization.GetString("TestResultsPage.save");
            this.printButton.Text = MeldanixLocalization.GetString("TestResultsPage.print");
            this.basicViewRadioButton.Text = MeldanixLocalization.GetString("SystemInformation.basicView");
            this.advancedViewRadioButton.Text = MeldanixLocalization.GetString("SystemInformation.advancedView");
            // wsc is created only after the radio state is final, so GetPageIterator below reads
            // the checked button that the style chose.
            this.wsc = new WebBrowserSysinfoControl();

            this.wsc.Dock = DockStyle.Fill;

            ISysinfoPageHandler h = this.wsc.SysinfoPageHandler;            
            SysinfoPageIterator i = null;

            i = GetPageIterator(h);

            // This fills the browser control with the content set that GetPageIterator selected.
            i.Iterate();

            // With the detailed tree enabled, the browser goes on a summary tab and a
            // DetailedSysinfoTreeControl goes on a second tab. Both sit in row 3 of the outer
            // table, the 100% row.
            if (AppSetting.SHOW_SYSINFO_DETAILED_TREE.BoolValue)
            {
                TabControl tc = new SmartTabControl();
                tc.Dock = DockStyle.Fill;

                TabPage tpSummary = new TabPage(MeldanixLocalization.GetString("SystemInformation.SummarySystemInformation"));
                tpSummary.Controls.Add(this.wsc);
                tc.Controls.Add(tpSummary);

                TabPage tpDetailed = new TabPage(MeldanixLocalization.GetString("SystemInformation.DetailedSystemInformation"));

                UserControl w = new DetailedSysinfoTreeControl();
                // Adding the tree control to components means the designer's Dispose disposes it
                // along with the page.
                this.components.Add(w);
                w.Dock = DockStyle.Fill;
                tpDetailed.Controls.Add(w);
                tc.Controls.Add(tpDetailed);
                this.tableLayoutPanel1.Controls.Add(tc, 0, 3);

                // The plain save handler is replaced. On the summary tab (index 0) it saves the
                // browser's HTML as before; on any other tab it saves the HTML text of a new
                // CompleteSysinfoHTML.
                saveButton.Click -= saveButton_Click;
                saveButton.Click += (a, b) => 
                {
                    if (tc.SelectedIndex == 0)
                    {
                        saveButton_Click(saveButton, EventArgs.Empty);
                    }
                    else
                    {
                        String compHTML = new CompleteSysinfoHTML().ToString();
                        saveContent(compHTML);
                    }                          
                };
            }
            else
            {
                // Without the tree, the browser control takes row 3 of the outer table by itself.
                this.tableLayoutPanel1.Controls.Add(this.wsc, 0, 3);
            }
            
            String sendFeedbackToHPCommand = AppSetting.SHOW_SCRIPTRESULT_SENDFEEDBACK.StringValue;
            // Feedback is hidden when no command is configured, or on Windows XP with the IXVEVO
            // customization. Otherwise it appears either in the footer or in the header, never
            // both.
            if ((String.IsNullOrEmpty(sendFeedbackToHPCommand) || 
                    (meldanix.OperatingSystem.getCurrentOperatingSystemMajor().operatorEquals(meldanix.OperatingSystemMajorVersion.WIN_XP())
                    && MainController.Instance.CustomizationManager.IsHP)))
            {                               
                this.feedbackLink.Visible = false;
                feedbackLinkImage.Visible = false;
                this.headerFeedabackLink.Visible = false;
                this.headerFeedbackLinkImage.Visible = false;
            }
            else if (!AppSetting.SYSINFO_SHOW_FEEDBACK_ON_HEADER.BoolValue)
            {
                this.feedbackLink.Text = MeldanixLocalization.GetString("TestResultsPage.sendFeedbackToHP");
                // The command string goes in the Tag of both the link and the image, because
                // feedbackLinkImage_Click reads the command from the sender's Tag.
                this.feedbackLink.Tag = sendFeedbackToHPCommand;
                feedbackLinkImage.Tag = sendFeedbackToHPCommand;

                this.feedbackLinkImage.Image = ImageManagerBase<Image, ImageManagerFactory>.GetImage("hpInventSmallInvert");

                this.headerFeedabackLink.Visible = false;
                this.headerFeedbackLinkImage.Visible = false;
            }
            else
            {
                this.headerFeedabackLink.Text = MeldanixLocalization.GetString("TestResultsPage.sendFeedbackToHP");
                this.headerFeedabackLink.Tag = sendFeedbackToHPCommand;
                // The footer controls have their handlers from the designer, but the header link
                // and image get theirs only here, on this branch.
                this.headerFeedabackLink.LinkClicked += new LinkLabelLinkClickedEventHandler(feedbackLink_LinkClicked);

                this.headerFeedbackLinkImage.Image = ImageManagerBase<Image, ImageManagerFactory>.GetImage("hpInventSmallInvert");
                this.headerFeedbackLinkImage.Tag = sendFeedbackToHPCommand;
                this.headerFeedbackLinkImage.Click += new EventHandler(feedbackLinkImage_Click);

                this.feedbackLinkImage.Visible = false;
                this.feedbackLink.Visible = false;
            }
            // This subscribes to display-setting changes and applies the high-contrast colour
            // scheme once now. Any exception from either step is ignored, and the constructor
            // continues.
            try
            {
                MainController.Instance.ViewController.MessageFilter.DisplaySettingsChanged += new EventHandler(MessageFilter_DisplaySettingsChanged);
                hcm.DisplayColorScheme(this);
            }
            catch { }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so hcm is already set when the
        /// constructor uses it.
        /// </summary>
        private HighContrastManager hcm = new HighContrastManager();

        /// <summary>
        /// Reapplies the colour scheme to the whole page each time the display settings change, for
        /// example when high contrast is switched on.
        /// </summary>
        void MessageFilter_DisplaySettingsChanged(object sender, EventArgs e)
        {
            hcm.DisplayColorScheme(this);
        }

        /// <summary>
        /// The Tag holds the current state: false means collapsed and true means expanded. Each
        /// click flips it, swaps the button text, and tells wsc to open or close all expanders. A
        /// Tag that is not a Boolean leaves the click with no effect.
        /// </summary>
        private void expandButton_Click(object sender, EventArgs e)
        {
            Boolean? t = this.expandButton.Tag as Boolean?;

            if (t.HasValue)
            {
                if (t == false)
                {
                    t = true;
                    this.expandButton.Tag = true;
                    this.expandButton.Text = MeldanixLocalization.GetString("SystemInformation.collapseAllDetails");
                    this.wsc.toggleExpanders(true);
                }
                else if (t == true)
                {
                    t = false;
                    this.expandButton.Tag = false;
                    this.expandButton.Text = MeldanixLocalization.GetString("SystemInformation.expandAllDetails");
                    this.wsc.toggleExpanders(false);
                }
            }
        }

        /// <summary>
        /// Wired only in the BlackElite style, where the back button is visible; it returns to the
        /// previous page in the page history.
        /// </summary>
        private void backButton_Click(object sender, EventArgs e)
        {
            MainController.Instance.ActionManager.PageHistory.GotoPreviousPage();
        }

        /// <summary>
        /// In the listed styles, the basic radio button selects the "sysinfo" set and anything else
        /// selects "sysinfo-extended". All other styles use the iterator's single-argument
        /// constructor.
        /// </summary>
        private SysinfoPageIterator GetPageIterator(ISysinfoPageHandler pageHandler)
        {            
            SysinfoPageIterator i = null;
            // EvritraDialog is listed here but not in the constructor's radio-panel styles. There
            // the panel is hidden and advanced is checked, so this branch always picks the
            // extended set.
            if ((AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.HPVectraDialog) ||
                    (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.HPOmniDialog)|| 
                    (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.HPEnvy)||
                    (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.EvritraDialog))
            {
                if (this.basicViewRadioButton.Checked)
                {
                    i = new SysinfoPageIterator(pageHandler, "sysinfo");
                }
                else
                {
                    i = new SysinfoPageIterator(pageHandler, "sysinfo-extended");
                }
            }
            else
            {                
                i = new SysinfoPageIterator(pageHandler);
            }
            return i;
        }

        /// <summary>
        /// Saves the HTML currently in the browser control; the false argument is passed to GetHTML
        /// unchanged.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {                    	        
            this.saveContent(this.wsc.GetHTML(false));
        }

        /// <summary>
        /// Writes content to an HTML file. With the "Desktop" autosave setting, the file goes to
        /// the desktop under a generated name and the user gets a confirmation box; otherwise a
        /// save dialog asks for the path.
        /// </summary>
        private void saveContent(String content)
        {
            String filename = "";
            
            String invalidFilenameChars = new String(Path.GetInvalidFileNameChars());
            
            //this gets us the leading part of the file name
            String sysinfo_file = MeldanixLocalization.GetString("systemInformation");

            // The file name prefix follows the view: the advanced or basic name when the radio
            // panel is shown, and the general system information name when it is hidden.
            if (radioViewButtonsPanel.Visible)
            {
                if (this.advancedViewRadioButton.Checked == true)
                {
                    sysinfo_file = MeldanixLocalization.GetString("SystemInformation.advanced.filename");
                }
                else
                {
                    sysinfo_file = MeldanixLocalization.GetString("SystemInformation.basic.filename");
                }
            }
            else
            {
                sysinfo_file = MeldanixLocalization.GetString("systemInformation");
            }   
    
            bool saved = false;
            // Only a successful open of the file, cancelling the dialog, or an access error in
            // desktop autosave ends this loop. Otherwise an access error shows a message and then
            // goes round again.
            while (!saved)
            {
                try
                {
                    if (AppSetting.AUTOSAVE_FILE_LOCATION.StringValue == "Desktop")
                    {
                        // The name is the prefix, the date as yyyyMMdd and the time as HHmmss,
                        // joined by underscores and ending in .html, inside the desktop folder.
                        filename = String.Format("{0}\\{1}_{2:yyyyMMdd}_{2:HHmmss}.html",
                                                 Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                                                 sysinfo_file, DateTime.Now);
                      
                        MeldanixMessageBox.Show(MeldanixLocalization.GetString("autoSaveConfirmation"),
                            MeldanixLocalization.GetString("TestResultsPage.save"));
                    }
                    else
                    {
                        SaveFileDialog saveFileDialog = new SaveFileDialog();
                        saveFileDialog.RestoreDirectory = true;
                        saveFileDialog.SupportMultiDottedExtensions = true;
                        saveFileDialog.ValidateNames = true;
                        saveFileDialog.AddExtension = true; //adds the extension only if the user forgets to add it
                        saveFileDialog.DefaultExt = "html";
                        saveFileDialog.Filter = "HTML Files(*.html)|*.html";
                        saveFileDialog.FileName = sysinfo_file;

                        // Each character the platform rejects in file names becomes a space, so
                        // the suggested name the dialog shows is one it accepts.
                        saveFileDialog.FileName = Regex.Replace(saveFileDialog.FileName,
                            "[" + invalidFilenameChars + "]", " ");

                        if (saveFileDialog.ShowDialog() != DialogResult.OK)
                        {
                            // Cancelling the dialog leaves the loop, and nothing is written.
                            break;
                        }
                        filename = saveFileDialog.FileName;
                    }
                    StreamWriter sw = new StreamWriter(filename);
                    // saved becomes true only once the stream has opened. An
                    // UnauthorizedAccessException from the constructor leaves it false, so the
                    // loop retries unless saving to the desktop.
                    saved = true;			
                    sw.Write(content);
                    sw.Close();
                }
                catch (UnauthorizedAccessException uae)
                {
                    LOG.Info("Swallowed exception: " + uae);

                    //this gets us the actual filename chosen by the user without the extension
                    String fn = filename.Substring((filename.LastIndexOf('\\') + 1));
                    fn = fn.Substring(0, fn.LastIndexOf('.'));
                     
                    MeldanixMessageBox.Show(fn + Environment.NewLine + MeldanixLocalization.GetString("TestLog.save.file.readonly.error"),                         
                        MeldanixLocalization.GetString("TestResultsPage.save"),
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // For desktop autosave the generated path would be the same each time, so the
                    // loop stops after one message instead of retrying.
                    if (AppSetting.AUTOSAVE_FILE_LOCATION.StringValue == "Desktop")
                    {
                        break;
                    }
                }
            }          
        }

        /// <summary>
        /// In the BlackElite style, printing uses a separate browser loaded with the same HTML and
        /// shows its print dialog once loading finishes. Other styles let wsc print its own
        /// content.
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.BlackElite)
            {
                //We need a separate webbrowser for printing so that we can control the printing via WebPagePrintingUtility
                //which enables the user to cancel the printing
                IWebBrowser printBrowser = WebBrowserAdapaterFactory.CreateInstance();
                printBrowser.ScriptErrorsSuppressed = true;
                // The HTML goes into the existing document when there is one, and into
                // DocumentText otherwise.
                if (printBrowser.Document != null)
                {
                    printBrowser.Document.Write(wsc.GetHTML(false));
                }
                else
                {    
                    printBrowser.DocumentText = this.wsc.GetHTML(false);
                }
                // The print dialog opens only after DocumentCompleted, so the separate browser has
                // rendered the content first, and it opens inside the WebPagePrintingUtility
                // scope.
                printBrowser.DocumentCompleted += (a, b) =>
                {
                    using (new WebPagePrintingUtility())
                    {
                        printBrowser.ShowPrintDialog();
                    }
                }; 
            }
            else
            { 
                this.wsc.Print();
            }
        }

        /// <summary>
        /// Starts the grow animation set up in the designer, which goes from 80% to 100% size over
        /// 0.2 seconds.
        /// </summary>
        private void feedbackImage_MouseEnter(object sender, EventArgs e)
        {
            feedbackLinkImage.StartGrow();
        }

        private void feedbackLinkImage_MouseLeave(object sender, EventArgs e)
        {
            feedbackLinkImage.StartShrink();
        }

        /// <summary>
        /// The command comes from the sender's Tag, with environment variables expanded. The
        /// arguments are the quoted page name, "1.0", "SysToolkit", the build number and "dark",
        /// for example "\"System Information page\" 1.0 SysToolkit &lt;build&gt; dark". A failure
        /// to start the process is logged and not rethrown.
        /// </summary>
        private void feedbackLinkImage_Click(object sender, EventArgs e)
        {
            Control c = (Control)sender;
            String script = Environment.ExpandEnvironmentVariables(c.Tag as String);

            String pdAppName = "SysToolkit";
            String pdVersion = "1.0";
            String pageName = "System Information page";
            String arguments = "\"" + pageName + "\" " + pdVersion + " " + pdAppName + " " + VersionUtility.GetMajorMinorBuildIDRevisionNumberOnly() + " dark";
            LOG.Debug("Feedback Arguments: " + arguments);
            try
            {
                System.Diagnostics.Process.Start(script, arguments);
            }
            catch (Exception ex)
            {
                LOG.Error("Send Feedback failed in ScriptResultPage.cs, exception = " + ex.Message + ", script = " + script + ", arguments = " + arguments);
            }
        }

        /// <summary>
        /// The sender is the link label that was clicked, and its Tag holds the same command as the
        /// image. So one handler serves both the footer link and the header link.
        /// </summary>
        private void feedbackLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //just pass along the click to the image 
            //it has the command that we need to feed to the process that we're launching
            feedbackLinkImage_Click(sender, new EventArgs());
        }

        /// <summary>
        /// This fires on both checking and unchecking of the basic button, so switching to advanced
        /// also reloads the content. The null check skips the call made from the constructor before
        /// wsc exists.
        /// </summary>
        private void basicViewRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.wsc != null)
            {
                this.Cursor = Cursors.WaitCursor;
                this.GetPageIterator(this.wsc.SysinfoPageHandler).Iterate();
                this.Cursor = Cursors.Default;
            }
        }
        #region ICachedPage Members

        /// <summary>
        /// Hiding the page runs nothing.
        /// </summary>
        public void HidePage()
        {

        }

        /// <summary>
        /// Showing the page again does not re-iterate or refresh its content.
        /// </summary>
        public void ShowPage()
        {
            
        }

        #endregion
    }
}
