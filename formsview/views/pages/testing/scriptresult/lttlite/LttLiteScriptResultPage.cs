/*
 * Builds a page that lists a script's multi-pass test runs in a scrolling table, grouped under one
 * heading row for each device. The constructor walks the runs in index order. It adds a device
 * heading whenever the device changes, then adds one result row per run that shares a single
 * summary dialog and is driven by a TestResultIterator. Each group's rows are passed to
 * TestUtility.FixTestNamesWhenDuplicates when the next heading starts and once more after the
 * loop. OnPaint draws a rounded background, the back button returns to the previous page, the
 * details button opens a modal HTML log, and Dispose releases the shared dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using PelviMex.GAPI;
using asapi;
using meldanix.controllers;
using meldanix.helpers.externalinterfaces;
using meldanix.helpers.Utilities;
using meldanix.models.properties;
using meldanix.models.script.scriptresult;
using meldanix.models.script;
using meldanix.models.test;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using meldanix.views.pages.testing.scriptresult;
using meldanix.views.pages.testing.scriptrunning;

namespace formsview.views.pages.testing.scriptresult.lttlite
{
  internal class LttLiteScriptResultPage : UserControl
  {
    static MeldanixLog LOG = MeldanixLog.GetLogger( typeof( LttLiteScriptResultPage ) );
    private UIScriptContainer uiScriptContainer;
    private Script script;
    private Device device;
    private TestRunSummaryDialog testRunSummaryDialog;
    private UtilOneTimeFocus uOneTimeFocus = new UtilOneTimeFocus();

    public LttLiteScriptResultPage( UIScriptContainer uiScriptContainer )
    {
      InitializeComponent();

      this.uiScriptContainer = uiScriptContainer;
      script = uiScriptContainer.Script;
      device = uiScriptContainer.Device;

      testingLabel.Text = MeldanixLocalization.GetString( "AbstractTestConfirmationPage.testresults" );
      backButton.Text = MeldanixLocalization.GetString( "back" );

      detailsButton.Text = MeldanixLocalization.GetString( "NetworkConnections.Details" );

      // One dialog is created here and handed to every result row; this page owns it and disposes
      // it in Dispose.
      testRunSummaryDialog = new TestRunSummaryDialog( script );

      Device _con = null;
      // Drops the designer's single percent row so RowCount counts only the rows added below.
      testPanel.RowCount = 0;
      testPanel.RowStyles.Clear();
      // Holds the rows of the current device group only, so duplicate-name fixing never mixes
      // tests from different groups.
      List<ITestNameHolder> lastTests = new List<ITestNameHolder>();
      // Alternates per row and is passed to each LttLiteTestResultRow, so rows in a group switch
      // between two styles.
      bool odd = false;
      for( uint _i = 0; _i < script.multiPassTestRunCount(); _i++ )
      {
        MultiPassTestRun tr = script.multiPassTestRunAtIndex( _i );
        // A heading is added only when the device differs from the previous run's, so runs for one
        // device that are not consecutive get separate headings. On the first pass lastTests is
        // still empty.
        if( _con == null || _con.guid() != tr.testRunSpec().device().guid() )
        {

          _con = tr.testRunSpec().device();
          SmartLabel deviceLabel = new SmartLabel();
          deviceLabel.Anchor = ( ( AnchorStyles ) ( AnchorStyles.Left | AnchorStyles.Right ) );
          deviceLabel.Height = 48;
          deviceLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
          deviceLabel.Image = MeldanixImageManager.GetImage48( _con.deviceType().iconName() );
          deviceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          deviceLabel.HighContrastAccessible = true;
          // The leading spaces move the text past the 48 pixel icon, since both are aligned middle
          // left.
          deviceLabel.Text = "              " + _con.deviceType().localizedDescription() + " - " + _con.name();
          testPanel.Controls.Add( deviceLabel, 0, testPanel.RowCount++ );
          testPanel.RowStyles.Add( new RowStyle() );

          // fix supplied names
          TestUtility.FixTestNamesWhenDuplicates( lastTests );
          lastTests.Clear();
          // Restarts the row shading so every group begins with the same row style.
          odd = false;
        }

        LttLiteTestResultRow _tr = new LttLiteTestResultRow( tr, odd );
        // The 20 pixel left margin indents each result row under its device heading.
        _tr.Margin = new Padding( 20, 0, 0, 0 );
        _tr.TestRunSummaryDialog = testRunSummaryDialog;
        
        

        _tr.Dock = DockStyle.Fill;
        // The iterator takes the row as its ITestResultHandler and is started before the row is
        // added to the panel.
        new TestResultIterator( tr, script, ( ITestResultHandler ) _tr ).Start();
        // RowCount is read and then incremented, so each control gets the next free row and
        // RowCount stays equal to the number of rows added.
        testPanel.Controls.Add( _tr, 0, testPanel.RowCount++ );
        testPanel.RowStyles.Add( new RowStyle() );

        lastTests.Add( _tr );
        odd = !odd;
      }

      // fix supplied names
      TestUtility.FixTestNamesWhenDuplicates( lastTests );

      // Set only after all rows are added, so the scroll range covers the whole list.
      scrollingPanel.AutoScrollMinSize = testPanel.Size;

      if( GAPIProvider.IsEnabled )
      {
        detailsButton.Enabled = false;
      }
    }

    protected override void OnPaint( PaintEventArgs e )
    {
      Graphics g = e.Graphics;
      base.OnPaint( e );

      // Starts from the control's full client size at the origin.
      Rectangle _r = new Rectangle( Point.Empty, Size );
      // Shrinks the rectangle by one pixel so the right and bottom edges of the outline stay
      // inside the control.
      _r.Width -= 1;
      _r.Height -= 1;
      // Uses a radius of 8 and curves the top and bottom corners.
      GraphicsPath _p = GraphicsUtility.RoundACorner( _r, 8, GraphicsUtility.CurveType.Top | GraphicsUtility.CurveType.Bottom );
      Brush _brush;

      // In high contrast mode the system control brush replaces the gray to white gradient.
      if( SystemInformation.HighContrast )
      {
        _brush = SystemBrushes.Control;
      }
      else
      {
        _brush = new LinearGradientBrush( _r, Color.Gray, Color.White, LinearGradientMode.Vertical );
      }

      g.FillPath( _brush, _p );

      // The white outline is drawn after the fill so the fill does not cover it.
      g.DrawPath( Pens.White, _p );
    }

    private void backButton_Click( object sender, EventArgs e )
    {
      // Navigation goes through the shared page history, so this page does not choose the target
      // page.
      MainController.Instance.ActionManager.PageHistory.GotoPreviousPage();
    }

    private void detailsButton_Click( object sender, EventArgs e )
    {
      DetailedHTMLTestLogForm _html = new DetailedHTMLTestLogForm( script, device );
      // Passing the parent form as owner keeps the log dialog above it, and ShowDialog blocks
      // until the dialog closes.
      _html.ShowDialog( this.ParentForm );
    }

    protected override void Dispose( bool disposing )
    {
      // The components container holds only the designer's components, and it is disposed only on
      // an explicit dispose.
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }

      // The dialog is shared by every result row. Setting it to null keeps a repeated Dispose from
      // disposing it twice.
      if( testRunSummaryDialog != null )
      {
        testRunSummaryDialog.Dispose();
        testRunSummaryDialog = null;
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    /// 
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.bodyPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
      this.testingLabel = new meldanix.views.custom.controls.SmartLabel();
      this.detailsButton = new meldanix.views.custom.controls.BlackGlowingButton();
      this.scrollingPanel = new meldanix.views.custom.controls.DoubleBufferedPanel(this.components);
      this.testPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
      this.backButton = new meldanix.views.custom.controls.BlackGlowingButton();
      this.bodyPanel.SuspendLayout();
      this.scrollingPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // bodyPanel
      // 
      this.bodyPanel.ColumnCount = 3;
      this.bodyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.bodyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.bodyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.bodyPanel.Controls.Add(this.testingLabel, 0, 0);
      this.bodyPanel.Controls.Add(this.detailsButton, 2, 0);
      this.bodyPanel.Controls.Add(this.scrollingPanel, 0, 1);
      this.bodyPanel.Controls.Add(this.backButton, 1, 0);
      this.bodyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.bodyPanel.Location = new System.Drawing.Point(0, 0);
      this.bodyPanel.Name = "bodyPanel";
      this.bodyPanel.Padding = new System.Windows.Forms.Padding(10);
      this.bodyPanel.RowCount = 2;
      this.bodyPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.bodyPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.bodyPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.bodyPanel.Size = new System.Drawing.Size(500, 400);
      this.bodyPanel.TabIndex = 0;
      // 
      // testingLabel
      // 
      this.testingLabel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.testingLabel.ApplyDialogStyle = true;
      this.testingLabel.AutoSize = true;
      this.testingLabel.HighContrastAccessible = true;
      this.testingLabel.Location = new System.Drawing.Point(13, 18);
      this.testingLabel.Name = "testingLabel";
      this.testingLabel.Size = new System.Drawing.Size(310, 13);
      this.testingLabel.SmartColor = System.Drawing.Color.Empty;
      this.testingLabel.TabIndex = 0;
      this.testingLabel.Text = "testingLabel";
      this.testingLabel.UseMnemonic = false;
      // 
      // detailsButton
      // 
      this.detailsButton.Action = null;
      this.detailsButton.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.detailsButton.ApplyDialogStyle = true;
      this.detailsButton.AutoSize = true;
      this.detailsButton.IgnoreBlackButtonBehavior = false;
      this.detailsButton.Location = new System.Drawing.Point(407, 13);
      this.detailsButton.Name = "detailsButton";
      this.detailsButton.Size = new System.Drawing.Size(80, 23);
      this.detailsButton.TabIndex = 3;
      this.detailsButton.Text = "detailsButton";
      this.detailsButton.ToolTipText = "";
      this.detailsButton.Click += new System.EventHandler(this.detailsButton_Click);
      // 
      // scrollingPanel
      // 
      this.scrollingPanel.AutoScroll = true;
      this.bodyPanel.SetColumnSpan(this.scrollingPanel, 3);
      this.scrollingPanel.Controls.Add(this.testPanel);
      this.scrollingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.scrollingPanel.Location = new System.Drawing.Point(13, 42);
      this.scrollingPanel.Name = "scrollingPanel";
      this.scrollingPanel.Size = new System.Drawing.Size(474, 345);
      this.scrollingPanel.TabIndex = 5;
      this.scrollingPanel.ThisThumbScroll = true;
      // 
      // testPanel
      // 
      this.testPanel.AutoSize = true;
      this.testPanel.ColumnCount = 1;
      this.testPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.testPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.testPanel.Location = new System.Drawing.Point(0, 0);
      this.testPanel.Name = "testPanel";
      this.testPanel.RowCount = 1;
      this.testPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.testPanel.Size = new System.Drawing.Size(474, 0);
      this.testPanel.TabIndex = 0;
      // 
      // backButton
      // 
      this.backButton.Action = null;
      this.backButton.ApplyDialogStyle = true;
      this.backButton.AutoSize = true;
      this.backButton.IgnoreBlackButtonBehavior = false;
      this.backButton.Location = new System.Drawing.Point(329, 13);
      this.backButton.Name = "backButton";
      this.backButton.Size = new System.Drawing.Size(72, 23);
      this.backButton.TabIndex = 6;
      this.backButton.Text = "backButton";
      this.backButton.ToolTipText = "";
      this.backButton.Click += new System.EventHandler(this.backButton_Click);
      // 
      // LttLiteScriptResultPage
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.AutoSize = true;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.bodyPanel);
      this.Name = "LttLiteScriptResultPage";
      this.Size = new System.Drawing.Size(500, 400);
      this.bodyPanel.ResumeLayout(false);
      this.bodyPanel.PerformLayout();
      this.scrollingPanel.ResumeLayout(false);
      this.scrollingPanel.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion

    private System.ComponentModel.IContainer components;
    private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel bodyPanel;
    private meldanix.views.custom.controls.SmartLabel testingLabel;
    private meldanix.views.custom.controls.BlackGlowingButton detailsButton;
    private meldanix.views.custom.controls.DoubleBufferedPanel scrollingPanel;
    /// <summary>
    /// Its rows are added at runtime. It is autosized and docked to the top of scrollingPanel, and
    /// its size after the constructor sets the scroll range.
    /// </summary>
    private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel testPanel;
    private meldanix.views.custom.controls.BlackGlowingButton backButton;
  }
}
