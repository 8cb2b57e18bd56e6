/*
 * Builds a black footer row in the designer's table panel: a support link, a feedback link and a
 * logo caption, each beside an icon. The constructor sets localized texts and images, then sizes
 * the two link columns from their measured widths. Clicking either link opens a web page through
 * the shared action manager. Both links are dimmed while an executed page action reports a
 * diagnostics test run.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using meldanix.views.custom.controls;
using meldanix.models.properties;
using meldanix.views.custom.utilities;
using meldanix.controllers;
using PelviMex.Actions;
using meldanix.controllers.actions.utility;
using formsview.controllers.actions.pagenav;

namespace formsview.views.footers.carecenter
{
    internal partial class CareCenterFooterHDD : UserControl
    {

        #region Constructors
        
        public CareCenterFooterHDD()
        {
            InitializeComponent();
            this.supportLink.Text = MeldanixLocalization.GetString( "evritra.supportAndDownloads" );
            // Set Images
            this.supportImage.Image = ImageManager.GetImage( "carecenter\\support_downloads_icon" );
            // Replaces the designer's value of 80 for this icon; the logo and feedback icons get
            // the same value below.
            this.supportImage.PercentageInitial = 100;
            this.logoImage.Image = ImageManager.GetImage( "carecenter\\powered_by" );
            this.logoImage.PercentageInitial = 100;
            
            this.BackColor = Color.Black;
            this.supportLink.SmartColor = this.feedbackLink.SmartColor = this.logoLabel.SmartColor = Color.White;

            // Every page action executed through the shared action manager is reported here; see
            // ActionManager_OnPageActionExecuted.
            MainController.Instance.ActionManager.OnPageActionExecuted += new EventHandler<PageActionExecutedEvtArgs>( ActionManager_OnPageActionExecuted );
            this.feedbackImage.Image = ImageManager.GetImage( "carecenter\\feedback_icon" );
            this.feedbackImage.PercentageInitial = 100;
            this.feedbackLink.Text = MeldanixLocalization.GetString( "footer.feedback" );
            // The designer wires only the support link, so the feedback click handler is attached
            // here.
            this.feedbackLink.LinkClicked += new LinkLabelLinkClickedEventHandler( ClickSendFeedback );
            this.feedbackLink.VisitedLinkColor = Color.FromArgb(128, 0, 128);
            this.feedbackLink.LinkBehavior = LinkBehavior.AlwaysUnderline;

            this.logoLabel.SmartFont = this.logoLabel.SmartFont.SetSmartFontSize( SmartFontSize.ExtraLarge );
            this.logoLabel.Text = MeldanixLocalization.GetString( "footer.logo" );
            // This call comes last because the column split is measured from both links' preferred
            // widths, which depend on the texts set above.
            setLabelPercentWidths();
        }

        # endregion

        # region Private Methods

        /// <summary>
        /// Splits the percentage between the support and feedback columns by each link's preferred
        /// width. For example, widths 62 and 72 total 134, giving 62*100/134 ≈ 46.3 and 72*100/134
        /// ≈ 53.7.
        /// </summary>
        private void setLabelPercentWidths()
        {
            float totalPreferredWidth = supportLink.PreferredWidth + feedbackLink.PreferredWidth;
            this.bodyPanel.ColumnStyles[ bodyPanel.GetColumn( supportLink ) ].Width = supportLink.PreferredWidth * 100 / totalPreferredWidth;
            this.bodyPanel.ColumnStyles[ bodyPanel.GetColumn( feedbackLink ) ].Width = feedbackLink.PreferredWidth * 100 / totalPreferredWidth;
        }

        private void ClickSendFeedback( object sender, LinkLabelLinkClickedEventArgs e )
        {
            string surveyURL;
            // The survey page depends on the configured main page style: one page for
            // WinPE2PEPage, another for any other style.
            if( AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.WinPE2PEPage )
                surveyURL = "https://www.surveymonkey.com/s.aspx?sm=SURVEY_ID_PLACEHOLDER_1 ";
            else
                surveyURL = "https://www.surveymonkey.com/s.aspx?sm=SURVEY_ID_PLACEHOLDER_2";

            MainController.Instance.ActionManager.Execute( new LaunchWebPage( surveyURL ) );
        }

        private void ActionManager_OnPageActionExecuted( object source, PageActionExecutedEvtArgs args )
        {
            IPageAction pageAction = args.PageAction;
            // Only an IPageActionEx flagged as a diagnostics test run dims the links. Any other
            // executed action turns them back on, so they stay dim only until the next such
            // action.
            if( pageAction is IPageActionEx && ( pageAction as IPageActionEx ).DiagnosticsTestRun )
            {
                this.feedbackLink.PrettyEnabled = false;
                this.supportLink.PrettyEnabled = false;
            }
            else
            {
                // reenable...
                this.feedbackLink.PrettyEnabled = true;
                this.supportLink.PrettyEnabled = true;
            }
        }

        #endregion
        # region Event Handlers

        private void supportLink_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            MainController.Instance.ActionManager.Execute(
                    new LaunchWebPage( "http://www.vendor-support.example/pc/support/site.wss/home.do" ) );
        }

        private void CareCenterFooter_Load( object sender, EventArgs e )
        {

        }

        private void settingsLink_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            MainController.Instance.ActionManager.Execute( new ShowApplicationSettingsPage() );
        }

        #endregion

    }
}
