/*
 * Builds a support menu from a section title followed by rows. Each row pairs an icon, a title and
 * a description with an action object to run when its link is clicked. The support-site and forum
 * rows appear only when their URL settings are non-empty, while the application-help and
 * operating-system-help rows are added unconditionally. Every row's link goes to
 * Link_Click_IAction, which reads the action from the clicked control's Tag and passes it to the
 * controller's action manager. Rows are appended to a one-column table inside a scrolling panel,
 * so the order of calls here is the on-screen order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using PelviMex.Actions;

using meldanix;

using meldanix.controllers;
using meldanix.controllers.actions.utility;

using meldanix.models.scriptlet;
using meldanix.models.scriptlet.controller;
using meldanix.models.scriptlet.views;

using meldanix.models.properties;
using meldanix.models.scriptlet.loader;
using meldanix.models.scriptlet.troubleshooter;

using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using meldanix.views.custom.controls.systemtools;

namespace formsview.views.pages.support
{
  class SupportPage : UserControl
  {
    #region designer
    #region Constructors

    public SupportPage()
    {
      InitializeComponent();
      // The panel background comes from the theme setting at run time, since the designer code
      // does not set it.
      biPanel.BackColor = AppSetting.THEME_COLOR_BACKGROUND.ColorValue;

      AddTitle( MeldanixLocalization.GetString( "support" ) );

      //Support Site
      if( !string.IsNullOrEmpty( AppSetting.URL_SUPPORT.StringValue ) )
      {
        // The URL setting is checked for null or empty above, so no row is created with a blank
        // address.
        AddImageRowsAsIAction( MeldanixLocalization.GetString( "Helppage.support.desc" ),
                               MeldanixLocalization.GetString( "Helppage.support.title" ),
                               AppSetting.IMAGES_SUPPORT_SITE_ICON.StringValue,
                               new LaunchWebPage( AppSetting.URL_SUPPORT.StringValue ) );
      }

      //Forums
      if( !string.IsNullOrEmpty( AppSetting.URL_FORUMS.StringValue ) )
      {
        // Unlike the support row, the forum icon is a fixed image path rather than a setting.
        AddImageRowsAsIAction( MeldanixLocalization.GetString( "Helppage.forum.desc" ),
                               MeldanixLocalization.GetString( "Helppage.forum.title" ),
                               "systemtools\\user_forums",
                               new LaunchWebPage( AppSetting.URL_FORUMS.StringValue ) ); // do not show a url
      }

      //Application Help
      AddImageRowsAsIAction( MeldanixLocalization.GetString( "Helppage.apphelp.desc" ),
                             MeldanixLocalization.GetString( "Helppage.apphelp.title" ),
                             AppSetting.IMAGES_SUPPORT_AND_UTILITIES_ICON.StringValue, new ShowHelpWindow( ) ); // do not show a url

      //Windows Help
      AddImageRowsAsIAction( MeldanixLocalization.GetString( "Helppage.winhelp.desc" ),
                             MeldanixLocalization.GetString( "Helppage.winhelp.title" ),
                             "systemtools\\win_help",
                             new ShowWindowsOSHelp( "" ) ); // do not show a url
    }

    #endregion //Constructors

    #region Methods
    //Add Header
    private void AddTitle( string p )
    {
      // The label docks to fill its table cell and uses the section-header font, which sets it
      // apart from the rows below.
      SmartLabel lblTitle = new SmartLabel();
      lblTitle.Text = p;
      lblTitle.AutoSize = true;
      lblTitle.Dock = DockStyle.Fill;
      lblTitle.SmartFont = new SmartFont( SmartFontSize.SectionHeader );
      itemTable.Controls.Add( lblTitle );
    }

    /// <summary>
    /// The link parameter becomes the row's link text, not an address. The tag is expected to be an
    /// IAction, because Link_Click_IAction casts the sender's Tag to IAction before running it.
    /// </summary>
    private void AddImageRowsAsIAction( string descript, string link, string image, object tag )
    {
      RowNavigationControl row = new RowNavigationControl();
      row.Description = descript;
      row.LeftImage = image;
      row.LinkText = link;
      row.SetTag( tag );
      row.LinkAction += new EventHandler( Link_Click_IAction );
      // A 10-pixel left margin indents the rows under the title, and a 10-pixel bottom margin
      // separates consecutive rows.
      row.Margin = new Padding( 10, 0, 0, 10 );
      itemTable.Controls.Add( row );
    }

    //Call the IAction with the associated subPanel
    private void Link_Click_IAction( object sender, EventArgs e )
    {
      // A sender that is not a Control throws here, while a null sender casts to null and is
      // skipped by the check below.
      Control control = ( Control )sender;
      if( control != null )
      {
        // A Tag holding anything other than an IAction throws InvalidCastException, while a null
        // Tag casts to null and nothing runs.
        IAction action = ( IAction )control.Tag;
        if( action != null )
        {
          // The action runs through the shared action manager rather than directly, so it follows
          // whatever handling that manager applies.
          MainController.Instance.ActionManager.Execute( action );
        }
      }
    }
    #endregion //methods

    #region IDisposable Members

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if ( components != null )
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #endregion //IDisposable members

    #region Method
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.biPanel = new meldanix.views.custom.controls.DoubleBufferedPanel(this.components);
      this.itemTable = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
      this.biPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // biPanel
      // 
      this.biPanel.AutoScroll = true;
      this.biPanel.Controls.Add(this.itemTable);
      this.biPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.biPanel.Location = new System.Drawing.Point(0, 0);
      this.biPanel.Margin = new System.Windows.Forms.Padding(0);
      this.biPanel.Name = "biPanel";
      this.biPanel.Size = new System.Drawing.Size(675, 338);
      this.biPanel.TabIndex = 0;
      this.biPanel.ThisThumbScroll = true;
      // 
      // itemTable
      // 
      this.itemTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.itemTable.AutoSize = true;
      this.itemTable.ColumnCount = 1;
      this.itemTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.itemTable.Location = new System.Drawing.Point(0, 0);
      this.itemTable.Margin = new System.Windows.Forms.Padding(8, 8, 0, 0);
      this.itemTable.Name = "itemTable";
      this.itemTable.RowCount = 1;
      this.itemTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.itemTable.Size = new System.Drawing.Size(675, 40);
      this.itemTable.TabIndex = 0;
      // 
      // SupportPage
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.biPanel);
      this.Name = "SupportPage";
      this.Size = new System.Drawing.Size(675, 338);
      this.biPanel.ResumeLayout(false);
      this.biPanel.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion //Method

    #endregion //designer

    #region Variables

    // Required designer variable.
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// This panel scrolls and holds the item table. Because the table sizes itself to its rows, the
    /// panel can scroll once the rows grow past its 338-pixel design height.
    /// </summary>
    private DoubleBufferedPanel biPanel;
    /// <summary>
    /// The table has one column and is anchored to the top, left and right, so it stretches across
    /// the page and grows downward as rows are added.
    /// </summary>
    private DoubleBufferedTableLayoutPanel itemTable;

    #endregion //Variables
  }
}
