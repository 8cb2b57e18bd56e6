/*
 * Assembles a tabbed test page that shows off custom controls, scriptlet views, log sysinfo text
 * and a drive scanner. The constructor runs InitializeComponent first and then fills images, adds
 * two GlossyButtons to the button tab and asks the scriptlet loader for solutions, whose callback
 * adds HtmlViews to solutionViewer. The log tab splits sysinfo text into one colored label per
 * block. The drive tab keeps shared state across its handlers: Init (button1_Click) rebuilds the
 * timers, the category table and the drive list, scanButton_Click starts or stops a
 * DriveStatistics scan, and ScanStopped returns the controls to idle. UpdateProgressBar and
 * UpdateSummary read the scanner's directory cache, scale byte counts by progressFactor and group
 * sizes by extension category for niceBytes to print.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.IO;
using meldanix.views.pages;
using meldanix.views.custom.controls;
using meldanix.views.custom.controls.iconslider;
using meldanix.views.custom.pages;
using meldanix.checks.hardware.health;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet;
using meldanix.models.scriptlet.views;
using meldanix.controllers;
using meldanix.models.checks.hardware;
using meldanix.models.checks.test.cpu.model;
using meldanix.models.checks.test.memory.model;
using meldanix.models.checks.test.video.model;
using meldanix.models.checks.test.audio.model;
using meldanix.models.checks.test.diskdrive.model;
using meldanix.models.checks.test.webcam.model;
using meldanix.models;
using meldanix.models.sysinfo;
using meldanix.models.sysinfo.log;
using meldanix.models.properties;
using meldanix.models.scriptlet.loader;
using meldanix.apps.diskutilityapp;
using meldanix.apps.diskutilityapp.util;
using formsview.controllers.actions.pagenav;
using PelviMex.Web.Client;
using meldanix.views.custom.controls.carecenter;
using meldanix.views.custom.utilities; 

namespace formsview.views.pages.home
{
	/// <summary>
	/// Test page whose tabs show the custom controls, solution views, log sysinfo and a drive
	/// scanner. The scanner tab needs Init pressed before a drive can be chosen.
	/// </summary>
	internal class SandBoxPage : UserControl
	{
		#region Private Members

		/// <summary>
		/// Container created first in InitializeComponent and handed to both DoubleBufferedPanel
		/// constructors and the DoubleBufferedTableLayoutPanel. Dispose releases it when disposing
		/// is true.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private SmartProgressBar progressBar;
        private SmartButton scanButton;
        private ComboBox driveComboBox;
        private TextBox textBox;
        private Label progressPath;
        /// <summary>
        /// Null until Init is pressed. Init then creates it with a 100 ms interval, and
        /// scanButton_Click starts it. Because the only Timer type in scope is the one from
        /// System.Windows.Forms, its Tick runs on the UI thread.
        /// </summary>
        private Timer progressTimer;
        /// <summary>
        /// Created by Init with a 1000 ms interval and started together with progressTimer when a
        /// scan begins.
        /// </summary>
        private Timer summaryTimer;

        // progress factor is used to decrease the amount of data the progress bar
        // is concerned with. this bar cannot handle large volumes of data this
        // factor describes using which power of two to place the progress bar
        // on a more handlable number then the actual file size
        private Int32 progressFactor = 1;

        // maps text names to a list of associated extensions
        private Dictionary<string, List<string>> extensionCategories = new Dictionary<string, List<string>>();
        // maps category names to a size
        private Dictionary<string, Int64> categorySizes = new Dictionary<string, Int64>();
        // Runner used to actually get the sizes of the different files for the different categories
        private DriveStatistics DriveScanner;

		private IconSliderControl iconSliderControl1;
        private SmartTabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private SmartLabel smartLabel6;
        private SmartLabel smartLabel5;
        private SmartLabel smartLabel4;
        private SmartLabel smartLabel3;
        private SmartLabel smartLabel2;
        private SmartLabel smartLabel1;
        private DoubleBufferedPanel panel1;
        private SmartLabel smartLabel18;
        private SmartLabel smartLabel17;
        private SmartLabel smartLabel12;
        private SmartLabel smartLabel11;
        private SmartLabel smartLabel16;
        private SmartLabel smartLabel10;
        private SmartLabel smartLabel15;
        private SmartLabel smartLabel9;
        private SmartLabel smartLabel14;
        private SmartLabel smartLabel8;
        private SmartLabel smartLabel13;
        private SmartLabel smartLabel7;
        private DynamicPictureBox dynamicPictureBox1;
        private SmartLabel smartLabel36;
        private SmartLabel smartLabel35;
        private SmartLabel smartLabel24;
        private SmartLabel smartLabel23;
        private SmartLabel smartLabel34;
        private SmartLabel smartLabel22;
        private SmartLabel smartLabel33;
        private SmartLabel smartLabel21;
        private SmartLabel smartLabel32;
        private SmartLabel smartLabel20;
        private SmartLabel smartLabel31;
        private SmartLabel smartLabel19;
        private DynamicPictureBox dynamicPictureBox9;
        private DynamicPictureBox dynamicPictureBox8;
        private DynamicPictureBox dynamicPictureBox6;
        private DynamicPictureBox dynamicPictureBox5;
        private DynamicPictureBox dynamicPictureBox7;
        private DynamicPictureBox dynamicPictureBox3;
        private DynamicPictureBox dynamicPictureBox4;
        private DynamicPictureBox dynamicPictureBox2;
        private TabPage tabPage4;
        private SmartButton regularImageButton;
        private ScaledImageButton scaledImageButton;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private RadioButton radioButton1;
        private CheckBox checkBox1;
        private SmartCheckBox smartCheckBox1;
        private SmartRadioButton smartRadioButton1;
        private TabPage tabPage7;
        private DoubleBufferedPanel doubleBufferedPanel1;
        private DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
        private SmartButton fillLogSysinfoButton;

		/// <summary>
		/// Receives the HtmlView controls built by OnSolutionsLoaded. It flows top-down and scrolls
		/// automatically when the views outgrow its 576 by 438 area.
		/// </summary>
		private FlowLayoutPanel solutionViewer;
        private TabPage tabPage8;
        private SmartButton reloadButton;
        private Button sysinfoButton;
        private Button button2;
        private TabPage tabPage9;
        private LttLiteScrollPanel lttLiteScrollPanel1;
        private LinkLabel linkLabel1;
        private Button button3;
        private SmartButton button1;
        
		#endregion 
		
		#region Public Methods

		/// <summary>
		/// Every control field used below is created inside InitializeComponent and is null before
		/// it runs, so that call has to stay first.
		/// </summary>
		public SandBoxPage()
		{
			InitializeComponent();
			
			//iconSliderControl1 is the instance of the icon slider control that was just added to this 
			//page / tab control

			SlidingIcon s1 = new SlidingIcon();
			// Icons are added to the slider in the order written here. The variable s3 is reused
			// for the later icons, but each one is a new SlidingIcon object, so reassigning the
			// local does not touch icons already added.
			s1.Image = ImageManager32x32.GetImage64( "webcam" );
			iconSliderControl1.AddSlidingIcon( s1 );

			SlidingIcon s2 = new SlidingIcon();
			s2.Image = ImageManager32x32.GetImage64( "globe" );
			iconSliderControl1.AddSlidingIcon( s2 );

			SlidingIcon s3 = new SlidingIcon();
			s3.Image = ImageManager32x32.GetImage64( "video" );
			iconSliderControl1.AddSlidingIcon( s3 );

			s3 = new SlidingIcon();
			s3.Image = ImageManager32x32.GetImage64( "network" );
			iconSliderControl1.AddSlidingIcon( s3 );

			s3 = new SlidingIcon();
			s3.Image = ImageManager32x32.GetImage64( "music_note" );
			iconSliderControl1.AddSlidingIcon( s3 );

			s3 = new SlidingIcon();
			s3.Image = ImageManager32x32.GetImage64( "floppy_disk" );
			iconSliderControl1.AddSlidingIcon( s3 );

			s3 = new SlidingIcon();
			s3.Image = ImageManager32x32.GetImage64( "akilok_red" );
			iconSliderControl1.AddSlidingIcon( s3 );


			// InitializeComponent leaves every picture box Image at null, so the images shown on
			// the Text & Images tab come only from these assignments.
			dynamicPictureBox1.Image = ImageManager32x32.GetImage64( "akilok_red" );
			dynamicPictureBox2.Image = ImageManager32x32.GetImage64( "application_icon" );
			dynamicPictureBox3.Image = ImageManager32x32.GetImage64( "akilok_green" );
			dynamicPictureBox4.Image = ImageManager32x32.GetImage64( "arrow_right" );
			dynamicPictureBox5.Image = ImageManager32x32.GetImage64( "warning" );
			dynamicPictureBox6.Image = ImageManager32x32.GetImage64( "arrow_left" );
			dynamicPictureBox7.Image = ImageManager32x32.GetImage64( "akilok_blue" );
			dynamicPictureBox8.Image = ImageManager32x32.GetImage64( "help" );
			dynamicPictureBox9.Image = ImageManager32x32.GetImage64( "akilok_yellow" );

			// regularImageButton takes a plain Image, while scaledImageButton gets the same
			// picture through its ScaledImage property, so the two can be compared side by side on
			// tabPage4.
			regularImageButton.Image = ImageManager32x32.GetImage32( "home" );
			scaledImageButton.ScaledImage = ImageManager32x32.GetImage32( "home" );

			// Created in code rather than in InitializeComponent, so it joins tabPage6 after that
			// tab's layout has already resumed. It shares the black ButtonTest tab with button2
			// and sysinfoButton.
			GlossyButton myRegularImageButton = new GlossyButton();
			myRegularImageButton.AutoSize = true;
			myRegularImageButton.Size = new Size( 1, 1 );
			myRegularImageButton.Padding = new Padding( 8, 8, 10, 10 );
			myRegularImageButton.Location = new Point( 200, 200 );
			myRegularImageButton.Image = ImageManager32x32.GetImage32( "application_icon" );
			myRegularImageButton.ImageAlign = ContentAlignment.MiddleCenter;
			// This button starts disabled. The "Enable Toggle" button holds it in Tag and flips
			// it.
			myRegularImageButton.Enabled = false;
			// sb_Click shows a message box. The button starts disabled, so that handler can only
			// fire after Enable Toggle has been pressed once.
			myRegularImageButton.Click += new EventHandler( sb_Click );
			this.tabPage6.Controls.Add( myRegularImageButton );

			GlossyButton myButton = new GlossyButton();
			myButton.Text = "Enable Toggle";
			myButton.AutoSize = true;
			myButton.Padding = new Padding( 8, 8, 10, 10 );
			myButton.Location = new Point( 100, 100 );
			// sb2_Click follows this Tag reference to find the button whose Enabled flag it flips.
			// Without it the toggle does nothing.
			myButton.Tag = myRegularImageButton;

			myButton.Click += new EventHandler( sb2_Click );
			this.tabPage6.Controls.Add( myButton );


			// Solutions load when the page is built. OnSolutionsLoaded adds the matching view to
			// solutionViewer.
			MainController.Instance.ScriptletLoader.LoadCategory( Category.Solution, OnSolutionsLoaded );


		}

		#endregion 
		
		#region Protected Methods

		/// <summary>
		/// When disposing is true, the components container is released along with the control tree
		/// in base.Dispose. When it is false, only base.Dispose runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Creates each control, suspends layout on every container while properties and children
        /// are set, wires the event handlers, and resumes layout at the end. Children are added to
        /// their parents before the parents resume, so the positions set here are applied in one
        /// pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new SmartTabControl();
            this.tabPage1 = new TabPage();
            this.iconSliderControl1 = new IconSliderControl();
            this.tabPage2 = new TabPage();
            this.tabPage3 = new TabPage();
            this.panel1 = new DoubleBufferedPanel(this.components);
            this.smartLabel36 = new SmartLabel();
            this.smartLabel35 = new SmartLabel();
            this.smartLabel24 = new SmartLabel();
            this.smartLabel23 = new SmartLabel();
            this.smartLabel18 = new SmartLabel();
            this.smartLabel34 = new SmartLabel();
            this.smartLabel17 = new SmartLabel();
            this.smartLabel12 = new SmartLabel();
            this.smartLabel22 = new SmartLabel();
            this.smartLabel11 = new SmartLabel();
            this.smartLabel33 = new SmartLabel();
            this.smartLabel16 = new SmartLabel();
            this.smartLabel1 = new SmartLabel();
            this.smartLabel21 = new SmartLabel();
            this.smartLabel10 = new SmartLabel();
            this.smartLabel32 = new SmartLabel();
            this.smartLabel15 = new SmartLabel();
            this.smartLabel2 = new SmartLabel();
            this.smartLabel20 = new SmartLabel();
            this.smartLabel9 = new SmartLabel();
            this.smartLabel31 = new SmartLabel();
            this.smartLabel14 = new SmartLabel();
            this.smartLabel6 = new SmartLabel();
            this.smartLabel19 = new SmartLabel();
            this.smartLabel8 = new SmartLabel();
            this.smartLabel13 = new SmartLabel();
            this.smartLabel3 = new SmartLabel();
            this.smartLabel7 = new SmartLabel();
            this.smartLabel5 = new SmartLabel();
            this.smartLabel4 = new SmartLabel();
            this.dynamicPictureBox9 = new DynamicPictureBox();
            this.dynamicPictureBox8 = new DynamicPictureBox();
            this.dynamicPictureBox6 = new DynamicPictureBox();
            this.dynamicPictureBox5 = new DynamicPictureBox();
            this.dynamicPictureBox7 = new DynamicPictureBox();
            this.dynamicPictureBox3 = new DynamicPictureBox();
            this.dynamicPictureBox4 = new DynamicPictureBox();
            this.dynamicPictureBox2 = new DynamicPictureBox();
            this.dynamicPictureBox1 = new DynamicPictureBox();
            this.tabPage4 = new TabPage();
            this.smartRadioButton1 = new SmartRadioButton();
            this.smartCheckBox1 = new SmartCheckBox();
            this.radioButton1 = new RadioButton();
            this.checkBox1 = new CheckBox();
            this.regularImageButton = new SmartButton();
            this.scaledImageButton = new ScaledImageButton();
            this.tabPage5 = new TabPage();
            this.reloadButton = new SmartButton();
            this.solutionViewer = new FlowLayoutPanel();
            this.tabPage6 = new TabPage();
            this.button2 = new Button();
            this.sysinfoButton = new Button();
            this.tabPage7 = new TabPage();
            this.doubleBufferedPanel1 = new DoubleBufferedPanel(this.components);
            this.doubleBufferedTableLayoutPanel1 = new DoubleBufferedTableLayoutPanel(this.components);
            this.fillLogSysinfoButton = new SmartButton();
            this.tabPage8 = new TabPage();
            this.button1 = new SmartButton();
            this.progressPath = new Label();
            this.progressBar = new SmartProgressBar();
            this.scanButton = new SmartButton();
            this.driveComboBox = new ComboBox();
            this.textBox = new TextBox();
            this.tabPage9 = new TabPage();
            this.lttLiteScrollPanel1 = new LttLiteScrollPanel();
            this.linkLabel1 = new LinkLabel();
            this.button3 = new Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.doubleBufferedPanel1.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(590, 501);
            this.tabControl1.TabIndex = 6;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.iconSliderControl1);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(582, 475);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Icon Slider Control";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // iconSliderControl1
            // 
            this.iconSliderControl1.BackColor = Color.Transparent;
            this.iconSliderControl1.BackDropImage = null;
            this.iconSliderControl1.Location = new Point(138, 162);
            this.iconSliderControl1.Name = "iconSliderControl1";
            this.iconSliderControl1.Size = new Size(306, 138);
            this.iconSliderControl1.TabIndex = 0;
            this.iconSliderControl1.Text = "iconSliderControl1";
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(582, 475);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Detailed Sysinfo Tree";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panel1);
            this.tabPage3.Controls.Add(this.dynamicPictureBox9);
            this.tabPage3.Controls.Add(this.dynamicPictureBox8);
            this.tabPage3.Controls.Add(this.dynamicPictureBox6);
            this.tabPage3.Controls.Add(this.dynamicPictureBox5);
            this.tabPage3.Controls.Add(this.dynamicPictureBox7);
            this.tabPage3.Controls.Add(this.dynamicPictureBox3);
            this.tabPage3.Controls.Add(this.dynamicPictureBox4);
            this.tabPage3.Controls.Add(this.dynamicPictureBox2);
            this.tabPage3.Controls.Add(this.dynamicPictureBox1);
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(582, 475);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Text & Images";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.smartLabel36);
            this.panel1.Controls.Add(this.smartLabel35);
            this.panel1.Controls.Add(this.smartLabel24);
            this.panel1.Controls.Add(this.smartLabel23);
            this.panel1.Controls.Add(this.smartLabel18);
            this.panel1.Controls.Add(this.smartLabel34);
            this.panel1.Controls.Add(this.smartLabel17);
            this.panel1.Controls.Add(this.smartLabel12);
            this.panel1.Controls.Add(this.smartLabel22);
            this.panel1.Controls.Add(this.smartLabel11);
            this.panel1.Controls.Add(this.smartLabel33);
            this.panel1.Controls.Add(this.smartLabel16);
            this.panel1.Controls.Add(this.smartLabel1);
            this.panel1.Controls.Add(this.smartLabel21);
            this.panel1.Controls.Add(this.smartLabel10);
            this.panel1.Controls.Add(this.smartLabel32);
            this.panel1.Controls.Add(this.smartLabel15);
            this.panel1.Controls.Add(this.smartLabel2);
            this.panel1.Controls.Add(this.smartLabel20);
            this.panel1.Controls.Add(this.smartLabel9);
            this.panel1.Controls.Add(this.smartLabel31);
            this.panel1.Controls.Add(this.smartLabel14);
            this.panel1.Controls.Add(this.smartLabel6);
            this.panel1.Controls.Add(this.smartLabel19);
            this.panel1.Controls.Add(this.smartLabel8);
            this.panel1.Controls.Add(this.smartLabel13);
            this.panel1.Controls.Add(this.smartLabel3);
            this.panel1.Controls.Add(this.smartLabel7);
            this.panel1.Controls.Add(this.smartLabel5);
            this.panel1.Controls.Add(this.smartLabel4);
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(226, 469);
            this.panel1.TabIndex = 2;
            this.panel1.ThisThumbScroll = true;
            // 
            // smartLabel36
            // 
            this.smartLabel36.ApplyDialogStyle = true;
            this.smartLabel36.AutoSize = true;
            this.smartLabel36.Location = new Point(3, 595);
            this.smartLabel36.Margin = new Padding(3);
            this.smartLabel36.Name = "smartLabel36";
            this.smartLabel36.Size = new Size(51, 13);
            this.smartLabel36.TabIndex = 0;
            this.smartLabel36.Text = "Header 1";
            this.smartLabel36.UseMnemonic = false;
            // 
            // smartLabel35
            // 
            this.smartLabel35.ApplyDialogStyle = true;
            this.smartLabel35.AutoSize = true;
            this.smartLabel35.Location = new Point(4, 630);
            this.smartLabel35.Margin = new Padding(3);
            this.smartLabel35.Name = "smartLabel35";
            this.smartLabel35.Size = new Size(51, 13);
            this.smartLabel35.TabIndex = 0;
            this.smartLabel35.Text = "Header 2";
            this.smartLabel35.UseMnemonic = false;
            // 
            // smartLabel24
            // 
            this.smartLabel24.ApplyDialogStyle = true;
            this.smartLabel24.AutoSize = true;
            this.smartLabel24.Location = new Point(3, 447);
            this.smartLabel24.Margin = new Padding(3);
            this.smartLabel24.Name = "smartLabel24";
            this.smartLabel24.Size = new Size(51, 13);
            this.smartLabel24.TabIndex = 0;
            this.smartLabel24.Text = "Header 1";
            this.smartLabel24.UseMnemonic = false;
            // 
            // smartLabel23
            // 
            this.smartLabel23.ApplyDialogStyle = true;
            this.smartLabel23.AutoSize = true;
            this.smartLabel23.Location = new Point(4, 482);
            this.smartLabel23.Margin = new Padding(3);
            this.smartLabel23.Name = "smartLabel23";
            this.smartLabel23.Size = new Size(51, 13);
            this.smartLabel23.TabIndex = 0;
            this.smartLabel23.Text = "Header 2";
            this.smartLabel23.UseMnemonic = false;
            // 
            // smartLabel18
            // 
            this.smartLabel18.ApplyDialogStyle = true;
            this.smartLabel18.AutoSize = true;
            this.smartLabel18.Location = new Point(3, 299);
            this.smartLabel18.Margin = new Padding(3);
            this.smartLabel18.Name = "smartLabel18";
            this.smartLabel18.Size = new Size(51, 13);
            this.smartLabel18.TabIndex = 0;
            this.smartLabel18.Text = "Header 1";
            this.smartLabel18.UseMnemonic = false;
            // 
            // smartLabel34
            // 
            this.smartLabel34.ApplyDialogStyle = true;
            this.smartLabel34.AutoSize = true;
            this.smartLabel34.Location = new Point(6, 728);
            this.smartLabel34.Margin = new Padding(3);
            this.smartLabel34.Name = "smartLabel34";
            this.smartLabel34.Size = new Size(32, 13);
            this.smartLabel34.TabIndex = 0;
            this.smartLabel34.Text = "Small";
            this.smartLabel34.UseMnemonic = false;
            // 
            // smartLabel17
            // 
            this.smartLabel17.ApplyDialogStyle = true;
            this.smartLabel17.AutoSize = true;
            this.smartLabel17.Location = new Point(4, 334);
            this.smartLabel17.Margin = new Padding(3);
            this.smartLabel17.Name = "smartLabel17";
            this.smartLabel17.Size = new Size(51, 13);
            this.smartLabel17.TabIndex = 0;
            this.smartLabel17.Text = "Header 2";
            this.smartLabel17.UseMnemonic = false;
            // 
            // smartLabel12
            // 
            this.smartLabel12.ApplyDialogStyle = true;
            this.smartLabel12.AutoSize = true;
            this.smartLabel12.Location = new Point(3, 151);
            this.smartLabel12.Margin = new Padding(3);
            this.smartLabel12.Name = "smartLabel12";
            this.smartLabel12.Size = new Size(51, 13);
            this.smartLabel12.TabIndex = 0;
            this.smartLabel12.Text = "Header 1";
            this.smartLabel12.UseMnemonic = false;
            // 
            // smartLabel22
            // 
            this.smartLabel22.ApplyDialogStyle = true;
            this.smartLabel22.AutoSize = true;
            this.smartLabel22.Location = new Point(6, 580);
            this.smartLabel22.Margin = new Padding(3);
            this.smartLabel22.Name = "smartLabel22";
            this.smartLabel22.Size = new Size(32, 13);
            this.smartLabel22.TabIndex = 0;
            this.smartLabel22.Text = "Small";
            this.smartLabel22.UseMnemonic = false;
            // 
            // smartLabel11
            // 
            this.smartLabel11.ApplyDialogStyle = true;
            this.smartLabel11.AutoSize = true;
            this.smartLabel11.Location = new Point(4, 186);
            this.smartLabel11.Margin = new Padding(3);
            this.smartLabel11.Name = "smartLabel11";
            this.smartLabel11.Size = new Size(51, 13);
            this.smartLabel11.TabIndex = 0;
            this.smartLabel11.Text = "Header 2";
            this.smartLabel11.UseMnemonic = false;
            // 
            // smartLabel33
            // 
            this.smartLabel33.ApplyDialogStyle = true;
            this.smartLabel33.AutoSize = true;
            this.smartLabel33.Location = new Point(4, 660);
            this.smartLabel33.Margin = new Padding(3);
            this.smartLabel33.Name = "smartLabel33";
            this.smartLabel33.Size = new Size(51, 13);
            this.smartLabel33.TabIndex = 0;
            this.smartLabel33.Text = "Header 3";
            this.smartLabel33.UseMnemonic = false;
            // 
            // smartLabel16
            // 
            this.smartLabel16.ApplyDialogStyle = true;
            this.smartLabel16.AutoSize = true;
            this.smartLabel16.Location = new Point(6, 432);
            this.smartLabel16.Margin = new Padding(3);
            this.smartLabel16.Name = "smartLabel16";
            this.smartLabel16.Size = new Size(32, 13);
            this.smartLabel16.TabIndex = 0;
            this.smartLabel16.Text = "Small";
            this.smartLabel16.UseMnemonic = false;
            // 
            // smartLabel1
            // 
            this.smartLabel1.ApplyDialogStyle = true;
            this.smartLabel1.AutoSize = true;
            this.smartLabel1.Location = new Point(3, 3);
            this.smartLabel1.Margin = new Padding(3);
            this.smartLabel1.Name = "smartLabel1";
            this.smartLabel1.Size = new Size(51, 13);
            this.smartLabel1.TabIndex = 0;
            this.smartLabel1.Text = "Header 1";
            this.smartLabel1.UseMnemonic = false;
            // 
            // smartLabel21
            // 
            this.smartLabel21.ApplyDialogStyle = true;
            this.smartLabel21.AutoSize = true;
            this.smartLabel21.Location = new Point(4, 512);
            this.smartLabel21.Margin = new Padding(3);
            this.smartLabel21.Name = "smartLabel21";
            this.smartLabel21.Size = new Size(51, 13);
            this.smartLabel21.TabIndex = 0;
            this.smartLabel21.Text = "Header 3";
            this.smartLabel21.UseMnemonic = false;
            // 
            // smartLabel10
            // 
            this.smartLabel10.ApplyDialogStyle = true;
            this.smartLabel10.AutoSize = true;
            this.smartLabel10.Location = new Point(6, 284);
            this.smartLabel10.Margin = new Padding(3);
            this.smartLabel10.Name = "smartLabel10";
            this.smartLabel10.Size = new Size(32, 13);
            this.smartLabel10.TabIndex = 0;
            this.smartLabel10.Text = "Small";
            this.smartLabel10.UseMnemonic = false;
            // 
            // smartLabel32
            // 
            this.smartLabel32.ApplyDialogStyle = true;
            this.smartLabel32.AutoSize = true;
            this.smartLabel32.Location = new Point(5, 709);
            this.smartLabel32.Margin = new Padding(3);
            this.smartLabel32.Name = "smartLabel32";
            this.smartLabel32.Size = new Size(40, 13);
            this.smartLabel32.TabIndex = 0;
            this.smartLabel32.Text = "Normal";
            this.smartLabel32.UseMnemonic = false;
            // 
            // smartLabel15
            // 
            this.smartLabel15.ApplyDialogStyle = true;
            this.smartLabel15.AutoSize = true;
            this.smartLabel15.Location = new Point(4, 364);
            this.smartLabel15.Margin = new Padding(3);
            this.smartLabel15.Name = "smartLabel15";
            this.smartLabel15.Size = new Size(51, 13);
            this.smartLabel15.TabIndex = 0;
            this.smartLabel15.Text = "Header 3";
            this.smartLabel15.UseMnemonic = false;
            // 
            // smartLabel2
            // 
            this.smartLabel2.ApplyDialogStyle = true;
            this.smartLabel2.AutoSize = true;
            this.smartLabel2.Location = new Point(4, 38);
            this.smartLabel2.Margin = new Padding(3);
            this.smartLabel2.Name = "smartLabel2";
            this.smartLabel2.Size = new Size(51, 13);
            this.smartLabel2.TabIndex = 0;
            this.smartLabel2.Text = "Header 2";
            this.smartLabel2.UseMnemonic = false;
            // 
            // smartLabel20
            // 
            this.smartLabel20.ApplyDialogStyle = true;
            this.smartLabel20.AutoSize = true;
            this.smartLabel20.Location = new Point(5, 561);
            this.smartLabel20.Margin = new Padding(3);
            this.smartLabel20.Name = "smartLabel20";
            this.smartLabel20.Size = new Size(40, 13);
            this.smartLabel20.TabIndex = 0;
            this.smartLabel20.Text = "Normal";
            this.smartLabel20.UseMnemonic = false;
            // 
            // smartLabel9
            // 
            this.smartLabel9.ApplyDialogStyle = true;
            this.smartLabel9.AutoSize = true;
            this.smartLabel9.Location = new Point(4, 216);
            this.smartLabel9.Margin = new Padding(3);
            this.smartLabel9.Name = "smartLabel9";
            this.smartLabel9.Size = new Size(51, 13);
            this.smartLabel9.TabIndex = 0;
            this.smartLabel9.Text = "Header 3";
            this.smartLabel9.UseMnemonic = false;
            // 
            // smartLabel31
            // 
            this.smartLabel31.ApplyDialogStyle = true;
            this.smartLabel31.AutoSize = true;
            this.smartLabel31.Location = new Point(5, 686);
            this.smartLabel31.Margin = new Padding(3);
            this.smartLabel31.Name = "smartLabel31";
            this.smartLabel31.Size = new Size(51, 13);
            this.smartLabel31.TabIndex = 0;
            this.smartLabel31.Text = "Header 4";
            this.smartLabel31.UseMnemonic = false;
            // 
            // smartLabel14
            // 
            this.smartLabel14.ApplyDialogStyle = true;
            this.smartLabel14.AutoSize = true;
            this.smartLabel14.Location = new Point(5, 413);
            this.smartLabel14.Margin = new Padding(3);
            this.smartLabel14.Name = "smartLabel14";
            this.smartLabel14.Size = new Size(40, 13);
            this.smartLabel14.TabIndex = 0;
            this.smartLabel14.Text = "Normal";
            this.smartLabel14.UseMnemonic = false;
            // 
            // smartLabel6
            // 
            this.smartLabel6.ApplyDialogStyle = true;
            this.smartLabel6.AutoSize = true;
            this.smartLabel6.Location = new Point(6, 136);
            this.smartLabel6.Margin = new Padding(3);
            this.smartLabel6.Name = "smartLabel6";
            this.smartLabel6.Size = new Size(32, 13);
            this.smartLabel6.TabIndex = 0;
            this.smartLabel6.Text = "Small";
            this.smartLabel6.UseMnemonic = false;
            // 
            // smartLabel19
            // 
            this.smartLabel19.ApplyDialogStyle = true;
            this.smartLabel19.AutoSize = true;
            this.smartLabel19.Location = new Point(5, 538);
            this.smartLabel19.Margin = new Padding(3);
            this.smartLabel19.Name = "smartLabel19";
            this.smartLabel19.Size = new Size(51, 13);
            this.smartLabel19.TabIndex = 0;
            this.smartLabel19.Text = "Header 4";
            this.smartLabel19.UseMnemonic = false;
            // 
            // smartLabel8
            // 
            this.smartLabel8.ApplyDialogStyle = true;
            this.smartLabel8.AutoSize = true;
            this.smartLabel8.Location = new Point(5, 265);
            this.smartLabel8.Margin = new Padding(3);
            this.smartLabel8.Name = "smartLabel8";
            this.smartLabel8.Size = new Size(40, 13);
            this.smartLabel8.TabIndex = 0;
            this.smartLabel8.Text = "Normal";
            this.smartLabel8.UseMnemonic = false;
            // 
            // smartLabel13
            // 
            this.smartLabel13.ApplyDialogStyle = true;
            this.smartLabel13.AutoSize = true;
            this.smartLabel13.Location = new Point(5, 390);
            this.smartLabel13.Margin = new Padding(3);
            this.smartLabel13.Name = "smartLabel13";
            this.smartLabel13.Size = new Size(51, 13);
            this.smartLabel13.TabIndex = 0;
            this.smartLabel13.Text = "Header 4";
            this.smartLabel13.UseMnemonic = false;
            // 
            // smartLabel3
            // 
            this.smartLabel3.ApplyDialogStyle = true;
            this.smartLabel3.AutoSize = true;
            this.smartLabel3.Location = new Point(4, 68);
            this.smartLabel3.Margin = new Padding(3);
            this.smartLabel3.Name = "smartLabel3";
            this.smartLabel3.Size = new Size(51, 13);
            this.smartLabel3.TabIndex = 0;
            this.smartLabel3.Text = "Header 3";
            this.smartLabel3.UseMnemonic = false;
            // 
            // smartLabel7
            // 
            this.smartLabel7.ApplyDialogStyle = true;
            this.smartLabel7.AutoSize = true;
            this.smartLabel7.Location = new Point(5, 242);
            this.smartLabel7.Margin = new Padding(3);
            this.smartLabel7.Name = "smartLabel7";
            this.smartLabel7.Size = new Size(51, 13);
            this.smartLabel7.TabIndex = 0;
            this.smartLabel7.Text = "Header 4";
            this.smartLabel7.UseMnemonic = false;
            // 
            // smartLabel5
            // 
            this.smartLabel5.ApplyDialogStyle = true;
            this.smartLabel5.AutoSize = true;
            this.smartLabel5.Location = new Point(5, 117);
            this.smartLabel5.Margin = new Padding(3);
            this.smartLabel5.Name = "smartLabel5";
            this.smartLabel5.Size = new Size(40, 13);
            this.smartLabel5.TabIndex = 0;
            this.smartLabel5.Text = "Normal";
            this.smartLabel5.UseMnemonic = false;
            // 
            // smartLabel4
            // 
            this.smartLabel4.ApplyDialogStyle = true;
            this.smartLabel4.AutoSize = true;
            this.smartLabel4.Location = new Point(5, 94);
            this.smartLabel4.Margin = new Padding(3);
            this.smartLabel4.Name = "smartLabel4";
            this.smartLabel4.Size = new Size(51, 13);
            this.smartLabel4.TabIndex = 0;
            this.smartLabel4.Text = "Header 4";
            this.smartLabel4.UseMnemonic = false;
            // 
            // dynamicPictureBox9
            // 
            this.dynamicPictureBox9.AnimationInterval = 25;
            this.dynamicPictureBox9.BackColor = Color.Transparent;
            this.dynamicPictureBox9.CurrentStep = 0;
            this.dynamicPictureBox9.Image = null;
            this.dynamicPictureBox9.Location = new Point(360, 134);
            this.dynamicPictureBox9.Margin = new Padding(0);
            this.dynamicPictureBox9.Name = "dynamicPictureBox9";
            this.dynamicPictureBox9.PercentageFinal = 100D;
            this.dynamicPictureBox9.PercentageInitial = 80D;
            this.dynamicPictureBox9.PictureAlignment = PictureAlignments.BottomRight;
            this.dynamicPictureBox9.Size = new Size(64, 64);
            this.dynamicPictureBox9.TabIndex = 1;
            this.dynamicPictureBox9.Text = "dynamicPictureBox1";
            this.dynamicPictureBox9.TimeToFinishAnimation = 0.17;
            this.dynamicPictureBox9.ToolTipText = "";
            this.dynamicPictureBox9.MouseLeave += new EventHandler(this.Shrink);
            this.dynamicPictureBox9.MouseEnter += new EventHandler(this.Grow);
            // 
            // dynamicPictureBox8
            // 
            this.dynamicPictureBox8.AnimationInterval = 25;
            this.dynamicPictureBox8.BackColor = Color.Transparent;
            this.dynamicPictureBox8.CurrentStep = 0;
            this.dynamicPictureBox8.Image = null;
            this.dynamicPictureBox8.Location = new Point(296, 134);
            this.dynamicPictureBox8.Margin = new Padding(0);
            this.dynamicPictureBox8.Name = "dynamicPictureBox8";
            this.dynamicPictureBox8.PercentageFinal = 100D;
            this.dynamicPictureBox8.PercentageInitial = 80D;
            this.dynamicPictureBox8.PictureAlignment = PictureAlignments.BottomCenter;
            this.dynamicPictureBox8.Size = new Size(64, 64);
            this.dynamicPictureBox8.TabIndex = 1;
            this.dynamicPictureBox8.Text = "dynamicPictureBox1";
            this.dynamicPictureBox8.TimeToFinishAnimation = 0.17;
            this.dynamicPictureBox8.ToolTipText = "";
            this.dynamicPictureBox8.MouseLeave += new EventHandler(this.Shrink);
            this.dynamicPictureBox8.MouseEnter += new EventHandler(this.Grow);
            // 
            // dynamicPictureBox6
            // 
            this.dynamicPictureBox6.AnimationInterval = 25;
            this.dynamicPictureBox6.BackColor = Color.Transparent;
            this.dynamicPictureBox6.CurrentStep = 0;
            this.dynamicPictureBox6.Image = null;
            this.dynamicPictureBox6.Location = new Point(360, 70);
            this.dynamicPictureBox6.Margin = new Padding(0);
            this.dynamicPictureBox6.Name = "dynamicPictureBox6";
            this.dynamicPictureBox6.PercentageFinal = 100D;
            this.dynamicPictureBox6.PercentageInitial = 80D;
            this.dynamicPictureBox6.PictureAlignment = PictureAlignments.MiddleRight;
            this.dynamicPictureBox6.Size = new Size(64, 64);
            this.dynamicPictureBox6.TabIndex = 1;
            this.dynamicPictureBox6.Text = "dynamicPictureBox1";
            this.dynamicPictureBox6.TimeToFinishAnimation = 0.17;
            this.dynamicPictureBox6.ToolTipText = "";
            this.dynamicPictureBox6.MouseLeave += new EventHandler(this.Shrink);
            this.dynamicPictureBox6.MouseEnter += new EventHandler(this.Grow);
            // 
            // dynamicPictureBox5
            // 
            this.dynamicPictureBox5.AnimationInterval = 25;
            this.dynamicPictureBox5.BackColor = Color.Transparent;
            this.dynamicPictureBox5.CurrentStep = 0;
            this.dynamicPictureBox5.Image = null;
            this.dynamicPictureBox5.Location = new Point(296, 70);
            this.dynamicPictureBox5.Margin = new Padding(0);
            this.dynamicPictureBox5.Name = "dynamicPictureBox5";
            this.dynamicPictureBox5.PercentageFinal = 100D;
            this.dynamicPictureBox5.PercentageInitial = 80D;
            this.dynamicPictureBox5.PictureAlignment = PictureAlignments.MiddleCenter;
            this.dynamicPictureBox5.Size = new Size(64, 64);
            this.dynamicPictureBox5.TabIndex = 1;
            this.dynamicPictureBox5.Text = "dynamicPictureBox1";
            this.dynamicPictureBox5.TimeToFinishAnimation = 0.17;
            this.dynamicPictureBox5.ToolTipText = "";
            this.dynamicPictureBox5.MouseLeave += new EventHandler(this.Shrink);
            this.dynamicPictureBox5.MouseEnter += new EventHandler(this.Grow);
            // 
            // dynamicPictureBox7
            // 
            this.dynamicPictureBox7.AnimationInterval = 25;
            this.dynamicPictureBox7.BackColor = Color.Transparent;
            this.dynamicPictureBox7.CurrentStep = 0;
            this.dynamicPictureBox7.Image = null;
            this.dynamicPictureBox7.Location = new Point(232, 134);
            this.dynamicPictureBox7.Margin = new Padding(0);
            this.dynamicPictureBox7.Name = "dynamicPictureBox7";
            this.dynamicPictureBox7.PercentageFinal = 100D;
            this.dynamicPictureBox7.PercentageInitial = 80D;
            this.dynamicPictureBox7.PictureAlignment = PictureAlignments.BottomLeft;
            this.dynamicPictureBox7.Size = new Size(64, 64);
            this.dynamicPictureBox7.TabIndex = 1;
            this.dynamicPictureBox7.Text = "dynamicPictureBox1";
            this.dynamicPictureBox7.TimeToFinishAnimation = 0.17;
            this.dynamicPictureBox7.ToolTipText = "";
            this.dynamicPictureBox7.MouseLeave += new EventHandler(this.Shrink);
            this.dynamicPictureBox7.MouseEnter += new EventHandler(this.Grow);
            // 
            // dynamicPictureBox3
            // 
            this.dynamicPictureBox3.AnimationInterval = 25;
            this.dynamicPictureBox3.BackColor = Color.Transparent;
            this.dynamicPictureBox3.CurrentStep = 0;
            this.dynamicPictureBox3.Image = null;
            this.dynamicPictureBox3.Location = new Point(360, 6);
            this.dynamicPictureBox3.Margin = new Padding(0);
            this.dynamicPictureBox3.Name = "dynamicPictureBox3";
            this.dynamicPictureBox3.PercentageFinal = 100D;
            this.dynamicPictureBox3.PercentageInitial = 80D;
            this.dynamicPictureBox3.PictureAlignment = PictureAlignments.TopRight;
            this.dynamicPictureBox3.Size = new Size(64, 64);
            this.dynamicPictureBox3.TabIndex = 1;
            this.dynamicPictureBox3.Text = "dynamicPictureBox1";
            this.dynamicPictureBox3.TimeToFinishAnimation = 0.17;
            this.dynamicPictureBox3.ToolTipText = "";
            this.dynamicPictureBox3.MouseLeave += new EventHandler(this.Shrink);
            this.dynamicPictureBox3.MouseEnter += new EventHandler(this.Grow);
            // 
            // dynamicPictureBox4
            // 
            this.dynamicPictureBox4.AnimationInterval = 25;
            this.dynamicPictureBox4.BackColor = Color.Transparent;
            this.dynamicPictureBox4.CurrentStep = 0;
            this.dynamicPictureBox4.Image = null;
            this.dynamicPictureBox4.Location = new Point(232, 70);
            this.dynamicPictureBox4.Margin = new Padding(0);
            this.dynamicPictureBox4.Name = "dynamicPictureBox4";
            this.dynamicPictureBox4.PercentageFinal = 100D;
            this.dynamicPictureBox4.PercentageInitial = 80D;
            this.dynamicPictureBox4.PictureAlignment = PictureAlignments.MiddleLeft;
            this.dynamicPictureBox4.Size = new Size(64, 64);
            this.dynamicPictureBox4.TabIndex = 1;
            this.dynamicPictureBox4.Text = "dynamicPictureBox1";
            this.dynamicPictureBox4.TimeToFinishAnimation = 0.17;
            this.dynamicPictureBox4.ToolTipText = "";
            this.dynamicPictureBox4.MouseLeave += new EventHandler(this.Shrink);
            this.dynamicPictureBox4.MouseEnter += new EventHandler(this.Grow);
            // 
            // dynamicPictureBox2
            // 
            this.dynamicPictureBox2.AnimationInterval = 25;
            this.dynamicPictureBox2.BackColor = Color.Transparent;
            this.dynamicPictureBox2.CurrentStep = 0;
            this.dynamicPictureBox2.Image = null;
            this.dynamicPictureBox2.Location = new Point(296, 6);
            this.dynamicPictureBox2.Margin = new Padding(0);
            this.dynamicPictureBox2.Name = "dynamicPictureBox2";
            this.dynamicPictureBox2.PercentageFinal = 100D;
            this.dynamicPictureBox2.PercentageInitial = 80D;
            this.dynamicPictureBox2.PictureAlignment = PictureAlignments.TopCenter;
            this.dynamicPictureBox2.Size = new Size(64, 64);
            this.dynamicPictureBox2.TabIndex = 1;
            this.dynamicPictureBox2.Text = "dynamicPictureBox1";
            this.dynamicPictureBox2.TimeToFinishAnimation = 0.17;
            this.dynamicPictureBox2.ToolTipText = "";
            this.dynamicPictureBox2.MouseLeave += new EventHandler(this.Shrink);
            this.dynamicPictureBox2.MouseEnter += new EventHandler(this.Grow);
            // 
            // dynamicPictureBox1
            // 
            this.dynamicPictureBox1.AnimationInterval = 25;
            this.dynamicPictureBox1.BackColor = Color.Transparent;
            this.dynamicPictureBox1.CurrentStep = 0;
            this.dynamicPictureBox1.Image = null;
            this.dynamicPictureBox1.Location = new Point(232, 6);
            this.dynamicPictureBox1.Margin = new Padding(0);
            this.dynamicPictureBox1.Name = "dynamicPictureBox1";
            this.dynamicPictureBox1.PercentageFinal = 100D;
            this.dynamicPictureBox1.PercentageInitial = 80D;
            this.dynamicPictureBox1.PictureAlignment = PictureAlignments.TopLeft;
            this.dynamicPictureBox1.Size = new Size(64, 64);
            this.dynamicPictureBox1.TabIndex = 1;
            this.dynamicPictureBox1.Text = "dynamicPictureBox1";
            this.dynamicPictureBox1.TimeToFinishAnimation = 0.17;
            this.dynamicPictureBox1.ToolTipText = "";
            this.dynamicPictureBox1.MouseLeave += new EventHandler(this.Shrink);
            this.dynamicPictureBox1.MouseEnter += new EventHandler(this.Grow);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.smartRadioButton1);
            this.tabPage4.Controls.Add(this.smartCheckBox1);
            this.tabPage4.Controls.Add(this.radioButton1);
            this.tabPage4.Controls.Add(this.checkBox1);
            this.tabPage4.Controls.Add(this.regularImageButton);
            this.tabPage4.Controls.Add(this.scaledImageButton);
            this.tabPage4.Location = new Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new Padding(3);
            this.tabPage4.Size = new Size(582, 475);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Scaled Image Button";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // smartRadioButton1
            // 
            this.smartRadioButton1.AutoSize = true;
            this.smartRadioButton1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.smartRadioButton1.Location = new Point(306, 96);
            this.smartRadioButton1.MinimumSize = new Size(185, 28);
            this.smartRadioButton1.Name = "smartRadioButton1";
            this.smartRadioButton1.Oversized = true;
            this.smartRadioButton1.Padding = new Padding(0, 0, 10, 0);
            this.smartRadioButton1.Size = new Size(185, 28);
            this.smartRadioButton1.TabIndex = 6;
            this.smartRadioButton1.TabStop = true;
            this.smartRadioButton1.Text = "smartRadioButton1";
            this.smartRadioButton1.UseVisualStyleBackColor = true;
            // 
            // smartCheckBox1
            // 
            this.smartCheckBox1.AutoSize = true;
            this.smartCheckBox1.Location = new Point(306, 130);
            this.smartCheckBox1.MinimumSize = new Size(65, 28);
            this.smartCheckBox1.Name = "smartCheckBox1";
            this.smartCheckBox1.Oversized = true;
            this.smartCheckBox1.Padding = new Padding(0, 0, 10, 0);
            this.smartCheckBox1.Size = new Size(159, 28);
            this.smartCheckBox1.TabIndex = 5;
            this.smartCheckBox1.Text = "asdfasddasdfasdfasdfasdf";
            this.smartCheckBox1.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new Point(306, 57);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(226, 17);
            this.radioButton1.TabIndex = 4;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "radioButton1 asdf asdf asdf asd fasdf asd f";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(306, 34);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(80, 17);
            this.checkBox1.TabIndex = 3;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // regularImageButton
            // 
            this.regularImageButton.ApplyDialogStyle = true;
            this.regularImageButton.Location = new Point(79, 46);
            this.regularImageButton.Name = "regularImageButton";
            this.regularImageButton.Size = new Size(38, 38);
            this.regularImageButton.TabIndex = 2;
            this.regularImageButton.ToolTipText = "";
            this.regularImageButton.UseVisualStyleBackColor = true;
            // 
            // scaledImageButton
            // 
            this.scaledImageButton.Location = new Point(35, 46);
            this.scaledImageButton.Name = "scaledImageButton";
            this.scaledImageButton.ScaledImage = null;
            this.scaledImageButton.Size = new Size(38, 38);
            this.scaledImageButton.TabIndex = 0;
            this.scaledImageButton.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.reloadButton);
            this.tabPage5.Controls.Add(this.solutionViewer);
            this.tabPage5.Location = new Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new Padding(3);
            this.tabPage5.Size = new Size(582, 475);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Solution Demo";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // reloadButton
            // 
            this.reloadButton.ApplyDialogStyle = true;
            this.reloadButton.Location = new Point(460, 3);
            this.reloadButton.Name = "reloadButton";
            this.reloadButton.Size = new Size(116, 33);
            this.reloadButton.TabIndex = 5;
            this.reloadButton.Text = "Reload Solutions";
            this.reloadButton.ToolTipText = "";
            this.reloadButton.UseVisualStyleBackColor = true;
            this.reloadButton.Click += new EventHandler(this.reloadButton_Click);
            // 
            // solutionViewer
            // 
            this.solutionViewer.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.solutionViewer.AutoScroll = true;
            this.solutionViewer.FlowDirection = FlowDirection.TopDown;
            this.solutionViewer.Location = new Point(2, 39);
            this.solutionViewer.Name = "solutionViewer";
            this.solutionViewer.Size = new Size(576, 438);
            this.solutionViewer.TabIndex = 4;
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = Color.Black;
            this.tabPage6.Controls.Add(this.button2);
            this.tabPage6.Controls.Add(this.sysinfoButton);
            this.tabPage6.Location = new Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new Padding(3);
            this.tabPage6.Size = new Size(582, 475);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "ButtonTest";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.AutoSize = true;
            this.button2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.button2.Location = new Point(106, 42);
            this.button2.Name = "button2";
            this.button2.Size = new Size(121, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "Drive Space Manager";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // sysinfoButton
            // 
            this.sysinfoButton.AutoSize = true;
            this.sysinfoButton.Location = new Point(106, 81);
            this.sysinfoButton.Name = "sysinfoButton";
            this.sysinfoButton.Size = new Size(106, 23);
            this.sysinfoButton.TabIndex = 0;
            this.sysinfoButton.Text = "System Information";
            this.sysinfoButton.UseVisualStyleBackColor = true;
            this.sysinfoButton.Click += new EventHandler(this.sysinfoButton_Click);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.doubleBufferedPanel1);
            this.tabPage7.Controls.Add(this.fillLogSysinfoButton);
            this.tabPage7.Location = new Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new Padding(3);
            this.tabPage7.Size = new Size(582, 475);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "LogSysinfo";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // doubleBufferedPanel1
            // 
            this.doubleBufferedPanel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.doubleBufferedPanel1.AutoScroll = true;
            this.doubleBufferedPanel1.Controls.Add(this.doubleBufferedTableLayoutPanel1);
            this.doubleBufferedPanel1.Location = new Point(6, 6);
            this.doubleBufferedPanel1.Name = "doubleBufferedPanel1";
            this.doubleBufferedPanel1.Size = new Size(567, 434);
            this.doubleBufferedPanel1.TabIndex = 2;
            this.doubleBufferedPanel1.ThisThumbScroll = true;
            // 
            // doubleBufferedTableLayoutPanel1
            // 
            this.doubleBufferedTableLayoutPanel1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.doubleBufferedTableLayoutPanel1.ColumnCount = 1;
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.doubleBufferedTableLayoutPanel1.Location = new Point(3, 3);
            this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            this.doubleBufferedTableLayoutPanel1.RowCount = 1;
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 1F));
            this.doubleBufferedTableLayoutPanel1.Size = new Size(0, 0);
            this.doubleBufferedTableLayoutPanel1.TabIndex = 0;
            // 
            // fillLogSysinfoButton
            // 
            this.fillLogSysinfoButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.fillLogSysinfoButton.ApplyDialogStyle = true;
            this.fillLogSysinfoButton.Location = new Point(19, 446);
            this.fillLogSysinfoButton.Name = "fillLogSysinfoButton";
            this.fillLogSysinfoButton.Size = new Size(112, 23);
            this.fillLogSysinfoButton.TabIndex = 1;
            this.fillLogSysinfoButton.Text = "Fill with Log Sysinfo";
            this.fillLogSysinfoButton.ToolTipText = "";
            this.fillLogSysinfoButton.UseVisualStyleBackColor = true;
            this.fillLogSysinfoButton.Click += new EventHandler(this.fillLogSysinfoButton_Click);
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.button1);
            this.tabPage8.Controls.Add(this.progressPath);
            this.tabPage8.Controls.Add(this.progressBar);
            this.tabPage8.Controls.Add(this.scanButton);
            this.tabPage8.Controls.Add(this.driveComboBox);
            this.tabPage8.Controls.Add(this.textBox);
            this.tabPage8.Location = new Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new Size(582, 475);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "Hard Drive Scanner";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button1.ApplyDialogStyle = true;
            this.button1.Location = new Point(309, 3);
            this.button1.Name = "button1";
            this.button1.Size = new Size(267, 76);
            this.button1.TabIndex = 15;
            this.button1.Text = "Init";
            this.button1.ToolTipText = "";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // progressPath
            // 
            this.progressPath.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.progressPath.Location = new Point(306, 132);
            this.progressPath.Name = "progressPath";
            this.progressPath.Size = new Size(270, 42);
            this.progressPath.TabIndex = 14;
            this.progressPath.Text = "progressPath";
            this.progressPath.Visible = false;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.progressBar.Location = new Point(306, 114);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(270, 15);
            this.progressBar.Style = ProgressBarStyle.Blocks;
            this.progressBar.TabIndex = 13;
            this.progressBar.Visible = false;
            // 
            // scanButton
            // 
            this.scanButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.scanButton.ApplyDialogStyle = true;
            this.scanButton.Location = new Point(488, 85);
            this.scanButton.Name = "scanButton";
            this.scanButton.Size = new Size(88, 23);
            this.scanButton.TabIndex = 12;
            this.scanButton.Text = "Start Scan";
            this.scanButton.ToolTipText = "";
            this.scanButton.UseVisualStyleBackColor = true;
            this.scanButton.Click += new EventHandler(this.scanButton_Click);
            // 
            // driveComboBox
            // 
            this.driveComboBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.driveComboBox.FormattingEnabled = true;
            this.driveComboBox.Location = new Point(306, 87);
            this.driveComboBox.Name = "driveComboBox";
            this.driveComboBox.Size = new Size(176, 21);
            this.driveComboBox.TabIndex = 11;
            // 
            // textBox
            // 
            this.textBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.textBox.Location = new Point(3, 3);
            this.textBox.Multiline = true;
            this.textBox.Name = "textBox";
            this.textBox.ReadOnly = true;
            this.textBox.ScrollBars = ScrollBars.Both;
            this.textBox.Size = new Size(297, 469);
            this.textBox.TabIndex = 10;
            this.textBox.Text = "Console:\r\n";
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.lttLiteScrollPanel1);
            this.tabPage9.Location = new Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new Size(582, 475);
            this.tabPage9.TabIndex = 8;
            this.tabPage9.Text = "Ltt Scroll Panel";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // lttLiteScrollPanel1
            // 
            this.lttLiteScrollPanel1.AutoSize = true;
            this.lttLiteScrollPanel1.BackColor = SystemColors.Control;
            this.lttLiteScrollPanel1.Dock = DockStyle.Fill;
            this.lttLiteScrollPanel1.Location = new Point(0, 0);
            this.lttLiteScrollPanel1.Margin = new Padding(0);
            this.lttLiteScrollPanel1.MinimumSize = new Size(30, 20);
            this.lttLiteScrollPanel1.Name = "lttLiteScrollPanel1";
            this.lttLiteScrollPanel1.Size = new Size(582, 475);
            this.lttLiteScrollPanel1.TabIndex = 0;
            this.lttLiteScrollPanel1.Content.Add(this.button3);
            this.lttLiteScrollPanel1.Content.Add(this.linkLabel1);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new Point(350, 209);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(55, 13);
            this.linkLabel1.TabIndex = 1;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "linkLabel1";
            // 
            // button3
            // 
            this.button3.Location = new Point(308, 1032);
            this.button3.Name = "button3";
            this.button3.Size = new Size(75, 23);
            this.button3.TabIndex = 2;
            this.button3.Text = "button3";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // SandBoxPage
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.tabControl1);
            this.Name = "SandBoxPage";
            this.Size = new Size(590, 501);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.doubleBufferedPanel1.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region private methods
        /// <summary>
        /// Click target of the disabled GlossyButton built in the constructor. It only runs after
        /// Enable Toggle has enabled that button.
        /// </summary>
        private void sb_Click(object sender, EventArgs e)
        {
            MeldanixMessageBox.Show( "Click!!" );
        }

        private void sb2_Click(object sender, EventArgs e)
        {
            // Only a GlossyButton whose Tag holds another GlossyButton does anything: the tagged
            // button's Enabled flag is flipped.
            if (sender is GlossyButton)
            {
                GlossyButton sb = sender as GlossyButton;
                if (sb.Tag is GlossyButton)
                {
                    sb = sb.Tag as GlossyButton;
                    sb.Enabled = !sb.Enabled;
                }
            }

        }

		/// <summary>
		/// The cast assumes the sender is a DynamicPictureBox. These handlers are only attached to
		/// the picture boxes on the images tab.
		/// </summary>
		private void Grow( object sender , EventArgs e ) 
		{
			( ( DynamicPictureBox )( sender ) ).StartGrow();
		}
		
		/// <summary>
		/// Paired with Grow. MouseEnter starts the enlargement and MouseLeave reverses it. Both use
		/// PercentageInitial 80 and PercentageFinal 100 with TimeToFinishAnimation 0.17 as set in
		/// InitializeComponent. The cast throws InvalidCastException if the handler is attached to
		/// anything other than a DynamicPictureBox.
		/// </summary>
		private void Shrink( object sender , EventArgs e )
		{
			( ( DynamicPictureBox )( sender ) ).StartShrink();
		}

        private void OnOfferLoadComplete(List<ViewableScriptlet> viewableScriptlets)
        {
            int i = viewableScriptlets.Count;
        }
		

		/// <summary>
		/// Wraps each scriptlet in a SmallActionItem HtmlView and appends it to solutionViewer in
		/// list order. An empty list adds nothing.
		/// </summary>
		private void OnHealthActionItemLoadComplete( List<ViewableScriptlet> viewableScriptlets )
		{
			foreach ( ViewableScriptlet scriptlet in viewableScriptlets )
			{
				HtmlView healthActionItemLoadPanel = new HtmlView( DisplayStyle.SmallActionItem , "SandboxPage" , "MainTemplate" );
				healthActionItemLoadPanel.DisplayScriptlet( scriptlet );

				this.solutionViewer.Controls.Add( healthActionItemLoadPanel );
			}						
		}

		/// <summary>
		/// Of the loaded solutions, only the one named "BeginDiagnosis" is shown. Others are
		/// skipped.
		/// </summary>
		private ScriptletDisplayer OnSolutionsLoaded( List<ViewableScriptlet> solutions )
		{
			foreach ( ViewableScriptlet scriptlet in solutions )
			{
                // The name check is an exact, case-sensitive string match. If several loaded
                // solutions share that name, each one gets its own view.
                if (scriptlet.Name == "BeginDiagnosis")
				{
					HtmlView healthActionItemLoadPanel = new HtmlView( DisplayStyle.Solution , "SandboxPage" , "MainTemplate" );
					healthActionItemLoadPanel.DisplayScriptlet( scriptlet );
					this.solutionViewer.Controls.Add( healthActionItemLoadPanel );
				}
			}
            return null;
		}
        #endregion

        /// <summary>
        /// Rebuilds the LogSysinfo table. It collects text from a sysinfo walk, splits it into
        /// blocks, and adds one auto-height label per block in a single column, growing the table
        /// so the scrolling panel around it can reach the end.
        /// </summary>
        private void fillLogSysinfoButton_Click(object sender, EventArgs e)
        {
            // Row numbering restarts at 0 so new labels are placed from the first row.
            doubleBufferedTableLayoutPanel1.RowCount = 0;
            doubleBufferedTableLayoutPanel1.RowStyles.Clear();
            // The text handler collects output while the iterator walks the sysinfo. Its ToString
            // is read only after Iterate returns, so the split sees the full text.
            TextSysinfoForLogHandler textHandler = new TextSysinfoForLogHandler();

            SysinfoForLogIterator iter = new SysinfoForLogIterator(textHandler);
            iter.Iterate();
            
            // A new Random is created on each click, so each press gives a different set of row
            // colors.
            Random rand = new Random();

            // Sysinfo blocks are separated by a blank line. Each block becomes one label, and one
            // table row.
            string[] verticies = textHandler.ToString().Split(new string[] { Environment.NewLine + Environment.NewLine }, StringSplitOptions.None);
            SmartLabel sl;
            foreach(string s in verticies)
            {
                sl = new SmartLabel();
                sl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                // Width is copied from the table and the label is anchored left and right, so
                // AutoSizeVertical only changes its height as the text wraps.
                sl.Width = doubleBufferedTableLayoutPanel1.Width;
                sl.AutoSizeVertical = true;
                // unchecked is needed because 0xFF000000 is above int.MaxValue. OR-ing it in
                // forces full opacity, while Next(0xffffff) picks an RGB value below 0xFFFFFF.
                sl.BackColor = Color.FromArgb(unchecked((int)0xFF000000) | rand.Next(0xffffff));
                sl.Text = s;
                // The table grows by each label's height so the AutoScroll panel around it can
                // scroll to the last block.
                doubleBufferedTableLayoutPanel1.Height += sl.Height;
                // The post-increment places the label in the current row, then makes room for the
                // next one. The RowStyle added after it keeps one style per row.
                doubleBufferedTableLayoutPanel1.Controls.Add(sl, 0, doubleBufferedTableLayoutPanel1.RowCount++);
                doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            }
        }

        /// <summary>
        /// Sets up the drive scanner tab. Old timers and any running scan are detached first, so
        /// pressing Init again leaves no second set of Tick or stop handlers behind. Removing a
        /// handler with a new delegate works because delegates compare equal by target and method.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Both timers are null before the first Init, so these checks are what let the first
            // press get past cleanup.
            if (progressTimer != null)
            {
                progressTimer.Tick -= new EventHandler(progressTimer_Tick);
                progressTimer.Stop();
            }
            if (summaryTimer != null)
            {
                summaryTimer.Tick -= new EventHandler(summaryTimer_Tick);
                summaryTimer.Stop();
            }
            if (DriveScanner != null)
            {
                // The handler is removed before StopScan, so a stop event raised by the old
                // scanner cannot reset the controls after Init has rebuilt them.
                DriveScanner.OnScanStopped -= new DriveStatistics.UpdateEvent(ScanStopped);
                DriveScanner.StopScan();
                DriveScanner = null;
            }

            // Returns the tab to its idle look, with an empty console, an empty drive list, the
            // Start label and the progress controls hidden, before fresh timers and the drive list
            // are built.
            textBox.Text = "";
            driveComboBox.Items.Clear();
            driveComboBox.Enabled = true;
            scanButton.Text = "Start Scan";
            progressBar.Visible = false;
            progressPath.Visible = false;

            // Timers are created here but not started. scanButton_Click starts them, so nothing
            // ticks until a scan runs.
            progressTimer = new Timer();
            progressTimer.Interval = 100;
            progressTimer.Tick += new EventHandler(progressTimer_Tick);

            summaryTimer = new Timer();
            summaryTimer.Interval = 1000;
            summaryTimer.Tick += new EventHandler(summaryTimer_Tick);

            // The indexer assignment replaces any earlier list, so repeated Init calls do not
            // duplicate extensions.
            extensionCategories["Images"] = new List<string>();
            // Entries are lowercase strings with a leading dot. UpdateSummary matches them exactly
            // against the scanner's category keys, so a key differing in case or missing the dot
            // falls into Unknown.
            extensionCategories["Images"].AddRange(new string[] { ".jpg", ".jpeg", ".jpe", ".gif", ".png", ".bmp", ".pcx", ".tif", ".tiff", ".tga", ".img", ".psd", ".cpt" });
            extensionCategories["Audio"] = new List<string>();
            extensionCategories["Audio"].AddRange(new string[] { ".mp3", ".mp2", ".ogg", ".wav", ".au", ".ra", ".wma", ".aac", ".m4p", ".m4a" });
            extensionCategories["Video"] = new List<string>();
            extensionCategories["Video"].AddRange(new string[] { ".mpg", ".mpeg", ".mpe", ".qt", ".mov", ".avi", ".wmv", ".swf", ".tivo" });
            extensionCategories["Documents"] = new List<string>();
            extensionCategories["Documents"].AddRange(new string[] { ".doc", ".wpd", ".txt", ".rtf", ".pdf", ".xls", ".wb?", ".wq?" });
            extensionCategories["Programs"] = new List<string>();
            extensionCategories["Programs"].AddRange(new string[] { ".exe", ".dll", ".com", ".vxd", ".drv", ".sys", ".ocx", ".vbx" });
            extensionCategories["Packages"] = new List<string>();
            extensionCategories["Packages"].AddRange(new string[] { ".zip", ".gz", ".tar", ".tgz", ".taz", ".lzh", ".lha", ".arj", ".rar", ".cab", ".wad", ".pkg" });
            extensionCategories["Personal"] = new List<string>();
            extensionCategories["Personal"].AddRange(new string[] { @"\Windows\Desktop;\Documents and Settings" });
            extensionCategories["Program Files"] = new List<string>();
            extensionCategories["Program Files"].AddRange(new string[] { @"\Program Files" });
            extensionCategories["Windows"] = new List<string>();
            extensionCategories["Windows"].AddRange(new string[] { @"\WinNT;\Windows" });
            extensionCategories["Raw-Photos"] = new List<string>();
            extensionCategories["Raw-Photos"].AddRange(new string[] { ".meldanix", ".crw", ".cr2", ".nef", ".raf", ".orf", ".mrw", ".dng", ".kdc", ".thm" });
            extensionCategories["Source-Code"] = new List<string>();
            extensionCategories["Source-Code"].AddRange(new string[] { ".c", ".cc", ".cpp", ".h", ".hpp", ".hxx", ".cxx", ".asm", ".pas", ".s", ".m4", ".lsp", ".86", ".java", ".l", ".y", ".scm", ".pl", ".py" });
            extensionCategories["Object-Files"] = new List<string>();
            extensionCategories["Object-Files"].AddRange(new string[] { ".obj", ".res", ".o", ".lib", ".a", ".lo", ".la", ".pdb", ".pch", ".ilk", ".idb", ".plg", ".class", ".ncb", ".map" });
            extensionCategories["Vector-Art"] = new List<string>();
            extensionCategories["Vector-Art"].AddRange(new string[] { ".ai", ".ps", ".eps", ".wmf", ".emf", ".cdr", ".cmx", ".cgm", ".svg", ".wpg" });
            extensionCategories["Web-Docs"] = new List<string>();
            extensionCategories["Web-Docs"].AddRange(new string[] { ".htm", ".html", ".xml", ".css", ".js", ".php", ".php3", ".asp", ".aspx" });
            extensionCategories["CD-DVD"] = new List<string>();
            extensionCategories["CD-DVD"].AddRange(new string[] { ".iso", ".nrg", ".mdf" });
            // Left empty on purpose, so no key matches it directly. UpdateSummary adds to it every
            // size whose key matched no other list.
            extensionCategories["Unknown"] = new List<string>();
            extensionCategories["Unknown"].AddRange(new string[] { });

            // Every category key must exist in categorySizes before UpdateSummary runs, because it
            // adds with += through the indexer and that throws KeyNotFoundException for a missing
            // key.
            ResetCategoryCounts();

            // One worker per drive checks readiness off the UI thread, so a slow drive query does
            // not hold up the page. The combo box is filled in completion order, not drive letter
            // order.
            foreach (DriveInfo d in DriveInfo.GetDrives())
            {
                // Each worker handles exactly one drive and hands its DriveInfo through
                // RunWorkerAsync, so DoWork receives it as e.Argument.
                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += new DoWorkEventHandler(worker_DoWork);
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
                worker.RunWorkerAsync(d);
            }
        }
        
        /// <summary>
        /// Keys here mirror the extensionCategories keys set in Init one for one. A category added
        /// there must also be added here, or adding its size in UpdateSummary throws
        /// KeyNotFoundException.
        /// </summary>
        private void ResetCategoryCounts()
        {
            categorySizes["Images"] = 0;
            categorySizes["Audio"] = 0;
            categorySizes["Video"] = 0;
            categorySizes["Documents"] = 0;
            categorySizes["Programs"] = 0;
            categorySizes["Packages"] = 0;
            categorySizes["Personal"] = 0;
            categorySizes["Program Files"] = 0;
            categorySizes["Windows"] = 0;
            categorySizes["Raw-Photos"] = 0;
            categorySizes["Source-Code"] = 0;
            categorySizes["Object-Files"] = 0;
            categorySizes["Vector-Art"] = 0;
            categorySizes["Web-Docs"] = 0;
            categorySizes["CD-DVD"] = 0;
            categorySizes["Unknown"] = 0;
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // DoWork leaves Result null for a drive that is not ready, so the as-cast yields null
            // and that drive is skipped.
            DriveInfo d = e.Result as DriveInfo;
            if (d != null)
            {
                // RunWorkerCompleted is raised on the thread that started the worker, the UI
                // thread here, so touching the combo box is allowed. A DriveInfo shows its Name,
                // such as "C:\".
                driveComboBox.Items.Add(d);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread and only reads the DriveInfo. It touches no controls, so
        /// the UI work is left to the completed handler.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            DriveInfo d = e.Argument as DriveInfo;
            e.Result = null;
            // Drives that are not ready, such as an empty optical drive, return null and are never
            // listed.
            if (d != null && d.IsReady)
            {
                e.Result = d;
            }
        }

        /// <summary>
        /// Acts as a toggle: with no scanner it starts one, otherwise it asks the running one to
        /// stop. The combo box is only filled by Init, which also creates both timers. So when a
        /// drive can be selected, the timers exist.
        /// </summary>
        private void scanButton_Click(object sender, EventArgs e)
        {
            // A non-null DriveScanner means a scan is running. ScanStopped sets it back to null,
            // which turns the next click into a start again.
            if (DriveScanner == null)
            {
                // must have a drive selected to start scanning
                DriveInfo d = driveComboBox.SelectedItem as DriveInfo;
                // With no drive selected, for example before Init has filled the list, the click
                // changes nothing.
                if (d == null)
                {
                    return;
                }
                // Used space is total minus free space. This is the amount the progress bar counts
                // toward.
                Int64 size = d.TotalSize - d.TotalFreeSpace;
                // Reset for every scan, so a factor chosen for a large drive does not carry over
                // to a smaller one.
                progressFactor = 1;
                // Find the smallest shift, starting at 1, that fits the used size into Int32. For
                // 10 TB used (10 × 2^40 bytes), a shift of 12 gives 2,684,354,560, which is still
                // above Int32.MaxValue, so the loop stops at 13 (1,342,177,280). Even a small
                // drive is halved, because the factor never starts below 1.
                while ((size >> progressFactor) > Int32.MaxValue)
                {
                    ++progressFactor;
                }

                scanButton.Text = "Stop Scan";
                driveComboBox.Enabled = false;

                progressBar.Minimum = 0;
                // The loop above guarantees the shifted size fits in Int32, so this cast cannot
                // overflow. Value is scaled by the same factor in UpdateProgressBar.
                progressBar.Maximum = (Int32)(size >> progressFactor);
                progressBar.Value = 0;

                progressBar.Visible = true;

                progressPath.Text = "";
                progressPath.Visible = true;

                // Both timers start before the scanner, so the first ticks can see a scan in
                // progress.
                progressTimer.Start();
                summaryTimer.Start();

                // The scanner is bound to the selected drive. UpdateProgressBar and UpdateSummary
                // later read the root path back through its Driveinfo.
                DriveScanner = new DriveStatistics(d);
                // Subscribe before StartScan so a scan that stops at once still resets the
                // controls.
                DriveScanner.OnScanStopped += new DriveStatistics.UpdateEvent(ScanStopped);
                DriveScanner.StartScan();
            }
            else if (DriveScanner != null)
            {
                // Only asks the scanner to stop. The controls are reset when the scanner raises
                // OnScanStopped and ScanStopped runs.
                DriveScanner.StopScan();
            }
        }

        /// <summary>
        /// Restores the idle state of the tab when the scanner reports it has stopped.
        /// </summary>
        private void ScanStopped()
        {
            // Mirrors the idle state that Init sets, so the same drive or another one can be
            // scanned next.
            progressBar.Visible = false;
            progressPath.Visible = false;
            scanButton.Text = "Start Scan";
            driveComboBox.Enabled = true;
            progressTimer.Stop();
            // Clearing the field is what makes the next scanButton click start a new scan instead
            // of stopping one.
            DriveScanner = null;
        }

        /// <summary>
        /// The cache is keyed by full directory path, and the root entry's treefilesize is the byte
        /// total counted so far for the whole drive. When no scan is running, the method does
        /// nothing.
        /// </summary>
        private void UpdateProgressBar(Dictionary<string, DriveStatistics.DirectoryDetail> cache)
        {
            if (DriveScanner != null)
            {
                DriveInfo d = DriveScanner.Driveinfo;
                // The root's full path must already be a key in cache, because the Dictionary
                // indexer throws for a missing key. The null check below only covers a null value
                // stored under that key.
                DriveStatistics.DirectoryDetail root = cache[d.RootDirectory.FullName];
                if (root != null)
                {
                    // Value must be shifted by the same progressFactor as Maximum so both are on
                    // one scale. A 1 GiB tree with factor 13 shows as 131,072.
                    progressBar.Value = (Int32)(root.treefilesize >> progressFactor);
                }
            }
        }

        /// <summary>
        /// Rebuilds the console text from the scanner's per-extension totals. Each extension key is
        /// mapped to the first category list containing it, or to Unknown, and every non-empty
        /// category is printed through niceBytes.
        /// </summary>
        private void UpdateSummary(Dictionary<string,DriveStatistics.DirectoryDetail> cache)
        {
            if (DriveScanner != null)
            {
                StringBuilder summary = new StringBuilder();
                // Totals are rebuilt from zero on every call; without this reset each summary
                // would add onto the previous one.
                ResetCategoryCounts();

                // find our root path,
                DriveInfo d = DriveScanner.Driveinfo;
                // Same rule as the progress bar: the root path must be present in cache before a
                // summary is built.
                DriveStatistics.DirectoryDetail root = cache[d.RootDirectory.FullName];
                if (root != null)
                {
                    // add all extensions by category
                    foreach (string key in DriveScanner.TreefilecountByExtensionCategory.Keys)
                    {
                        bool found = false;
                        foreach (KeyValuePair<string,List<string>> pair in extensionCategories)
                        {
                            // Contains compares whole strings exactly and case-sensitively, so a
                            // key only counts toward an entry equal to it. The first category in
                            // dictionary enumeration order that matches wins, and break stops the
                            // same size being added twice.
                            if (pair.Value.Contains(key))
                            {
                                // TreefilesizeByExtensionCategory must hold every key found in
                                // TreefilecountByExtensionCategory, since this indexer throws for
                                // a missing key.
                                categorySizes[pair.Key] += DriveScanner.TreefilesizeByExtensionCategory[key];
                                found = true;
                                break;
                            }
                        }
                        if (found == false)
                        {
                            // if here there was no associated extension
                            categorySizes["Unknown"] += DriveScanner.TreefilesizeByExtensionCategory[key];
                        }
                    }
                }

                // output the count
                foreach (KeyValuePair<string, Int64> pair in categorySizes)
                {
                    // Categories that sum to zero are left out, so an empty scan leaves the text
                    // box blank.
                    if (pair.Value > 0)
                    {
                        // A line reads like "Images: \t1.50 GB". Categories appear in
                        // categorySizes enumeration order, and the tab lines up the values in the
                        // multiline text box.
                        summary.Append(pair.Key);
                        summary.Append(": \t");
                        summary.AppendLine(niceBytes(pair.Value));
                    }
                }

                // The whole text is replaced, so any earlier console output is lost.
                textBox.Text = summary.ToString();
            }
        }

        private void progressTimer_Tick(object sender, EventArgs e)
        {
            
        }

        private void summaryTimer_Tick(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Divide by 1024 until the value drops below 1024, capping at TB. 1536 gives "1.50 KB" and
        /// 2048 TB stays "2048.00 TB". The ".00" format has no digit before the point, so 0 bytes
        /// prints ".00 B". The decimal separator follows the current culture.
        /// </summary>
        private string niceBytes(long bytes)
        {
            // Each step divides by 1024 and returns at the first unit where the value is under
            // 1024. For example, 5,368,709,120 becomes 5,242,880 KB, then 5,120 MB, then 5 GB,
            // which prints "5.00 GB". A negative input is already below 1024 and is printed in B.
            double val = (double)bytes;
            if (val < 1024)
            {
                return val.ToString(".00") + " B";
            }
            val = val / 1024.0;
            // kilo
            if (val < 1024)
            {
                return val.ToString(".00") + " KB";
            }
            val = val / 1024.0;
            // mega
            if (val < 1024)
            {
                return val.ToString(".00") + " MB";
            }
            val = val / 1024.0;
            // giga
            if (val < 1024)
            {
                return val.ToString(".00") + " GB";
            }
            val = val / 1024.0;
            // terra
            return val.ToString(".00") + " TB";
        }

        /// <summary>
        /// Requests the Solution scriptlets again with the same callback as the constructor and
        /// empties solutionViewer of the views added before.
        /// </summary>
        private void reloadButton_Click(object sender, EventArgs e)
        {
            MainController.Instance.ScriptletLoader.LoadCategory(Category.Solution, OnSolutionsLoaded);
            this.solutionViewer.Controls.Clear();
        }

        /// <summary>
        /// Navigation goes through the controller's ActionManager by passing it a page action
        /// object. This page does not build the System Information page itself.
        /// </summary>
        private void sysinfoButton_Click(object sender, EventArgs e)
        {
            MainController.Instance.ActionManager.Execute(new
                ShowSystemInformationPage());
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Same pattern as sysinfoButton_Click: the disk utility page is opened by executing a
            // page action through ActionManager.
            MainController.Instance.ActionManager.Execute(new
                ShowDiskUtilityAppPage());
        }


	}
}
