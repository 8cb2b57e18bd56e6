/*
 * Builds a footer row in a table panel holding a logo and a link, and ties the row's enabled state
 * to the main controller's navigation switch. Each link handler runs its action through the action
 * manager and then calls HandleNavigation. That call turns navigation off and queues its
 * re-enabling, so the row stays inactive until the queued step runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using meldanix.controllers;
using meldanix.controllers.actions.utility;

using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;

using meldanix.models.properties;
using meldanix.views.dialogs.companion;
using meldanix.helpers.externalinterfaces;
using PelviMex.Actions;
using meldanix.controllers.actions.dialog;

using formsview.controllers.actions.pagenav;
namespace formsview.views.footers.systemtools
{
    internal partial class SystemToolsTelrivoFooter : UserControl
    {

        #region Constructors
        /// <summary>
        /// Text colour shared by every link and separator label built here.
        /// </summary>
        private Color m_LinkTextColor = Color.White;

        public SystemToolsTelrivoFooter()
        {
            InitializeComponent();
            // Navigation is switched off when the footer is constructed. The handler subscribed
            // next keeps the table's Enabled state in step with later switches.
            MainController.Instance.EnableNavigation( false );
            MainController.Instance.OnEnableNavigation += new MainController.OnNavigationEnabledDelegate( Instance_OnEnableNavigation );

            AddLinks();
        }

        private void Instance_OnEnableNavigation( bool enabled )
        {
            tlpTelrivoFootTable.Enabled = enabled;
        }


        private void AddLinks()
        {
            int row = 0;
            int col = 0;

            // Post-increment puts the logo in column 0 and the feedback link in column 1. Column 0
            // is the only percentage column (100%), so it absorbs the spare width while the
            // auto-sized columns to its right hold the links.
            AddLogo( row, col++ );
            AddFeedback( row, col++ );
        }

        #endregion

        #region Link Controls

        private void AddLogo( int row, int col )
        {
            System.Windows.Forms.PictureBox picLogo = new System.Windows.Forms.PictureBox();
            picLogo.Image = ImageManager.GetImage( "systemtools\\meldanix6_logo_telrivo" );
            // The 15-pixel left margin and top-bottom-left anchoring keep the logo flush left in
            // its stretched cell.
            picLogo.Margin = new System.Windows.Forms.Padding( 15, 0, 0, 0 );
            picLogo.BackgroundImageLayout = ImageLayout.Zoom;
            picLogo.Anchor = ( AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left );

            this.tlpTelrivoFootTable.Controls.Add( picLogo, col, row );
            
        }

        private void AddVerticalBars( int row, int col )
        {
            SmartLabel vLabel = new SmartLabel();
            vLabel.SmartColor = m_LinkTextColor;
            vLabel.AutoSize = true;
            vLabel.Dock = DockStyle.Right;
            vLabel.Text = "|";
            vLabel.Margin = new Padding( 0, 7, 0, 0 );
            vLabel.Padding = new Padding( 0 );
            this.tlpTelrivoFootTable.Controls.Add( vLabel, col, row );

        }

        private void AddDiagnostics( int row, int col )
        {
            SmartLinkLabel diagnosticslink = MakeSmartLinkLabel();
            diagnosticslink.Text = MeldanixLocalization.GetString( "Homebutton.diagntools.title" );
			diagnosticslink.LinkClicked += new LinkLabelLinkClickedEventHandler(s_LinkClickedDiagnosticis);
            this.tlpTelrivoFootTable.Controls.Add( diagnosticslink, col, row );

        }
		/// <summary>
		/// Every link is built with this styling. Docking right with a 7-pixel top margin keeps
		/// each link against the right edge of its cell and lowered within the 32-pixel row.
		/// </summary>
		private SmartLinkLabel MakeSmartLinkLabel()
		{
			SmartLinkLabel link = new SmartLinkLabel();
            link.SmartColor = m_LinkTextColor;
			link.SmartLinkLabelBehavior = SmartLinkLabelBehavior.BottomLine;
			link.SmartFont.SetSmartFontSize( SmartFontSize.Medium );
			link.AutoSize = true;
            link.Dock = DockStyle.Right;
			link.Margin = new Padding( 3, 7, 3, 0 );
			return link;
		}

        private void AddTools( int row, int col )
        {
            SmartLinkLabel link = MakeSmartLinkLabel();
            link.Text = MeldanixLocalization.GetString( "homepage.tools" );
            link.LinkClicked += new LinkLabelLinkClickedEventHandler( s_LinkClickedTools );
            this.tlpTelrivoFootTable.Controls.Add( link, col, row );

        }

        private void AddSupport( int row, int col )
        {
            SmartLinkLabel link = MakeSmartLinkLabel();
            link.Text = MeldanixLocalization.GetString( "support" );
            link.LinkClicked += new LinkLabelLinkClickedEventHandler( s_LinkClickedSupport );
            this.tlpTelrivoFootTable.Controls.Add( link, col, row );

        }

        private void AddFeedback( int row, int col )
        {
            SmartLinkLabel link = MakeSmartLinkLabel();
            link.Text = MeldanixLocalization.GetString( "footer.feedback" );
            link.LinkClicked += new LinkLabelLinkClickedEventHandler( s_LinkClickedSupport );
            this.tlpTelrivoFootTable.Controls.Add( link, col, row );
        }


        /// <summary>
        /// Disables navigation at once and hands the re-enable step to QueueAsynchronousProcess.
        /// Navigation, and through Instance_OnEnableNavigation this table, stays off until that
        /// queued delegate runs.
        /// </summary>
        private static void HandleNavigation()
        {
            MainController.Instance.EnableNavigation( false );
            MainController.Instance.QueueAsynchronousProcess(
                new ExecuteOperationDelegate( delegate()
                {
                    MainController.Instance.EnableNavigation( true );
                } ) );
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Opens the utilities page, then applies the same navigation lockout as the other
        /// handlers.
        /// </summary>
        void s_LinkClickedTools( object sender, LinkLabelLinkClickedEventArgs e )
        {
            MainController.Instance.ActionManager.Execute( new ShowUtilitiesPage() );
            HandleNavigation();
        }
		void s_LinkClickedDiagnosticis( object sender, LinkLabelLinkClickedEventArgs e )
        {
            MainController.Instance.ActionManager.Execute( new ShowDiagnosticPage() );
            HandleNavigation();
		}

        void s_LinkClickedSupport( object sender, LinkLabelLinkClickedEventArgs e )
        {
            // The target is read from the URL_WEB_SUPPORT setting on each click, so a changed
            // setting applies to the next click.
            String support = AppSetting.URL_WEB_SUPPORT.StringValue;
            MainController.Instance.ActionManager.Execute( new LaunchWebPage( support ) );
            HandleNavigation();
        }

        #endregion

    }
}
