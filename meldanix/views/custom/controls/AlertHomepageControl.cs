using System.Windows.Forms;
using formsview.controllers.actions.pagenav;
using meldanix.controllers;
using meldanix.helpers.externalinterfaces;
using meldanix.models.alerts;
using meldanix.models.properties;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// The alerts line of the classic home page: how many alerts the alerts page lists, as the
	/// link that opens that page, kept up to date at each change of the alerts.
	/// </summary>
	public class AlertHomepageControl : UserControl
	{
		private readonly SmartLinkLabel link_ = new SmartLinkLabel();

		public AlertHomepageControl()
		{
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			link_.AutoSize = true;
			link_.TitleStyle = true;
			link_.ToolTipText = MeldanixLocalization.GetString( "DeviceAlertsPage.title.description" );
			link_.LinkClicked += delegate { MainController.Instance.ActionManager.Execute( new ShowAlertsPage() ); };
			Controls.Add( link_ );
			ShowCount();
			AlertsCache.Instance.OnAlertsChanged += ShowCount;
		}

		private void ShowCount()
		{
			if ( InvokeRequired )
			{
				BeginInvoke( (ExecuteOperationDelegate)ShowCount );
				return;
			}
			link_.Text = MeldanixLocalization.GetString( "DeviceAlertsPage.title" ) + " (" + AlertsCache.Instance.Alerts.Count + ")";
		}

		protected override void Dispose( bool disposing )
		{
			AlertsCache.Instance.OnAlertsChanged -= ShowCount;
			base.Dispose( disposing );
		}
	}
}
