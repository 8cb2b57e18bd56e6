/*
 * Shows a one-row banner that summarises diagnostic results: an icon, status text, a failed-check
 * count and a link that opens the alerts page. The constructor registers under the key
 * "AlertsBanner" for the all-scriptlets-loaded notification. The first callback registers again
 * under that key, and the second sets the shared ready flag, fills the labels from AlertsCache and
 * subscribes to alert and category changes. Painting loads the coloured bar images on demand,
 * kick-starts the category result manager once the flag is set, and stretches the bar chosen by
 * the latest category colour across the control. Dispose removes the alert subscription and the
 * registration.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using PelviMex.AddOn;
using PelviMex.Actions;

using meldanix.models.alerts;
using meldanix.models.properties;
using meldanix.controllers;

using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;

using meldanix.helpers.externalinterfaces;

namespace formsview.views.custom.controls.carecenter
{
    /// <summary>
    /// Displays a few labels, cues and animations indicating the results of diagnostics.
    /// </summary>
    internal class AlertsBanner : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Bar drawn behind the table in OnPaint. It starts as the gray bar and
        /// ScriptCategoryChange swaps it.
        /// </summary>
        private Image imgBackground;
        /// <summary>
        /// Per-instance guard so KickStart runs at most once for each banner, on the first paint
        /// after alertsReady is true.
        /// </summary>
        private bool kickStartEnabled = false;
        /// <summary>
        /// Static, so every banner shares it: once any instance's ScriptletsComplete has run, the
        /// first paint of each instance calls KickStart.
        /// </summary>
        private static bool alertsReady = false;

        /// <summary>
        /// The four bars stay null until the first paint calls ReadAlertBarImages. OnPaint treats a
        /// null redbar as "not yet loaded".
        /// </summary>
        private Image redbar;
        private Image greenbar;
        private Image graybar;
        private Image yellowbar;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(AlertsBanner));

        private DoubleBufferedTableLayoutPanel mainTable;
        private DynamicPictureBox tickImage;
        private SmartLabel mainLabel;
        private SmartLabel systemAlertsLabel;
        private SmartLabel messageLabel;
        private SmartLabel alertCountLabel;
        private SmartLinkLabel alertPageLink;

        public AlertsBanner()
        {
            InitializeComponent();

            // ResizeRedraw with full-paint double buffering redraws the stretched background on
            // every resize in a single buffered pass.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            try
            {
                this.mainLabel.Text = MeldanixLocalization.GetString( "AlertsBanner.alerts.message.wait" );
                this.mainLabel.AutoSize = true;

                this.systemAlertsLabel.Text = MeldanixLocalization.GetString( "AlertsBanner.alerts.label" );
                this.systemAlertsLabel.AutoSize = true;

                this.messageLabel.AutoSize = true;

                this.alertPageLink.Text = MeldanixLocalization.GetString( "AlertsBanner.alertspage.link" );

                // Sets both percentages to 100, replacing the designer's initial 80.
                this.tickImage.PercentageInitial = 100;
                this.tickImage.PercentageFinal = 100;
                this.alertCountLabel.SmartFont = this.alertCountLabel.SmartFont.SetSmartFontSize( SmartFontSize.Normal );
                this.mainLabel.SmartFont = this.mainLabel.SmartFont.SetSmartFontSize( SmartFontSize.Normal );

                // This registration is the last step, so an exception in any line above is logged
                // and skips it, and the banner never receives the scriptlet callbacks.
                MainController.Instance.RegisterAllScriptletLoadingComplete( "AlertsBanner", new MainController.AllScriptletsFinishedLoadingEvent( this.ChecksComplete ) );
            }
            catch ( System.Exception e )
            {
                LOG.Info( "Swallowed exception: " + e );
            }
        }

        /// <summary>
        /// Registers a further handler under the same "AlertsBanner" key, so ScriptletsComplete
        /// runs from the next call: at once, as the scriptlets have loaded.
        /// </summary>
        private void ChecksComplete()
        {
            MainController.Instance.RegisterAllScriptletLoadingComplete( "AlertsBanner", new MainController.AllScriptletsFinishedLoadingEvent( () =>
                {
                    this.ScriptletsComplete();
                } ) );
        }

        private void ScriptletsComplete()
        {
            // Set before the count update below, whose Invalidate leads to the paint that calls
            // KickStart.
            alertsReady = true;

            // Runs once directly so the labels reflect the cache at once instead of waiting for
            // the first change event.
            this.OnAlertsCountChanged();
            AlertsCache.Instance.OnAlertsChanged += new AlertsCache.AlertsChangedHandler( this.OnAlertsCountChanged );
            AlertsCache.Instance.mgrScriptCategoryResults.UpdateAll += new ScriptletCategoryResultManager.OnScripletChange(ScriptCategoryChange);
        }

        /// <summary>
        /// Maps the overall category colour to a bar image and a text colour: warning and critical
        /// get black text, pass and notexecuted get white. Any other value throws before anything
        /// changes. For example, warning picks yellowbar and turns all five texts black, while
        /// critical picks redbar but leaves alertCountLabel's colour as it was, which is white from
        /// the designer unless changed earlier.
        /// </summary>
        private void ScriptCategoryChange( ScriptletCategoryResultManager.ScriptletCategoryColor color)
        {
            if ( color == ScriptletCategoryResultManager.ScriptletCategoryColor.critical )
            {
                this.imgBackground = this.redbar;
            }
            else if ( color == ScriptletCategoryResultManager.ScriptletCategoryColor.warning )
            {
                this.imgBackground = this.yellowbar;
            }
            else if ( color == ScriptletCategoryResultManager.ScriptletCategoryColor.pass )
            {
                this.imgBackground = this.greenbar;
            }
            else if ( color == ScriptletCategoryResultManager.ScriptletCategoryColor.notexecuted )
            {
                this.imgBackground = this.graybar;
            }
            else
            {
                throw new ApplicationException("Broken logic, color not supported");
            }

            // Hidden once any category colour arrives; nothing in this class shows it again.
            this.tickImage.Visible = false;

            if ((color == ScriptletCategoryResultManager.ScriptletCategoryColor.warning) || (color == ScriptletCategoryResultManager.ScriptletCategoryColor.critical))
            {
                this.mainLabel.SmartColor = Color.Black;
                this.systemAlertsLabel.SmartColor = Color.Black;
                this.messageLabel.SmartColor = Color.Black;
                if ( color == ScriptletCategoryResultManager.ScriptletCategoryColor.warning )
                    this.alertCountLabel.SmartColor = Color.Black;

                this.alertPageLink.ForeColor = Color.Black;
                this.alertPageLink.SmartColor = Color.Black;
                this.alertPageLink.Invalidate();
            }
            else
            {
                this.mainLabel.SmartColor = Color.White;
                this.systemAlertsLabel.SmartColor = Color.White;
                this.messageLabel.SmartColor = Color.White;
                this.alertCountLabel.SmartColor = Color.White;

                this.alertPageLink.ForeColor = Color.White;
                this.alertPageLink.SmartColor = Color.White;
            }
            // Repaints so OnPaint draws the newly chosen bar.
            this.Invalidate();
        }

        /// <summary>
        /// Number of failed checks from the cache, using IgnoredChecksPolicy.Fail. Any exception is
        /// logged and reads as 0, which the banner then shows as the success state.
        /// </summary>
        private int AlertCount
        {
            get
            {
                try
                {
                    return AlertsCache.Instance.GetCheckResultCount( ActionItemStatus.Failed, AlertsCache.IgnoredChecksPolicy.Fail );
                }
                catch ( Exception e )
                {
                    LOG.Info( "Swallowed exception: " + e );

                    return 0;
                }
            }
        }

        private void OnAlertsCountChanged()
        {
            // AlertCount is read here and again below, and each read queries the cache again.
            this.alertCountLabel.Text = "" + this.AlertCount;

            if ( this.AlertCount > 0 )
            {
                this.alertPageLink.Visible = true;

                this.mainLabel.Text = "";
                this.messageLabel.Text = MeldanixLocalization.GetString("AlertsBanner.alerts.message.alert");

                this.mainLabel.Cursor = System.Windows.Forms.Cursors.Hand;
                // Each handler is removed before it is added, so repeated count changes leave
                // exactly one subscription per event. Removing a handler that is not attached does
                // nothing.
                this.mainLabel.Click -= new System.EventHandler(this.alertBanner_Clicked);
                this.mainLabel.Click += new System.EventHandler(this.alertBanner_Clicked);

                this.messageLabel.Cursor = System.Windows.Forms.Cursors.Hand;
                this.messageLabel.Click -= new System.EventHandler(this.alertBanner_Clicked);
                this.messageLabel.Click += new System.EventHandler(this.alertBanner_Clicked);

                this.tickImage.Cursor = System.Windows.Forms.Cursors.Hand;
                this.tickImage.Click -= new System.EventHandler(this.alertBanner_Clicked);
                this.tickImage.Click += new System.EventHandler(this.alertBanner_Clicked);

                this.alertCountLabel.Cursor = System.Windows.Forms.Cursors.Hand;
                this.alertCountLabel.Click -= new System.EventHandler(this.alertBanner_Clicked);
                this.alertCountLabel.Click += new System.EventHandler(this.alertBanner_Clicked);

                this.systemAlertsLabel.Cursor = System.Windows.Forms.Cursors.Hand;
                this.systemAlertsLabel.Click -= new System.EventHandler(this.alertBanner_Clicked);
                this.systemAlertsLabel.Click += new System.EventHandler(this.alertBanner_Clicked);

                this.Cursor = System.Windows.Forms.Cursors.Hand;
                this.Click -= new System.EventHandler(this.alertBanner_Clicked);
                this.Click += new System.EventHandler(this.alertBanner_Clicked);

                this.alertPageLink.Cursor = System.Windows.Forms.Cursors.Hand;
                this.alertPageLink.Click -= new System.EventHandler(this.alertBanner_Clicked);
                // The link is wired to both Click and LinkClicked. alertBanner_Clicked takes
                // EventArgs, from which LinkLabelLinkClickedEventArgs derives, so one method fits
                // both delegates.
                this.alertPageLink.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.alertBanner_Clicked);
                this.alertPageLink.Click += new System.EventHandler(this.alertBanner_Clicked);
                this.alertPageLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.alertBanner_Clicked);

                try
                {
                    // If the image fails to load, the error is logged and the previous icon stays.
                    this.tickImage.Image = ImageManager.GetImage32("error_x");
                }
                catch ( System.Exception e )
                {
                    LOG.Info( "Swallowed exception: " + e );
                }
            }
            else
            {
                // Reached for a count of 0, including when the count lookup threw.
                this.mainLabel.Text = MeldanixLocalization.GetString("AlertsBanner.alerts.message.success.short"); ;
                this.messageLabel.Text = MeldanixLocalization.GetString("AlertsBanner.alerts.message.success.long");

                try
                {
                    this.tickImage.Image = ImageManager.GetImage32("pass");
                }
                catch ( System.Exception e )
                {
                    LOG.Info( "Swallowed exception: " + e );
                }
            }

            this.Invalidate();
        }

        /// <summary>
        /// Uses the systemtools set when BANNER_IMAGE_TYPE is exactly "status", and the carecenter
        /// set otherwise. If a load throws, the bars not yet assigned stay null. Because gray and
        /// green load before red, a failure there leaves redbar null, so OnPaint calls this again
        /// on the next paint. A failure on yellow leaves redbar set, so no retry happens.
        /// </summary>
        private void ReadAlertBarImages()
        {
            try
            {
                if ( AppSetting.BANNER_IMAGE_TYPE.StringValue == "status" )
                {
                    this.graybar = ImageManager.GetImage("systemtools\\status_bar_gray");
                    this.greenbar = ImageManager.GetImage("systemtools\\status_bar_green");
                    this.redbar = ImageManager.GetImage("systemtools\\status_bar_red");
                    this.yellowbar = ImageManager.GetImage("systemtools\\status_bar_yellow");
                }
                else
                {
                    this.graybar = ImageManager.GetImage("carecenter\\alert_bar_gray");
                    this.greenbar = ImageManager.GetImage("carecenter\\alert_bar_green");
                    this.redbar = ImageManager.GetImage("carecenter\\alert_bar_red");
                    this.yellowbar = ImageManager.GetImage("carecenter\\alert_bar_yellow");
                }
            }
            catch (Exception e)
            {
                LOG.Info("Swallowed exception: " + e);
            }
        }

        private Color initialBackground = Color.FromArgb( 204, 204, 204 );
        private Color initialBackgroundGradient1 = Color.FromArgb( 204, 204, 204 );
        private Color initialBackgroundGradient2 = Color.FromArgb( 229, 229, 229 );

        private Color noAlertBackground = Color.FromArgb( 0, 255, 0 );
        private Color noAlertBackgroundGradient1 = Color.FromArgb( 223, 255, 223 );
        private Color noAlertBackgroundGradient2 = Color.FromArgb( 130, 255, 130 );

        private Color noAlertDarkBackground = Color.FromArgb( 0, 136, 0 );
        private Color noAlertDarkBackgroundGradient1 = Color.FromArgb( 218, 238, 218 );
        private Color noAlertDarkBackgroundGradient2 = Color.FromArgb( 110, 183, 110 );

        private Color hasAlertBackground = Color.FromArgb( 255, 0, 0 );
        private Color hasAlertBackgroundGradient1 = Color.FromArgb( 255, 218, 218 );
        private Color hasAlertBackgroundGradient2 = Color.FromArgb( 255, 130, 130 );

        private Color hasAlertDarkBackground = Color.FromArgb( 128, 0, 0 );
        private Color hasAlertDarkBackgroundGradient1 = Color.FromArgb( 238, 218, 218 );
        private Color hasAlertDarkBackgroundGradient2 = Color.FromArgb( 183, 110, 110 );

        /// <summary>
        /// Every click target (labels, icon, banner and link) runs the ShowAlertsPage navigation
        /// action through the ActionManager.
        /// </summary>
        private void alertBanner_Clicked( object sender, System.EventArgs e )
        {
            IAction showAlertsPage = new formsview.controllers.actions.pagenav.ShowAlertsPage();
            MainController.Instance.ActionManager.Execute( showAlertsPage );
        }

        private void mainTable_CellPaint( object sender, System.Windows.Forms.TableLayoutCellPaintEventArgs e )
        {
        }

        private void systemAlertsLabel_Click( object sender, System.EventArgs e )
        {
            // Only repaints. Navigation from this label comes from the handler that
            // OnAlertsCountChanged adds.
            this.Invalidate();
        }

        protected override void OnPaint( PaintEventArgs e )
        {
            // On the first paint, loads the bars and starts on gray. Any later paint where redbar
            // is still null also resets the background to gray.
            if ( this.redbar == null )
            {
                this.ReadAlertBarImages();
                this.imgBackground = this.graybar;
            }

            // Called from paint rather than from ScriptletsComplete, so it runs on the paint that
            // ScriptletsComplete's Invalidate triggers. The flag stops repeats on later paints.
            if ( alertsReady && !this.kickStartEnabled )
            {
                AlertsCache.Instance.mgrScriptCategoryResults.KickStart();
                this.kickStartEnabled = true;
            }

            if ( this.imgBackground != null )
            {
                // Stretched over the whole client area before base.OnPaint, so the transparent
                // table and labels draw on top of it.
                e.Graphics.DrawImage( this.imgBackground, this.ClientRectangle );
            }
            base.OnPaint( e );
        }

        protected override void Dispose( bool disposing )
        {
            // components is the designer container that was passed to mainTable's constructor.
            if ( disposing )
            {
                if ( components != null )
                {
                    components.Dispose();
                }
            }

            try
            {
                // A new delegate works for removal because delegates to the same method on the
                // same instance compare equal. Failures are logged so that base.Dispose still
                // runs.
                AlertsCache.Instance.OnAlertsChanged -= new AlertsCache.AlertsChangedHandler(this.OnAlertsCountChanged);
                MainController.Instance.UnregisterAllScriptletLoadingComplete( "AlertsBanner" );
            }
            catch ( Exception ex )
            {
                LOG.Info( "Swallowed exception: " + ex );
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainTable = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel( this.components );
            this.tickImage = new meldanix.views.custom.controls.DynamicPictureBox();
            this.systemAlertsLabel = new meldanix.views.custom.controls.SmartLabel();
            this.mainLabel = new meldanix.views.custom.controls.SmartLabel();
            this.messageLabel = new meldanix.views.custom.controls.SmartLabel();
            this.alertCountLabel = new meldanix.views.custom.controls.SmartLabel();
            this.alertPageLink = new meldanix.views.custom.controls.SmartLinkLabel();
            this.mainTable.SuspendLayout();
            this.SuspendLayout();
            //
            // mainTable
            //
            this.mainTable.BackColor = System.Drawing.Color.Transparent;
            this.mainTable.ColumnCount = 6;
            this.mainTable.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 48F ) );
            this.mainTable.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.mainTable.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.mainTable.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.mainTable.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.mainTable.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 63F ) );
            this.mainTable.Controls.Add( this.tickImage, 0, 0 );
            this.mainTable.Controls.Add( this.systemAlertsLabel, 4, 0 );
            this.mainTable.Controls.Add( this.mainLabel, 1, 0 );
            this.mainTable.Controls.Add( this.messageLabel, 2, 0 );
            this.mainTable.Controls.Add( this.alertCountLabel, 5, 0 );
            this.mainTable.Controls.Add( this.alertPageLink, 3, 0 );
            this.mainTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTable.Location = new System.Drawing.Point( 0, 0 );
            this.mainTable.Name = "mainTable";
            this.mainTable.RowCount = 1;
            this.mainTable.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.mainTable.Size = new System.Drawing.Size( 764, 58 );
            this.mainTable.TabIndex = 0;
            this.mainTable.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler( this.mainTable_CellPaint );
            //
            // tickImage
            //
            this.tickImage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tickImage.AnimationInterval = 25;
            this.tickImage.BackColor = System.Drawing.Color.Transparent;
            this.tickImage.CurrentStep = 0;
            this.tickImage.Image = null;
            this.tickImage.Location = new System.Drawing.Point( 3, 3 );
            this.tickImage.Name = "tickImage";
            this.tickImage.PercentageFinal = 100;
            this.tickImage.PercentageInitial = 80;
            this.tickImage.PictureAlignment = meldanix.views.custom.controls.PictureAlignments.Zoom;
            this.tickImage.Size = new System.Drawing.Size( 42, 52 );
            this.tickImage.TabIndex = 0;
            this.tickImage.TabStop = false;
            this.tickImage.Text = "dynamicPictureBox1";
            this.tickImage.TimeToFinishAnimation = 0.2;
            this.tickImage.ToolTipText = "";
            //
            // systemAlertsLabel
            //
            this.systemAlertsLabel.Antialiased = true;
            this.systemAlertsLabel.ApplyDialogStyle = true;
            this.systemAlertsLabel.BackColor = System.Drawing.Color.Transparent;
            this.systemAlertsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.systemAlertsLabel.Location = new System.Drawing.Point( 604, 0 );
            this.systemAlertsLabel.Name = "systemAlertsLabel";
            this.systemAlertsLabel.Size = new System.Drawing.Size( 94, 58 );
            this.systemAlertsLabel.TabIndex = 0;
            this.systemAlertsLabel.Text = "L System Issues";
            this.systemAlertsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.systemAlertsLabel.Click += new System.EventHandler( this.systemAlertsLabel_Click );
            //
            // mainLabel
            //
            this.mainLabel.Antialiased = true;
            this.mainLabel.ApplyDialogStyle = true;
            this.mainLabel.BackColor = System.Drawing.Color.Transparent;
            this.mainLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLabel.Location = new System.Drawing.Point( 51, 0 );
            this.mainLabel.Name = "mainLabel";
            this.mainLabel.Size = new System.Drawing.Size( 176, 58 );
            this.mainLabel.TabIndex = 0;
            this.mainLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // messageLabel
            //
            this.messageLabel.Antialiased = false;
            this.messageLabel.ApplyDialogStyle = true;
            this.messageLabel.BackColor = System.Drawing.Color.Transparent;
            this.messageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageLabel.Location = new System.Drawing.Point( 233, 0 );
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size( 277, 58 );
            this.messageLabel.TabIndex = 0;
            this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // alertCountLabel
            //
            this.alertCountLabel.Antialiased = true;
            this.alertCountLabel.ApplyDialogStyle = true;
            this.alertCountLabel.BackColor = System.Drawing.Color.Transparent;
            this.alertCountLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alertCountLabel.SmartColor = System.Drawing.Color.White;
            this.alertCountLabel.Location = new System.Drawing.Point( 704, 0 );
            this.alertCountLabel.Name = "alertCountLabel";
            this.alertCountLabel.Size = new System.Drawing.Size( 57, 58 );
            this.alertCountLabel.TabIndex = 0;
            this.alertCountLabel.Text = "0";
            this.alertCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // alertPageLink
            //
            this.alertPageLink.Antialiased = true;
            this.alertPageLink.ApplyDialogStyle = true;
            this.alertPageLink.AutoSize = true;
            this.alertPageLink.BackColor = System.Drawing.Color.Transparent;
            this.alertPageLink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alertPageLink.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.alertPageLink.SmartColor = System.Drawing.Color.White;
            this.alertPageLink.Location = new System.Drawing.Point( 516, 0 );
            this.alertPageLink.Name = "alertPageLink";
            this.alertPageLink.Size = new System.Drawing.Size( 82, 58 );
            this.alertPageLink.SmartLinkLabelBehavior = meldanix.views.custom.controls.SmartLinkLabelBehavior.Automatic;
            this.alertPageLink.TabIndex = 2;
            this.alertPageLink.TabStop = true;
            this.alertPageLink.Text = "LClick here to view and fix";
            this.alertPageLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.alertPageLink.Visible = false;
            //
            // AlertsBanner
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add( this.mainTable );
            this.Name = "AlertsBanner";
            this.Size = new System.Drawing.Size( 764, 58 );
            this.mainTable.ResumeLayout( false );
            this.mainTable.PerformLayout();
            this.ResumeLayout( false );
        }

        #endregion
    }
}
