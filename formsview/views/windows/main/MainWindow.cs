/*
 * Main application form that applies the localized title, theme colors, font and right-to-left
 * layout at construction, shows one docked content control at a time and forwards its IMainWindow
 * members to the Form's own. Closing is refused until MainController reports that exit has
 * started. A user close is turned into an ExitAction instead, except after WndProc has seen a
 * logo-compliance shutdown message, which latches a flag that stops that action.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using meldanix.views.custom.utilities;
using meldanix.models.properties;
using meldanix.helpers.externalinterfaces;
using meldanix.views.windows.main;
using meldanix.controllers;
using meldanix.controllers.keyboard;
using meldanix.controllers.logocompliance;
using meldanix.controllers.actions.utility;
using meldanix.models.version;

namespace formsview.views.windows.main
{
	internal class MainWindow : System.Windows.Forms.Form , IMainWindow
    {
	   private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(MainWindow));

	   /// <summary>
	   /// Latched once true by WndProc and never reset, so later messages are not rechecked and
	   /// FormClosing stops issuing ExitAction.
	   /// </summary>
	   private bool bIsLogoComplianceShutdown = false;

	   private System.ComponentModel.IContainer components;

	   public MainWindow()
        {			
        	//
        	// The InitializeComponent() call is required for Windows Forms designer support.
        	//
        	InitializeComponent();
			
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);

            this.Text = MeldanixLocalization.GetString("title");
	      if(AppSetting.SHOW_VERSION_IN_TITLE.BoolValue) {
	         // For example, a title "X" becomes "X", two spaces, then the version text.
	         this.Text = this.Text + "  " + VersionUtility.GetMajorMinorBuildIDRevisionNumberOnly();
	      }

            this.Font = SmartFont.DefaultFont;

            this.BackColor = AppSetting.COLOR_BACKCOLOR.ColorValue;
            this.ForeColor = AppSetting.COLOR_FORECOLOR_TEXT.ColorValue;

		  // Lets the form see key presses before the focused child does, so KeyDown reaches the
		  // keyboard dispatcher for the whole window.
		  KeyPreview = true;

		  MouseHook.HookRec(this);

            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);

            // Left unchanged for left-to-right languages, so the existing value stays.
            RightToLeft = MeldanixLocalization.IsRTLLanguage ? RightToLeft.Yes : RightToLeft;
            RightToLeftLayout = MeldanixLocalization.IsRTLLanguage;
		}

        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close request is cancelled until MainController marks exit as started, so
            // shutdown goes through the controller rather than the form alone.
            if(!MainController.Instance.ExitInitiated) {
			    e.Cancel = true;
			    // If not LogoComplianceTest
			    if(!bIsLogoComplianceShutdown) {
				    MainController.Instance.ActionManager.Execute(new ExitAction(true));
			    }
			}
		}
		
		private void MainWindow_KeyDown(object sender, KeyEventArgs e)
		{
			KeyboardActionDispatcher.HandleKeys(sender, e);
		}

	   protected override void WndProc(ref Message m) {
		  // At least in Whistler, we need to listen for the
		  //  shutdown msg when Log Compliance button clicked
		  if(!bIsLogoComplianceShutdown) {
			 // Checked before base handling, so the flag is already set when base.WndProc raises
			 // FormClosing for this same message.
			 bIsLogoComplianceShutdown = LogoComplianceManager.IsShutdown(m);
		  }

          try
          {
               // Any exception from default processing is logged as fatal and swallowed, so
               // message handling carries on.
               base.WndProc(ref m);
          }
          catch (System.Exception ex)
          {
               // Note : This exception is a kludge to address a known Microsoft .Net error.
               LOG.Fatal("A known Microsoft .Net error: " + ex.Message + ex.Source + ex.StackTrace);
          }
		}

		public System.Windows.Forms.Control Layout
		{
			get
			{
				// Returns null whenever the form holds zero or several controls, not only when it
				// is empty.
				if(this.Controls.Count != 1)
                    return null;

                return this.Controls[0];
			}
			set
			{
				// A null value is ignored, leaving the current content in place.
				if(value == null)
                    return;

                // Reassigning the current single control does nothing. Otherwise all existing
                // controls are removed, then the new one is added and docked to fill the client
                // area.
                if(this.Controls.Count != 1 || value != this.Controls[0])
                {
					this.Controls.Clear();
                    this.Controls.Add(value);                                        
                    value.Dock = DockStyle.Fill;
                }				
			}
		}

		public System.Windows.Forms.Form AsForm()
		{
			return this;
		}

        /// <summary>
        /// Only stored and returned; nothing in this form reads it to constrain sizing.
        /// </summary>
        private System.Drawing.Size? fixedSize = null;
        public System.Drawing.Size? FixedSize
        {
            get { return fixedSize; }
            set { fixedSize = value; }
        }

		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}				
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
			this.SuspendLayout();
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(942, 716);
			this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(800, 600);
			this.Name = "MainWindow";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "MainWindow";
			this.FormClosing += new FormClosingEventHandler(this.MainWindow_FormClosing);
			this.KeyDown += new KeyEventHandler(this.MainWindow_KeyDown);
			this.ResumeLayout(false);
		}

        
        #region IMainWindow Members

        /// <summary>
        /// These explicit implementations forward each IMainWindow member straight to the inherited
        /// Form member of the same name.
        /// </summary>
        System.Drawing.Point IMainWindow.Location
        {
            get { return this.Location; }
            set { this.Location = value; }
        }

        System.Drawing.Size IMainWindow.Size
        {
            get { return this.Size; }
            set { this.Size = value; }
        }

        int IMainWindow.Width
        {
            get { return this.Width; }
            set { this.Width = value; }
        }

        int IMainWindow.Height
        {
            get { return this.Height; }
            set { this.Height = value; }
        }

        System.Windows.Forms.FormWindowState IMainWindow.WindowState
        {
            get { return this.WindowState; }
            set { this.WindowState = value; }
        }

        System.Windows.Forms.Padding IMainWindow.Margin
        {
            get { return this.Margin; }
            set { this.Margin = value; }
        }

        FormStartPosition IMainWindow.StartPosition
        {
            get { return this.StartPosition; }
            set { this.StartPosition = value; }
        }

        
        event EventHandler IMainWindow.Load
        {
            add { this.Load += value; }
            remove { this.Load -= value; }
        }

        #endregion
    }
}
