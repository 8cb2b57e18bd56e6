/*
 * Builds the Help context menu from application settings, adding each optional entry only when its
 * setting flag is on and storing the action that entry runs in its Tag. Clicking any entry goes
 * through HelpPopupMenuHandler, which hands that Tag to the main controller's action manager. The
 * page style decides how the menu is drawn. In SMART style the whole strip gets a
 * SmartContextMenuRenderer; otherwise each item gets item_Paint, which swaps its text color on
 * selection. The help entry and the About entry are always added, with a separator before About.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using meldanix.controllers;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.actions;
using meldanix.models.externaltools;
using meldanix.controllers.actions.utility;

using meldanix.models.properties;
using formsview.controllers.actions.pagenav;
using formsview.controllers.actions.utility;

using PelviMex.Actions;
using meldanix.controllers.actions;
using meldanix.views.contextmenu;
using PelviMex;
using meldanix.models;

namespace formsview.views.contextmenu {
	class HelpContextMenu {
		/// <summary>
		/// Used only to log an exception from reading the remote assistance setting.
		/// </summary>
		private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(HelpContextMenu));

        public ContextMenuStrip GetHelpContextMenuStrip() {			
			ContextMenuStrip cmss = new ContextMenuStrip();
			cmss.BackColor = AppSetting.COLOR_BACKCOLOR.ColorValue;
			// In high-contrast mode the system control text color replaces the configured
			// help-menu color.
			cmss.ForeColor = SystemInformation.HighContrast ? SystemColors.ControlText : AppSetting.COLOR_HELPMENU_FORECOLOR.ColorValue;
			// Read once and used for every item, to decide whether to hook item_Paint, and at the
			// end to decide whether to set the renderer.
			bool isSmartPage = AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.SMART;
			
			
			ToolStripMenuItem mi = new ContextMenuItem(MeldanixLocalization.GetString("helpMenu.Title"));
			// The display string only shows the shortcut text, while ShortcutKeys binds F1 to the
			// item's Click.
			mi.ShortcutKeyDisplayString = "F1";
			mi.ShortcutKeys = Keys.F1;
            mi.Click += new EventHandler(HelpPopupMenuHandler);
			if (!isSmartPage)
				mi.Paint += new PaintEventHandler(item_Paint);
            mi.Tag = new ShowHelpWindow();
			cmss.Items.Add(mi);

            // Until machine enumeration succeeds, the help item is added but retitled as loading
            // and disabled; later items are unaffected because mi is reassigned.
            if (MainController.Instance.EnumerationManager.MachineEnumeratedState != EnumerationState.ENUMERATION_SUCCEEDED) {
				mi.Text = MeldanixLocalization.GetString("helpMenu.loading.Title");
                mi.Enabled = false;
			}

			if (AppSetting.SHOW_HELP_VERSIONINFORMATION.BoolValue) {
				mi = new ContextMenuItem(MeldanixLocalization.GetString("CUIWindow.versionInformation"));
				mi.Click += new EventHandler(HelpPopupMenuHandler);
				if (!isSmartPage)
					mi.Paint += new PaintEventHandler(item_Paint);
				mi.Tag = new ShowVersionInformationPage();
				cmss.Items.Add(mi);
			}

			if (AppSetting.SHOW_HELP_CONTACTUS.BoolValue) {
				// For the Evritra customization the support item appears only with a configured
				// contact URL. Otherwise it always appears and falls back to the contact page when
				// the URL is null.
				if (MainController.Instance.CustomizationManager.IsEvritra) {
					if (AppSetting.HELP_CONTACTUS_URL.StringValue != null) {
						mi = new ContextMenuItem(MeldanixLocalization.GetString("CUIWindow.supportInformation"));
						mi.Click += new EventHandler(HelpPopupMenuHandler);
						if (!isSmartPage)
							mi.Paint += new PaintEventHandler(item_Paint);
						mi.Tag = new RunExternalToolAction(AppSetting.HELP_CONTACTUS_URL.StringValue);
						cmss.Items.Add(mi);
					}
				} else {
					mi = new ContextMenuItem(MeldanixLocalization.GetString("CUIWindow.supportInformation"));
					mi.Click += new EventHandler(HelpPopupMenuHandler);
					if (!isSmartPage)
						mi.Paint += new PaintEventHandler(item_Paint);
					if (AppSetting.HELP_CONTACTUS_URL.StringValue != null) {
						mi.Tag = new RunExternalToolAction(AppSetting.HELP_CONTACTUS_URL.StringValue);
					} else {
						mi.Tag = new ShowContactPage();
					}
					cmss.Items.Add(mi);
				}
			}

			if (AppSetting.SHOW_HELP_REMOTEASSISTANCE.BoolValue) {
			    mi = new ContextMenuItem(MeldanixLocalization.GetString("CUIWindow.RA"));
				mi.Click += new EventHandler(HelpPopupMenuHandler);
				if (!isSmartPage)
					mi.Paint += new PaintEventHandler(item_Paint);
				// Stays false if reading the setting throws. The exception is logged at info level
				// and the item then uses the remote assistance tool.
				bool useERFSupportOnly = false;
				
				try {
					useERFSupportOnly = AppSetting.SHOW_ERF_FOR_REMOTE_ASSISTANCE.BoolValue;
				} catch(Exception e) { 
					LOG.Info("Swallowed exception: " + e);
				}
				
				if (useERFSupportOnly) {
					mi.Tag = new ShowErrorReportForm();
				} else {
					mi.Tag = ExternalToolsUtility.REMOTE_ASSISTANCE;
				}
				cmss.Items.Add(mi);
			}			

			if (AppSetting.SHOW_WINDOWS_HELPANDSUPPORT.BoolValue) {
			    mi = new ContextMenuItem(MeldanixLocalization.GetString("Helppage.winhelp.title"));
				mi.Click += new EventHandler(HelpPopupMenuHandler);
				if (!isSmartPage)
					mi.Paint += new PaintEventHandler(item_Paint);
				mi.Tag = new ShowWindowsOSHelp("");
				cmss.Items.Add(mi);			
			}

            if (AppSetting.SHOW_HELP_PRIVACYNOTICE.BoolValue) {
                mi = new ContextMenuItem(MeldanixLocalization.GetString("PrivacyNotice.menuitem"));
                mi.Click += new EventHandler(HelpPopupMenuHandler);
                if (!isSmartPage)
                    mi.Paint += new PaintEventHandler(item_Paint);
                mi.Tag = new ShowPrivacyNotice(true);
                cmss.Items.Add(mi);
            }

            // Needs both flags on. The item text comes from the update manager when the menu is
            // built, and the item is disabled while a background update runs.
            if (AppSetting.SHOW_HELP_CHECK_FOR_UPDATES.BoolValue && AppSetting.USE_APPLICATION_UPDATE.BoolValue)
            {
				mi = new ContextMenuItem(MainController.Instance.UpdateManager.DisplayUpdateText);
                mi.Enabled = !MainController.Instance.UpdateManager.IsBackgroundUpdateInProgress;

                mi.Click += new EventHandler(HelpPopupMenuHandler);
				if (!isSmartPage)
					mi.Paint += new PaintEventHandler(item_Paint);
				mi.Tag = new ShowUpgradeDialog(true);
				cmss.Items.Add(mi);
			}


			// The "-" text makes the strip add a separator rather than a text item.
			cmss.Items.Add("-");

			mi = new ContextMenuItem(MeldanixLocalization.GetString("title.about"));
			mi.Click += new EventHandler(HelpPopupMenuHandler);
			if (!isSmartPage)
				mi.Paint += new PaintEventHandler(item_Paint);
			mi.Tag = ActionFactoryManager.Get.CreateShowAboutDialog();
			cmss.Items.Add(mi);
			// Set after all items are added; non-SMART menus keep the default renderer and rely on
			// item_Paint.
			if (isSmartPage) {
				cmss.Renderer = new SmartContextMenuRenderer();
			}
			return cmss;
		}

		/// <summary>
		/// Expects sender to be a menu item whose Tag is an IAction; any other Tag makes the cast
		/// throw.
		/// </summary>
		private void HelpPopupMenuHandler(Object sender, EventArgs e) {
			ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
			IAction action = (IAction)tsmi.Tag;
			MainController.Instance.ActionManager.Execute(action);
		}

		/// <summary>
		/// Runs on each repaint, so hovering an item turns its text black and leaving restores the
		/// configured help-menu color.
		/// </summary>
		void item_Paint(object sender, PaintEventArgs e) {
			ToolStripMenuItem tsmi = sender as ToolStripMenuItem;

			if(tsmi != null) {
				if(tsmi.Selected) {
					tsmi.ForeColor = Color.Black;
				}
				else {
					tsmi.ForeColor = AppSetting.COLOR_HELPMENU_FORECOLOR.ColorValue;
				}
			}
	}
	}
}
