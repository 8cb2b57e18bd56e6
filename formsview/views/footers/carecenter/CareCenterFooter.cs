/*
 * A footer strip that shows Settings, Support and Feedback links, each with its icon, plus a logo
 * image and label, all in one row of an eight-column table. The constructor fills in localized
 * texts and images, sizes the link columns in proportion to their text widths, and hides the links
 * and icons when a setting flag is on. Each click becomes an action handed to the main
 * controller's action manager. The control also listens to that manager's page-action event to
 * disable the links while a diagnostics test runs, and it must stop listening in Dispose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using formsview.controllers.actions.pagenav;
using meldanix.controllers;
using meldanix.controllers.actions.utility;
using meldanix.helpers.externalinterfaces;
using meldanix.models.properties;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using PelviMex.Actions;

namespace formsview.views.footers.carecenter
	{
	/// <summary>
	/// Every link click is turned into an action object for the shared action manager rather than
	/// doing the work here.
	/// </summary>
	class CareCenterFooter : UserControl
		{
		#region Variables and Constants

		/// <summary>
		/// Logger to log the messages.
		/// </summary>
		static MeldanixLog LOG = MeldanixLog.GetLogger (typeof (CareCenterFooter));

		#endregion

		#region Constructors

		public CareCenterFooter ()
			{
			// Must run first: every control field is null until InitializeComponent creates it.
			InitializeComponent ();

			//Support
			this.supportLink.Text = MeldanixLocalization.GetString ("evritra.supportAndDownloads");
			this.supportImage.Image = ImageManagerFactory.GetImage ("carecenter\\support_downloads_icon");
			// Replaces the designer value of 80 so the initial and final percentages are both 100;
			// the same is done for the other three images.
			this.supportImage.PercentageInitial = 100;

			//Logo
			this.logoImage.Image = ImageManagerFactory.GetImage ("carecenter\\powered_by");
			this.logoImage.PercentageInitial = 100;

			this.BackColor = Color.Black;

			//Links color
			this.supportLink.SmartColor = this.feedbackLink.SmartColor = this.settingsLink.SmartColor = this.logoLabel.SmartColor = Color.White;

			// The singleton's event now holds a delegate referencing this control; Dispose removes
			// it, so keep the two in step.
			MainController.Instance.ActionManager.OnPageActionExecuted += ActionManager_OnPageActionExecuted;

			//Set Send Feedback images and links
			this.feedbackImage.Image = ImageManagerFactory.GetImage ("carecenter\\feedback_icon");
			this.feedbackImage.PercentageInitial = 100;
			this.feedbackLink.Text = MeldanixLocalization.GetString ("footer.feedback");
			// Unlike the settings and support links, the feedback handler is attached here rather
			// than in InitializeComponent.
			this.feedbackLink.LinkClicked += ClickSendFeedback;
			this.feedbackLink.VisitedLinkColor = Color.Purple;
			// Overrides the designer's HoverUnderline so all three links are always underlined.
			this.feedbackLink.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;

			//Set the Settings Link and image
			this.settingsImage.Image = ImageManagerFactory.GetImage16 ("settings_icon");
			this.settingsImage.PercentageInitial = 100;
			this.settingsLink.Text = MeldanixLocalization.GetString ("CUIWindow.tablink.settings");

			this.logoLabel.SmartFont = this.logoLabel.SmartFont.SetSmartFontSize (SmartFontSize.Large);
			this.logoLabel.Text = MeldanixLocalization.GetString ("footer.logo");
			// Called only after the link texts are set, because the column widths come from each
			// link's preferred width, which depends on its text and font.
			this.setLabelPercentWidths ();
			try
				{
				// When the flag is true, the three links and their icons are hidden and only the
				// logo image and label stay visible. If reading the flag throws, the exception is
				// logged at Info level and every control stays visible.
				if (AppSetting.IS_ZALVOLOR.BoolValue)
					{
					this.supportLink.Visible = false;
					this.supportImage.Visible = false;
					this.feedbackImage.Visible = false;
					this.feedbackLink.Visible = false;
					this.settingsImage.Visible = false;
					this.settingsLink.Visible = false;
					}
				}
			catch (Exception ex)
				{
				LOG.Info ("Swallowed exception: " + ex);
				}
			}

		private void setLabelPercentWidths ()
			{
			// Sums the three links' preferred widths so that each link column gets its share of
			// 100 percent.
			float full = settingsLink.PreferredWidth + supportLink.PreferredWidth + feedbackLink.PreferredWidth;
			// GetColumn finds the link's column (1, 3 or 5), which the designer gave Percent
			// styles. Example with the designer sizes 63, 62 and 72: full is 197, so settings gets
			// 6300/197 ≈ 31.98, support ≈ 31.47 and feedback ≈ 36.55, together 100.
			this.bodyPanel.ColumnStyles [bodyPanel.GetColumn (settingsLink)].Width = settingsLink.PreferredWidth * 100 / full;
			this.bodyPanel.ColumnStyles [bodyPanel.GetColumn (supportLink)].Width = supportLink.PreferredWidth * 100 / full;
			this.bodyPanel.ColumnStyles [bodyPanel.GetColumn (feedbackLink)].Width = (feedbackLink.PreferredWidth * 100 / full);
			}

		/// <summary>
		/// Opens the send feedback web page.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ClickSendFeedback (object sender, LinkLabelLinkClickedEventArgs e)
			{
			// Opens the URL from the SEND_FEEDBACK_URL setting through a LaunchWebPage action, run
			// by the shared action manager.
			MainController.Instance.ActionManager.Execute (new LaunchWebPage (AppSetting.SEND_FEEDBACK_URL.StringValue));
			}

		/// <summary>
		/// If tool test is running, don't enable links
		/// </summary>
		/// <param name="source"></param>
		/// <param name="args"></param>
		void ActionManager_OnPageActionExecuted (object source, PageActionExecutedEvtArgs args)
			{
			// Runs after every page action, so the link state is reset each time: a diagnostics
			// test run disables all three links, and any other action enables them again. Actions
			// that do not implement IPageActionEx always count as enabling.
			IPageAction pAction = args.PageAction;
			if (pAction is IPageActionEx && (pAction as IPageActionEx).DiagnosticsTestRun == true)
				{
				this.feedbackLink.PrettyEnabled = false;
				this.supportLink.PrettyEnabled = false;
				this.settingsLink.PrettyEnabled = false;
				}
			else
				{
				this.feedbackLink.PrettyEnabled = true;
				this.supportLink.PrettyEnabled = true;
				this.settingsLink.PrettyEnabled = true;
				}
			}

		/// <summary>
		/// Unlike feedback, the support URL is handed to a RunExternalToolAction instead of a
		/// LaunchWebPage action.
		/// </summary>
		void supportLink_LinkClicked (object sender, LinkLabelLinkClickedEventArgs e)
			{
			MainController.Instance.ActionManager.Execute (new RunExternalToolAction (AppSetting.SUPPORT_URL.StringValue));
			}

		/// <summary>
		/// Attached to Load in InitializeComponent; removing it means removing that subscription
		/// too.
		/// </summary>
		private void CareCenterFooter_Load (object sender, EventArgs e)
			{
			}

		void settingsLink_LinkClicked (object sender, LinkLabelLinkClickedEventArgs e)
			{
			// Opens the application settings page as an action through the shared action manager.
			MainController.Instance.ActionManager.Execute (new ShowApplicationSettingsPage ());
			}

		protected override void Dispose (bool disposing)
			{
			// Only on an explicit dispose are the designer components released and the event
			// handler detached, so the controller singleton stops referencing this disposed
			// control.
			if (disposing) 
				{
				if (components != null) { components.Dispose (); }
				MainController.Instance.ActionManager.OnPageActionExecuted -= ActionManager_OnPageActionExecuted;
				}
			base.Dispose (disposing);
			}
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private meldanix.views.custom.controls.DynamicPictureBox supportImage;
		private meldanix.views.custom.controls.SmartLinkLabel supportLink;
		private meldanix.views.custom.controls.DynamicPictureBox logoImage;
		private meldanix.views.custom.controls.SmartLinkLabel feedbackLink;
		private meldanix.views.custom.controls.DynamicPictureBox feedbackImage;
		private meldanix.views.custom.controls.SmartLabel logoLabel;
		/// <summary>
		/// Hosts all eight controls in one row, alternating icon and text columns.
		/// </summary>
		private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel bodyPanel;
		private meldanix.views.custom.controls.SmartLinkLabel settingsLink;
		private meldanix.views.custom.controls.DynamicPictureBox settingsImage;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent ()
			{
			// The container is passed to bodyPanel's constructor and disposed in Dispose.
			this.components = new System.ComponentModel.Container();
			this.bodyPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
			this.settingsImage = new meldanix.views.custom.controls.DynamicPictureBox();
			this.settingsLink = new meldanix.views.custom.controls.SmartLinkLabel();
			this.supportImage = new meldanix.views.custom.controls.DynamicPictureBox();
			this.supportLink = new meldanix.views.custom.controls.SmartLinkLabel();
			this.feedbackImage = new meldanix.views.custom.controls.DynamicPictureBox();
			this.feedbackLink = new meldanix.views.custom.controls.SmartLinkLabel();
			this.logoImage = new meldanix.views.custom.controls.DynamicPictureBox();
			this.logoLabel = new meldanix.views.custom.controls.SmartLabel();
			// Layout is suspended while the controls are configured and resumed at the end of this
			// method, so the panel lays out only once.
			this.bodyPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// bodyPanel
			// 
			this.bodyPanel.ColumnCount = 8;
			// Even columns 0, 2 and 4 auto-size to their 16-pixel icons, and odd columns 1, 3 and
			// 5 start at a third each until setLabelPercentWidths rewrites them. The last two
			// columns auto-size for the logo image and label.
			this.bodyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.bodyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.bodyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.bodyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.bodyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.bodyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.bodyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.bodyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			// Cell positions must match the column styles above; setLabelPercentWidths expects the
			// links in the Percent columns.
			this.bodyPanel.Controls.Add(this.settingsImage, 0, 0);
			this.bodyPanel.Controls.Add(this.settingsLink, 1, 0);
			this.bodyPanel.Controls.Add(this.supportImage, 2, 0);
			this.bodyPanel.Controls.Add(this.supportLink, 3, 0);
			this.bodyPanel.Controls.Add(this.feedbackImage, 4, 0);
			this.bodyPanel.Controls.Add(this.feedbackLink, 5, 0);
			this.bodyPanel.Controls.Add(this.logoImage, 6, 0);
			this.bodyPanel.Controls.Add(this.logoLabel, 7, 0);
			this.bodyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bodyPanel.Location = new System.Drawing.Point(0, 0);
			this.bodyPanel.Name = "bodyPanel";
			this.bodyPanel.RowCount = 1;
			this.bodyPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.bodyPanel.Size = new System.Drawing.Size(699, 32);
			this.bodyPanel.TabIndex = 4;
			// 
			// settingsImage
			// 
			this.settingsImage.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.settingsImage.AnimationInterval = 25;
			this.settingsImage.BackColor = System.Drawing.Color.Transparent;
			this.settingsImage.CurrentStep = 0;
			this.settingsImage.Image = null;
			this.settingsImage.Location = new System.Drawing.Point(3, 8);
			this.settingsImage.Name = "settingsImage";
			this.settingsImage.PercentageFinal = 100D;
			// Overwritten to 100 in the constructor.
			this.settingsImage.PercentageInitial = 80D;
			this.settingsImage.PictureAlignment = meldanix.views.custom.controls.PictureAlignments.Center;
			this.settingsImage.Size = new System.Drawing.Size(16, 16);
			this.settingsImage.TabIndex = 5;
			this.settingsImage.TabStop = false;
			this.settingsImage.Text = "dynamicPictureBox1";
			this.settingsImage.TimeToFinishAnimation = 0.2D;
			this.settingsImage.ToolTipText = "";
			// 
			// settingsLink
			// 
			this.settingsLink.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.settingsLink.ApplyDialogStyle = true;
			this.settingsLink.AutoSize = true;
			this.settingsLink.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
			this.settingsLink.Location = new System.Drawing.Point(25, 9);
			this.settingsLink.Name = "settingsLink";
			this.settingsLink.Size = new System.Drawing.Size(63, 13);
			this.settingsLink.TabIndex = 0;
			this.settingsLink.TabStop = true;
			this.settingsLink.Text = "settingsLink";
			this.settingsLink.TitleStyle = true;
			// The settings and support handlers are attached here; the feedback one is attached in
			// the constructor.
			this.settingsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.settingsLink_LinkClicked);
			// 
			// supportImage
			// 
			this.supportImage.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.supportImage.AnimationInterval = 25;
			this.supportImage.BackColor = System.Drawing.Color.Transparent;
			this.supportImage.CurrentStep = 0;
			this.supportImage.Image = null;
			this.supportImage.Location = new System.Drawing.Point(209, 8);
			this.supportImage.Name = "supportImage";
			this.supportImage.PercentageFinal = 100D;
			this.supportImage.PercentageInitial = 80D;
			this.supportImage.PictureAlignment = meldanix.views.custom.controls.PictureAlignments.Top;
			this.supportImage.Size = new System.Drawing.Size(16, 16);
			this.supportImage.TabIndex = 0;
			this.supportImage.TabStop = false;
			this.supportImage.Text = "dynamicPictureBox1";
			this.supportImage.TimeToFinishAnimation = 0.2D;
			this.supportImage.ToolTipText = "";
			// 
			// supportLink
			// 
			this.supportLink.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.supportLink.ApplyDialogStyle = true;
			this.supportLink.AutoSize = true;
			this.supportLink.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
			this.supportLink.Location = new System.Drawing.Point(231, 9);
			this.supportLink.Name = "supportLink";
			this.supportLink.Size = new System.Drawing.Size(62, 13);
			this.supportLink.TabIndex = 1;
			this.supportLink.TabStop = true;
			this.supportLink.Text = "supportLink";
			this.supportLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.supportLink_LinkClicked);
			// 
			// feedbackImage
			// 
			this.feedbackImage.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.feedbackImage.AnimationInterval = 25;
			this.feedbackImage.BackColor = System.Drawing.Color.Transparent;
			this.feedbackImage.CurrentStep = 0;
			this.feedbackImage.Image = null;
			this.feedbackImage.Location = new System.Drawing.Point(415, 8);
			this.feedbackImage.Name = "feedbackImage";
			this.feedbackImage.PercentageFinal = 100D;
			this.feedbackImage.PercentageInitial = 80D;
			this.feedbackImage.PictureAlignment = meldanix.views.custom.controls.PictureAlignments.Top;
			this.feedbackImage.Size = new System.Drawing.Size(16, 16);
			this.feedbackImage.TabIndex = 0;
			this.feedbackImage.TabStop = false;
			this.feedbackImage.Text = "dynamicPictureBox1";
			this.feedbackImage.TimeToFinishAnimation = 0.2D;
			this.feedbackImage.ToolTipText = "";
			// 
			// feedbackLink
			// 
			this.feedbackLink.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.feedbackLink.ApplyDialogStyle = true;
			this.feedbackLink.AutoSize = true;
			// The constructor replaces this with AlwaysUnderline.
			this.feedbackLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.feedbackLink.Location = new System.Drawing.Point(437, 9);
			this.feedbackLink.Name = "feedbackLink";
			this.feedbackLink.Size = new System.Drawing.Size(72, 13);
			this.feedbackLink.TabIndex = 3;
			this.feedbackLink.TabStop = true;
			// The placeholder texts of the links and logo label are replaced by localized strings
			// in the constructor.
			this.feedbackLink.Text = "feedbackLink";
			// 
			// logoImage
			// 
			this.logoImage.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.logoImage.AnimationInterval = 25;
			this.logoImage.BackColor = System.Drawing.Color.Transparent;
			this.logoImage.CurrentStep = 0;
			this.logoImage.Image = null;
			this.logoImage.Location = new System.Drawing.Point(621, 8);
			this.logoImage.Name = "logoImage";
			this.logoImage.PercentageFinal = 100D;
			this.logoImage.PercentageInitial = 80D;
			this.logoImage.PictureAlignment = meldanix.views.custom.controls.PictureAlignments.Top;
			this.logoImage.Size = new System.Drawing.Size(16, 16);
			this.logoImage.TabIndex = 0;
			this.logoImage.TabStop = false;
			this.logoImage.Text = "dynamicPictureBox1";
			this.logoImage.TimeToFinishAnimation = 0.2D;
			this.logoImage.ToolTipText = "";
			// 
			// logoLabel
			// 
			this.logoLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.logoLabel.ApplyDialogStyle = true;
			this.logoLabel.AutoSize = true;
			this.logoLabel.Location = new System.Drawing.Point(643, 9);
			this.logoLabel.Name = "logoLabel";
			this.logoLabel.Size = new System.Drawing.Size(53, 13);
			this.logoLabel.TabIndex = 0;
			this.logoLabel.Text = "logoLabel";
			// 
			// CareCenterFooter
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.bodyPanel);
			this.Name = "CareCenterFooter";
			this.Size = new System.Drawing.Size(699, 32);
			this.Load += new System.EventHandler(this.CareCenterFooter_Load);
			// ResumeLayout(false) skips an immediate layout; the explicit PerformLayout then lays
			// out the panel once with all settings applied.
			this.bodyPanel.ResumeLayout(false);
			this.bodyPanel.PerformLayout();
			this.ResumeLayout(false);

			}
		#endregion
		}
	}
