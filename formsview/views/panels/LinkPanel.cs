using System;
using System.Windows.Forms;
using PelviMex.Actions;
using meldanix.controllers;
using meldanix.models.properties;
using formsview.controllers.actions.pagenav;

namespace formsview.views.panels
{
    /// <summary>
    /// The classic link panel: a row of link buttons, one for each page the start page can name
    /// (home, newsandinformation, diagntools, security, health, settings). LINKPANEL_ENABLED_BUTTONS
    /// lists the buttons shown; no list shows them all. A button runs its page action through the
    /// ActionManager.
    /// </summary>
    internal class LinkPanel : UserControl
    {
        private readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel();

        /// <param name="hdd">true in the HDD variant of the style, which has no news button.</param>
        public LinkPanel( bool hdd )
        {
            buttonPanel.Dock = DockStyle.Fill;
            buttonPanel.AutoSize = true;
            Controls.Add( buttonPanel );
            AddButton( "home", "Homebutton.home.title", new ShowHomePage() );
            if ( !hdd )
            {
                AddButton( "newsandinformation", "Homebutton.newsinformation.title", new ShowNewsInformationPage() );
            }
            AddButton( "diagntools", "Homebutton.diagntools.title", new ShowDiagnosticPage() );
            AddButton( "security", "Homebutton.systemsecurity.title", new ShowSystemSecurityPage() );
            AddButton( "health", "Homebutton.systemhealth.title", new ShowSystemHealthPage() );
            AddButton( "settings", "ApplicationSettings.title", new ShowApplicationSettingsPage() );
        }

        private void AddButton( string name, string textKey, IAction action )
        {
            string enabled = AppSetting.LINKPANEL_ENABLED_BUTTONS.StringValue;
            if ( enabled != null && Array.IndexOf( enabled.Split( ',' ), name ) < 0 )
            {
                return;
            }
            Button button = new Button();
            button.Name = name;
            button.Text = MeldanixLocalization.GetString( textKey );
            button.AutoSize = true;
            button.Click += delegate { MainController.Instance.ActionManager.Execute( action ); };
            buttonPanel.Controls.Add( button );
        }
    }
}
