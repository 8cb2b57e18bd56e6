/*
 * Builds an alert panel showing a header icon with a localized maintenance message, plus an
 * icon-and-link pair that opens the application settings page. The designer half creates and lays
 * out the controls and wires the Click event of both the link image and the link label to one
 * handler. The constructor then loads images, sets localized text, attaches debug logging and
 * applies fonts and colors, all after InitializeComponent. Clicks go through the main controller's
 * action manager.
 */
using meldanix.controllers;
using System;
using System.Drawing;
using System.Data;
using System.Text;
using meldanix.helpers.externalinterfaces;
using meldanix.models.properties;
using meldanix.views.custom.utilities;
using formsview.controllers.actions.pagenav;

namespace formsview.views.pages.alerts
{//ScheduledMaintenanceAlertControl
	internal partial class ScheduledMaintenanceAlertControl : System.Windows.Forms.UserControl
	{
		//logging
		static private MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ScheduledMaintenanceAlertControl));

		#region constructor
		public ScheduledMaintenanceAlertControl()
		{
			// Must run first: the setup calls below use designer-created fields, which are null
			// until this runs.
			InitializeComponent();

			this.loadIcons();
			this.setLocalizedTextOnLabels();
			this.attachDebuggingEventHandlers();
			this.setSmartFontSmartColor();
		}
		#endregion

		#region private void setSmartFontSmartColor()
		private void setSmartFontSmartColor()
		{
			//The subcomponent font does not follow the parent control when the parent font changes, so it is set here explicitly.
			this.headerLabel.SmartFont = new SmartFont(SmartFontStyle.Bold);
			this.headerLabel.SmartColor = AppSetting.COLOR_CPANEL_BODY_FORECOLOR.ColorValue;
			this.linkLabel.ForeColor = AppSetting.COLOR_CPANEL_BODY_FORECOLOR.ColorValue;
			this.linkLabel.SmartColor = AppSetting.COLOR_CPANEL_BODY_LINKCOLOR.ColorValue;
		}
		#endregion

		#region private void launchTaskScheduler_Click(Object sender, EventArgs e)
		/// <summary>
		/// Both linkImage and linkLabel use this handler, so clicking either the icon or the text
		/// opens the settings page; sender and e are not used.
		/// </summary>
		private void launchTaskScheduler_Click(Object sender, EventArgs e) 
		{
			//DevNote: all actions should be executed through ActionManager.Execute()
			MainController.Instance.ActionManager.Execute(new ShowApplicationSettingsPage());

		}
		#endregion

		#region private void loadIcons()
		private void loadIcons()
		{
			// The 48-pixel image matches the 48x48 headerPicture box, and the 32-pixel image
			// matches the 32x32 linkImage box.
			headerPicture.Image = ImageManager.GetImage48("burn_in");
            linkImage.Image = ImageManager.GetImage32("tools");
		}
		#endregion

		#region private void setLocalizedTextOnLabels()
		private void setLocalizedTextOnLabels()
		{
			// headerLabel has AutoSizeVertical set in the designer, so a long localized message
			// grows the label in height within its column.
			headerLabel.Text = MeldanixLocalization.GetString("CUIWindow.scheduledMaintenanceAlertText");
			linkLabel.Text = MeldanixLocalization.GetString("CUIWindow.tablink.settings");

		}
		#endregion

		#region LOG headerlabel events (heightchanged, positionChanged, sizeChanged)
		/// <summary>
		/// Each handler writes the label's new value to the debug log when that property changes.
		/// They are attached after the localized text is set, so that first text assignment is not
		/// logged.
		/// </summary>
		private void attachDebuggingEventHandlers()
		{
			headerLabel.PaddingChanged += (a, b) =>
			{
                LOG.Debug("PaddingChanged: " + this.headerLabel.Padding);
			};
			headerLabel.MarginChanged += (a, b) =>
			{
                LOG.Debug("MarginChanged +=: " + this.headerLabel.Margin);
			};
			headerLabel.SizeChanged += (a, b) =>
			{
                LOG.Debug("SizeChanged: " + this.headerLabel.Size);
			};
			headerLabel.LocationChanged += (a, b) =>
			{
                LOG.Debug("LocationChanged: " + this.headerLabel.Location);
			};
			headerLabel.TextChanged += (a, b) =>
			{
                LOG.Debug("TextChanged: " + this.headerLabel.Text);
			}; 
			headerLabel.AutoSizeChanged += (a,b) => 
			{
                LOG.Debug("AutoSizeChanged: " + this.headerLabel.AutoSize);
			}; 
			headerLabel.DockChanged += (a,b) => 
			{
                LOG.Debug("DockChanged: " + this.headerLabel.Dock);
			};
			headerLabel.ClientSizeChanged += (a,b) => 
			{
                LOG.Debug("ClientSizeChanged: " + this.headerLabel.ClientSize );
			};
			headerLabel.EnabledChanged += (a,b) => 
			{
                LOG.Debug("EnabledChanged: " + this.headerLabel.Enabled);
			}; 
			headerLabel.FontChanged += (a,b) =>
			{
                LOG.Debug("FontChanged: " + this.headerLabel.Font);
			}; 
			headerLabel.VisibleChanged += (a,b) =>
			{
                LOG.Debug("VisibleChanged: " + this.headerLabel.Visible);
			};
			  
		}
		#endregion
	}
}
