/*
 * Builds the dark header strip that shows the application title, the product, serial and BIOS
 * values, and, in the LttLite style, the warranty status with its links, the settings link and the
 * help icon. The constructor first fills the values from the registry cache. It then reads live
 * values right away or waits for the enumeration-finished event. UpdateValues stores the live
 * values back into that cache and, when the warranty check is on, starts queued warranty lookups;
 * those end in DisplayWarrantyStatus or EnableWarrantyLinks, which decide which warranty controls
 * are shown. The help icon swaps images through hover and focus handlers that share mouseOverHelp,
 * and a left-button drag on the panels or labels moves the top-level window through mouseDown and
 * movePosition.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using asapi;
using DateTime = System.DateTime;

using PelviMex.Actions;
using PelviMex.Internet;

using meldanix.controllers;
using meldanix.controllers.actions.diagnostics;
using meldanix.controllers.actions.pagenav;
using meldanix.controllers.actions.utility;
using meldanix.controllers.actions.querydiagnostics;
using meldanix.controllers.actions.servertest;
using meldanix.controllers.actions.systemcheck;

using meldanix.helpers.externalinterfaces;
using meldanix.helpers.Utilities;

using meldanix.models.properties;
using meldanix.models.scriptlet.observers;
using meldanix.models.scriptlet.observers.detail;

using meldanix.views;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using meldanix.views.helpers;
using meldanix.views.panels;

using formsview.controllers.actions.pagenav;
using formsview.views.contextmenu;

using meldanix.controllers.telrivo;
using PelviMex.Actions.Java;
using PelviMex.Actions.Javascript;

namespace formsview.views.headers.lttlite
{
    //!
    //! \brief Header panel of the application, showing the product name, system information
    //! and warranty status together with the settings link and the help menu.
    //!
    internal class LttLiteHeader : ElementPanel
    {
        /// <summary>
        /// Written to only by DisplayWarrantyStatus, which logs the day count it computed.
        /// </summary>
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(LttLiteHeader));

        /// <summary>
        /// Created anew by each RegisterWarrantyObservers call and registered for the warranty
        /// request status property; its delegate queues a warranty lookup and creates observerB.
        /// </summary>
        private MissingPropertyObserver observerA;
        /// <summary>
        /// Assigned inside observerA's delegate for the property that delegate receives; both of
        /// its callbacks queue another warranty lookup.
        /// </summary>
        private meldanix.models.scriptlet.observers.PropertyObserver observerB;
        /// <summary>
        /// One menu instance for the life of the header; the click handler and the Return-key
        /// handler both show its strip below the help icon.
        /// </summary>
        private HelpContextMenu helpMenu = new HelpContextMenu();
        /// <summary>
        /// Set and cleared by the mouse enter and leave handlers, but only outside the
        /// simple-scrolling styles; the focus handlers read it to choose between the hovered and
        /// plain focused images.
        /// </summary>
        private bool mouseOverHelp = false;

        /// <summary>
        /// Pointer position at the left-button press, in the coordinates of the control that got
        /// the press; every move event measures its offset from this point.
        /// </summary>
        Point movePosition = Point.Empty;
        /// <summary>
        /// True from a left-button press until its release; Move_OnMouseMove moves the window only
        /// while it is set.
        /// </summary>
        private bool mouseDown;

        /// <summary>
        /// Owns the layout panels, which InitializeComponent creates with it; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        //!
        //! \brief Whether the header takes its Care Center look, the Simple_Scrolling style's: the
        //! CarePack styles, which FormsViewController gives this header beside their Care Center
        //! footers, take it.
        //!
        private static bool IsSimpleScrolling()
        {
            // The style is read on every call, so each help-icon handler follows the setting as it
            // is at that moment.
            PageStyle style = AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>();
            // LttLite and every other style return false, so those styles use the plain help
            // images and keep the settings link and warranty row.
            return style == PageStyle.Simple_Scrolling || style == PageStyle.CarePack || style == PageStyle.CarePackHDD;
        }

        //! 
        //! \brief Constructor.
        //!
        public LttLiteHeader()
        {
            // Has to run first, because every line below dereferences the controls it creates.
            InitializeComponent();

            // Replaces the design-time fonts; the simple-scrolling branch further down enlarges
            // the title again.
            productNameLabel.SmartFont = new SmartFont(SmartFontSize.LargePlus, SmartFontStyle.Bold);
            poweredByMeldanixLabel.SmartFont = new SmartFont(SmartFontSize.Larger);
            productHeaderLabel.SmartFont = serialHeaderLabel.SmartFont =
                biosHeaderLabel.SmartFont = warrantyHeaderLabel.SmartFont = new SmartFont(SmartFontSize.Normal, SmartFontStyle.Bold);
            productValue.SmartFont = serialValue.SmartFont = biosValue.SmartFont = warrantyGetOnline.SmartFont =
                warrantyUpgrade.SmartFont = warrantyValue.SmartFont = settingsLink.SmartFont = new SmartFont(SmartFontSize.Normal);
            // The hex string parses to opaque grey with red, green and blue all 0xAA (170); it
            // overrides the white set in InitializeComponent for the link and all four value
            // labels.
            settingsLink.SmartColor = poweredByMeldanixLabel.SmartColor = productValue.SmartColor = serialValue.SmartColor =
                biosValue.SmartColor = warrantyValue.SmartColor = Color.FromArgb(Convert.ToInt32("FFAAAAAA", 16));

            // Outside the NOT_YET_ENUMERATED state the values are read at once. Otherwise the header
            // waits for the enumeration-finished event before reading them.
            if (MainController.Instance.EnumerationManager.MachineEnumeratedState != EnumerationState.NOT_YET_ENUMERATED)
            {
                // Runs on the constructing thread before the cached values below are applied, so
                // those lines win wherever the registry holds a value.
                UpdateValues();
            }
            else
            {
                // The handler posts UpdateValues back to this control with BeginInvoke instead of
                // calling it directly.
                MainController.Instance.EnumerationManager.OnEnumerationFinished +=
                    EnumerationManager_OnEnumerationFinished;
            }

            productNameLabel.Text = MeldanixLocalization.GetString("title");
            poweredByMeldanixLabel.Text = " -  " + MeldanixLocalization.GetString("footer.logo");
            productHeaderLabel.Text = MeldanixLocalization.GetString("SystemSummaryTable.warranty.product");

            // Shows the last stored product until live data arrives. If UpdateValues has already
            // run, the label changes here only when the live read was empty, because a non-empty
            // read was just written into this same setting. With both empty, the design-time "..."
            // remains.
            if (!String.IsNullOrEmpty(RegistrySetting.SYSTEM_SUMMARY_WARRANTY_PRODUCT.StringValue))
            {
                productValue.Text = RegistrySetting.SYSTEM_SUMMARY_WARRANTY_PRODUCT.StringValue;
            }
            serialHeaderLabel.Text = MeldanixLocalization.GetString("SystemSummaryTable.warranty.serial");
            if (!String.IsNullOrEmpty(RegistrySetting.SYSTEM_SUMMARY_WARRANTY_SERIAL.StringValue))
            {
                serialValue.Text = RegistrySetting.SYSTEM_SUMMARY_WARRANTY_SERIAL.StringValue;
            }
            biosHeaderLabel.Text = MeldanixLocalization.GetString("SystemSummaryTable.warranty.bios");
            if (!String.IsNullOrEmpty(RegistrySetting.SYSTEM_SUMMARY_WARRANTY_BIOS.StringValue))
            {
                biosValue.Text = RegistrySetting.SYSTEM_SUMMARY_WARRANTY_BIOS.StringValue;
            }

            // Only LttLite gives the settings link its text and action and fills the warranty row;
            // in other styles these controls keep their design-time text.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.LttLite)
            {
                settingsLink.Text = MeldanixLocalization.GetString("CUIWindow.tablink.settings");
                settingsLink.Action = new ShowApplicationSettingsPage();
                // Warranty check on: a stored end date is shown at once; without one, the value
                // label stays visible with its current text when internet access is allowed, and
                // only the go-online link is shown when it is not.
                if (AppSetting.ENABLE_WARRANTY_CHECK.BoolValue)
                {
                    if (!String.IsNullOrEmpty(WarrantyUtil.EndDate))
                    {
                        DisplayWarrantyStatus(WarrantyUtil.EndDate);
                    }
                    else
                    {
                        if (InternetAccess.IsAllowed)
                        {
                            EnableWarrantyLinks(true, false, false);
                        }
                        else
                        {
                            EnableWarrantyLinks(false, true, false);
                        }
                    }
                    // The Tag carries the URL that warrantyUpgrade_LinkClicked opens; in this
                    // branch it is the generic upgrade address.
                    warrantyUpgrade.Text = MeldanixLocalization.GetString("SystemSummaryTable.warranty.upgrade");
                    warrantyUpgrade.Tag = MeldanixLocalization.GetString("warranty.upgrade.url");
                }
                else
                {
                    // Warranty check off: the link becomes a status-check link. It targets a
                    // machine-specific link when both product and serial are cached, and the
                    // generic lookup address otherwise. Only that link is shown, with no value and
                    // no go-online link.
                    warrantyUpgrade.Text = MeldanixLocalization.GetString("EvritraHomePage.check.warranty.status");
                    if (!string.IsNullOrEmpty(RegistrySetting.SYSTEM_SUMMARY_WARRANTY_PRODUCT.StringValue)
                         && !string.IsNullOrEmpty(RegistrySetting.SYSTEM_SUMMARY_WARRANTY_SERIAL.StringValue))
                    {
                        warrantyUpgrade.Tag = WarrantyUtil.GetWarrantyLink(productValue.Text, serialValue.Text);
                    }
                    else
                    {
                        warrantyUpgrade.Tag = MeldanixLocalization.GetString("warranty.lookup.url");
                    }
                    EnableWarrantyLinks(false, false, true);
                }
                warrantyHeaderLabel.Text = MeldanixLocalization.GetString("SystemSummaryTable.warranty.label");
                // The go-online link always opens the privacy notice; only its wording depends on
                // this setting.
                if (TelrivoSettings.Get.GlobalDisplayContent)
                {
                    warrantyGetOnline.Text = MeldanixLocalization.GetString("settings.Telrivo.EnableText");
                }
                else
                {
                    warrantyGetOnline.Text = MeldanixLocalization.GetString("SystemSummaryTable.warranty.getonline");
                }
            }

            // The two styles use different image sets and different tooltip strings; the hover,
            // press and focus handlers below switch within the same set.
            if (IsSimpleScrolling())
            {
                helpPictureBox.Image = ImageManager.GetImage("CareCenter\\Help\\HelpAct");
                helpPictureBox.ToolTipText = MeldanixLocalization.GetString("Help.tooltip");
            }
            else
            {
                helpPictureBox.Image = ImageManager.GetImage("help");
                helpPictureBox.ToolTipText = MeldanixLocalization.GetString("Help.title");
            }

            helpPictureBox.Cursor = Cursors.Hand;

            // These controls are hidden here and stay hidden, because every call that shows
            // warranty controls again sits behind an LttLite check. The action handler still sets
            // PrettyEnabled on the settings link, but the link is invisible.
            if (IsSimpleScrolling())
            {
                settingsLink.Visible = false;
                settingsLink.Enabled = false;
                poweredByMeldanixLabel.Visible = false;

                productNameLabel.SmartFont = new SmartFont(SmartFontSize.ExtraLarge, SmartFontStyle.Bold);

                warrantyGetOnline.Visible = false;
                warrantyGetOnline.Enabled = false;
                warrantyHeaderLabel.Visible = false;
                warrantyUpgrade.Visible = false;
                warrantyUpgrade.Enabled = false;
                warrantyValue.Visible = false;

                // Keeps the icon at the right edge, with a 10-pixel gap from the border.
                helpPictureBox.PictureAlignment = PictureAlignments.RightAlignCenter;
                helpPictureBox.Margin = new Padding(0, 0, 10, 0);
            }

            // Register ActionManager_OnPageActionExecuted.
            MainController.Instance.ActionManager.OnPageActionExecuted += ActionManager_OnPageActionExecuted;

            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.LttLite)
            {
                // Subscribed only in LttLite; the handler checks the style again before doing
                // anything.
                InternetAccess.RegisterIsAllowedObserver(OnInternetAccessAllowedChanged);
            }

            // Called last, after every child control exists and has its final text and visibility.
            base.ElementInfoProviderInitOnPaintEvent(this);
        }

        //!
        //! \brief This method is called when the Internet Access Observer is Updated - updates the warranty data. 
        //!
        private void OnInternetAccessAllowedChanged()
        {
            // The style check repeats the one done at subscription, so in other styles the
            // callback does nothing.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.LttLite)
            {
                // Asks the first system-capable device to refresh its warranty end date, but only
                // when such a device exists and WarrantyUtil allows a request. The lookup below is
                // queued whether or not a refresh was asked for.
                Device d = asapicsharp.firstDevice(DeviceCapability.System());
                if (d != null && WarrantyUtil.WarrantyRequestAllowed())
                {
                    asapicsharp.requestSystemInformationRefresh(d, "WarrantyEndDate");
                }
                if (AppSetting.ENABLE_WARRANTY_CHECK.BoolValue)
                {
                    GetWarrantyInfo();
                }
            }
        }


        //!
        //! \brief Call method to get warranty information including calling sapi to get information.
        //!
        //! \sa GetWarrantyInfoInMainThread()
        //!
        void GetWarrantyInfo()
        {
            // Hands the lookup to MainController's asynchronous queue, so the observer callbacks,
            // the internet-access callback and UpdateValues return without waiting for
            // WarrantyUtil.GetWarranty.
            MainController.Instance.QueueAsynchronousProcess(delegate
            {
                GetWarrantyInfoInMainThread();
            });
        }

        //!
        //! \brief Utility method to help with the <see cref="GetWarrantyInfo"/>.
        //!
        //! \sa GetWarrantyInfo()
        //!
        void GetWarrantyInfoInMainThread()
        {
            // Sorts the result into three cases. ERROR, COMMUNICATION_ERROR and empty are
            // failures: they change the display only when no end date is stored, and then show the
            // undefined text. NO_INTERNET clears the value and offers the go-online link. Any
            // other string is treated as an end date.
            string warranty = WarrantyUtil.GetWarranty();
            if ("ERROR".Equals(warranty) || "COMMUNICATION_ERROR".Equals(warranty) || "".Equals(warranty))
            {
                // With a stored end date, a failed refresh leaves whatever status is already
                // displayed.
                if (string.IsNullOrEmpty(WarrantyUtil.EndDate))
                {
                    warrantyValue.Text = MeldanixLocalization.GetString("SystemSummaryTable.warranty.undefined");
                    EnableWarrantyLinks(true, false, false);
                }
                return;
            }
            else if ("NO_INTERNET".Equals(warranty))
            {
                warrantyValue.Text = "";
                EnableWarrantyLinks(false, true, false);
                return;
            }
            DisplayWarrantyStatus(warranty);
        }

        //!
        //! \brief Utility method to display warranty status.
        //!
        //! \param warranty String representation of warranty, assumes format of YYYY-MM-DD.
        //!
        void DisplayWarrantyStatus(string warranty)
        {
            // Expects three dash-separated integers in year, month, day order; Trim drops
            // surrounding whitespace first.
            String[] dateInfo = warranty.Trim().Split('-');
            DateTime warrantyEndDate = new DateTime(Int32.Parse(dateInfo[0]), Int32.Parse(dateInfo[1]), Int32.Parse(dateInfo[2]));
            // The two dates have no time of day, so ts.Days counts whole days. An end date nine
            // days after today gives 9, and the text shows 9 days. An end date equal to today
            // gives 0, which counts as expired.
            TimeSpan ts = warrantyEndDate - DateTime.Today;
            LOG.Debug("days = " + ts.Days);
            if (ts.Days > 0)
            {
                warrantyValue.Text = MeldanixLocalization.GetString("SystemSummaryTable.warranty.expiry",
                   new Params("NumberOfDays", ts.Days.ToString()));
                // Remaining days show the value together with the upgrade link; an expired
                // warranty shows only the value.
                EnableWarrantyLinks(true, false, true);
            }
            else
            {
                warrantyValue.Text = MeldanixLocalization.GetString("SystemSummaryTable.warranty.expiry.message");
                EnableWarrantyLinks(true, false, false);
            }
        }
        
        //!
        //! \brief Utility method to enable or disable visibility of the Warranty Links. 
        //!
        //! \param valueEnabled shows the warranty value
        //! \param allowInternetEnabled shows and enables the link to go online
        //! \param upgradeEnabled shows and enables the warranty upgrade link
        //!
        void EnableWarrantyLinks(bool valueEnabled, bool allowInternetEnabled, bool upgradeEnabled)
        {
            // Only the value label is toggled by visibility alone; each link gets Visible and
            // PrettyEnabled together, so a hidden link is also disabled. The argument patterns
            // used here are (true,false,false) for value only, (false,true,false) for go-online
            // only, (true,false,true) for value and upgrade, and (false,false,true) for upgrade
            // only.
            warrantyValue.Visible = valueEnabled;

            warrantyGetOnline.Visible = allowInternetEnabled;
            warrantyGetOnline.PrettyEnabled = allowInternetEnabled;

            warrantyUpgrade.Visible = upgradeEnabled;
            warrantyUpgrade.PrettyEnabled = upgradeEnabled;
        }

        //!
        //! \brief Event handler to process page intended for Execution (ACTIONS). 
        //!
        //! \param sender who sent the event
        //! \param e contains details about the event
        //!
        private void ActionManager_OnPageActionExecuted(object sender, PageActionExecutedEvtArgs e)
        {
            // Links are disabled only when the executed action is an IPageActionEx with
            // DiagnosticsTestRun set; any other action enables them again.
            IPageAction pAction = e.PageAction;

            // Indicate whether navigation links are enabled.
            bool enabled = !(pAction is IPageActionEx) || !((IPageActionEx)pAction).DiagnosticsTestRun;

            settingsLink.PrettyEnabled = enabled;
            // Only visible links are touched, so a link hidden by EnableWarrantyLinks stays
            // disabled after the diagnostics run ends.
            if (warrantyGetOnline.Visible)
            {
                warrantyGetOnline.PrettyEnabled = enabled;
            }
            if (warrantyUpgrade.Visible)
            {
                warrantyUpgrade.PrettyEnabled = enabled;
            }
        }

        //!
        //! \brief Event handler to update areas once the enumeration is finished.
        //!
        //! \param source who sent the event
        //! \param args contains details about the event
        //!
        private void EnumerationManager_OnEnumerationFinished(object source, EnumerationFinishedEventArgs args)
        {
            // BeginInvoke runs UpdateValues on the thread that owns this control, whichever thread
            // raised the event; the single null fills its params array.
            BeginInvoke(new AsyncInvokeDelegate(UpdateValues), new object[] { null });
        }

        //!
        //! \brief updates the controls with their data.
        //!
        //! \param args contains arguments sent with this method, not currently used.
        //!
        void UpdateValues(params object[] args)
        {
            // Reads the live product, serial and BIOS values from three different device
            // capabilities.
            productValue.Text = UtilSysinfoProperty.GetProperty(DeviceCapability.System(), "t1_product");
            serialValue.Text = UtilSysinfoProperty.GetProperty(DeviceCapability.OEMInfo(), "OEMSerial");
            biosValue.Text = UtilSysinfoProperty.GetProperty(DeviceCapability.SMBIOS_Struct(), "t0_ver");

            // Only non-empty reads are written back, so an empty read keeps the stored value that
            // the constructor falls back to on the next start.
            if (!String.IsNullOrEmpty(productValue.Text))
            {
                RegistrySetting.SYSTEM_SUMMARY_WARRANTY_PRODUCT.StringValue = productValue.Text;
            }
            if (!String.IsNullOrEmpty(serialValue.Text))
            {
                RegistrySetting.SYSTEM_SUMMARY_WARRANTY_SERIAL.StringValue = serialValue.Text;
            }
            if (!String.IsNullOrEmpty(biosValue.Text))
            {
                RegistrySetting.SYSTEM_SUMMARY_WARRANTY_BIOS.StringValue = biosValue.Text;
            }

            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.LttLite)
            {
                if (AppSetting.ENABLE_WARRANTY_CHECK.BoolValue)
                {
                    // Registers for changes to the warranty request status, then queues one lookup
                    // right away so the status does not wait for the first change.
                    RegisterWarrantyObservers("WarrantyRequestStatus",
                        asapicsharp.firstDevice(DeviceCapability.System()));
                    GetWarrantyInfo();
                }
                else
                {
                    // Without the warranty check, the upgrade link points to the machine-specific
                    // page built from the labels just filled.
                    warrantyUpgrade.Tag = WarrantyUtil.GetWarrantyLink(productValue.Text, serialValue.Text);
                }
            }
        }


        //!
        //! \brief Utility method to set the Warranty Observer.
        //!
        //! \param propKey Property key, generally called with "WarrantyRequestStatus"
        //! \param d Device ptr, generally called with system capability
        //!
        void RegisterWarrantyObservers(string propKey, Device d)
        {
            // A second call replaces observerA, but the observer registered earlier is not removed
            // here.
            observerA = new MissingPropertyObserver(d);

            // Runs with the device and property that observerA reports; it queues a lookup at once
            // and then watches that property for further changes.
            observerA.AddDelegate(delegate(Device de, DeviceProperty p)
                                      {
                                          GetWarrantyInfo();
                                          observerB = new meldanix.models.scriptlet.observers.PropertyObserver(de, p,
                                                                           delegate(
                                                                               Device device, DeviceProperty property)
                                                                           {
                                                                               GetWarrantyInfo();
                                                                           }, delegate(
                                                                                  Device device,
                                                                                  DeviceProperty property)
                                                                              {
                                                                                  GetWarrantyInfo();
                                                                              });
                                          // Registers the wrapper on the property itself, so later
                                          // changes to it reach GetWarrantyInfo through observerB.
                                          p.registerObserver(observerB);
                                      });

            // Attaches observerA for propKey in the "pcdrrealtime" group on device d.
            asapicsharp.registerPropertyObserver(d, "pcdrrealtime", propKey, observerA);
        }

        //!
        //! \brief Event handler for the help picture box.  
        //!        Overridden to have the help contextual menu open
        //!        on picture box click.
        //!
        //! \param sender who sent the event
        //! \param e contains details about the event
        //!
        private void helpPictureBox_Click(object sender, EventArgs e)
        {
            // Opens the menu at the icon's bottom-left corner: x 0 and y equal to its height,
            // which is 42 pixels at the design size.
            helpMenu.GetHelpContextMenuStrip().Show((Control)sender, 0, ((Control)sender).Height);
        }

        //!
        //! \brief Event handler for the help picture box.  
        //!        Overridden to have the help contextual menu open
        //!        on picture box click.
        //!
        //! \param sender who sent the event
        //! \param e contains details about the event
        //!
        private void helpPictureBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Return opens the menu; as a KeyUp handler it fires when the key is released.
            if (e.KeyCode == Keys.Return)
            {
                helpMenu.GetHelpContextMenuStrip().Show((Control)sender, 0, ((Control)sender).Height);
            }
        }

        //!
        //! \brief Event handler for the help picture box.  
        //!        Overridden to change picture box image
        //!        when mouse leaves.
        //!
        //! \param sender who sent the event
        //! \param e contains details about the event
        //!
        private void helpPictureBox_MouseLeave(object sender, EventArgs e)
        {
            // Simple-scrolling styles always go back to the resting image; other styles clear the
            // hover flag and keep the focused look if the icon still has focus.
            if (IsSimpleScrolling())
            {
                helpPictureBox.Image = ImageManager.GetImage("CareCenter\\Help\\HelpAct");
            }
            else
            {
                mouseOverHelp = false;
                if (helpPictureBox.Focused)
                {
                    helpPictureBox.Image = ImageManager.GetImage("help_focused");
                }
                else
                {
                    helpPictureBox.Image = ImageManager.GetImage("help");
                }
            }
        }

        //!
        //! \brief Event handler for the help picture box.  
        //!        Overridden to change picture box image
        //!        when mouse is over.
        //!
        //! \param sender who sent the event
        //! \param e contains details about the event
        //!
        private void helpPictureBox_MouseEnter(object sender, EventArgs e)
        {
            // Outside simple scrolling, the hover image also depends on focus, so the four states
            // are plain, hovered, focused and focused-hovered.
            if (IsSimpleScrolling())
            {
                helpPictureBox.Image = ImageManager.GetImage("CareCenter\\Help\\HelpRollo");
            }
            else
            {
                mouseOverHelp = true;
                if (helpPictureBox.Focused)
                {
                    helpPictureBox.Image = ImageManager.GetImage("help_focused_hovered");
                }
                else
                {
                    helpPictureBox.Image = ImageManager.GetImage("help_hovered");
                }
            }
        }

        //!
        //! \brief Event handler for the help picture box.  
        //!        Overridden to change picture box image
        //!        when got focus.
        //!
        //! \param sender who sent the event
        //! \param e contains details about the event
        //!
        private void helpPictureBox_GotFocus(object sender, EventArgs e)
        {
            // Simple-scrolling styles handle focus in the Enter and Leave handlers instead, so
            // this handler and the LostFocus handler skip them.
            if (!IsSimpleScrolling())
            {
                if (mouseOverHelp)
                {
                    helpPictureBox.Image = ImageManager.GetImage("help_focused_hovered");
                }
                else
                {
                    helpPictureBox.Image = ImageManager.GetImage("help_focused");
                }
            }
        }

        //!
        //! \brief Event handler for the help picture box.  
        //!        Overridden to change picture box image
        //!        when focus lost.
        //!
        //! \param sender who sent the event
        //! \param e contains details about the event
        //!
        private void helpPictureBox_LostFocus(object sender, EventArgs e)
        {
            // Returns to the hovered or plain image according to the flag set by the mouse
            // handlers.
            if (!IsSimpleScrolling())
            {
                if (mouseOverHelp)
                {
                    helpPictureBox.Image = ImageManager.GetImage("help_hovered");
                }
                else
                {
                    helpPictureBox.Image = ImageManager.GetImage("help");
                }
            }
        }

        //!
        //! \brief Event handler for the help mouse down.  
        //!        Overridden to change picture box image
        //!        when mouse down.
        //!
        //! \param sender who sent the event
        //! \param e contains details about the event
        //!
        private void helpPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // The pressed image exists only in the simple-scrolling set; other styles keep their
            // hover image while the button is down.
            if (IsSimpleScrolling())
            {
                helpPictureBox.Image = ImageManager.GetImage("CareCenter\\Help\\HelpClick");
            }
        }

        //!
        //! \brief Event handler for the help mouse up.  
        //!        Overridden to change picture box image
        //!        when mouse up.
        //!
        //! \param sender who sent the event
        //! \param e contains details about the event
        //!
        private void helpPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (IsSimpleScrolling())
            {
                // Resets to the resting image on release, even when the pointer is still over the
                // icon.
                helpPictureBox.Image = ImageManager.GetImage("CareCenter\\Help\\HelpAct");
            }
        }

        //!
        //! \brief Event handler for the help focus enter.  
        //!        Overridden to change picture box image
        //!        when enter the help icon using keyboard.
        //!
        //! \param sender who sent the event
        //! \param e contains details about the event
        //!
        private void helpPictureBox_FocusEnter(object sender, EventArgs e)
        {
            if (IsSimpleScrolling())
            {
                // Enter fires on keyboard and mouse focus alike, and GotFocus also fires; GotFocus
                // skips these styles, so this handler alone sets their focus image.
                helpPictureBox.Image = ImageManager.GetImage("CareCenter\\Help\\HelpFocus");
            }
        }

        //!
        //! \brief Event handler for the help focus leave.  
        //!        Overridden to change picture box image
        //!        when leave the help icon using keyboard.
        //!
        //! \param sender who sent the event
        //! \param e contains details about the event
        //!
        private void helpPictureBox_FocusLeave(object sender, EventArgs e)
        {
            if (IsSimpleScrolling())
            {
                // The resting image replaces the focus image as soon as focus moves elsewhere.
                helpPictureBox.Image = ImageManager.GetImage("CareCenter\\Help\\HelpAct");
            }
        }

        //!
        //! \brief Fires whenever the Settings link is clicked.
        //!
        //! \param sender who sent the event
        //! \param e contains details about the event
        //!
        private void settingsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Executes the action set in the constructor; in styles other than LttLite no action
            // is assigned here.
            MainController.Instance.ActionManager.Execute(settingsLink.Action);
        }

        //!
        //! \brief Fires whenever the 'go online' clicked.
        //!
        //! \param sender who sent the event
        //! \param e contains details about the event
        //!
        private void warrantyGetOnline_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MainController.Instance.ActionManager.Execute(new ShowPrivacyNotice(true, true));
        }

        //!
        //! \brief Fires whenever the warranty upgrade clicked.
        //!
        //! \param sender who sent the event
        //! \param e contains details about the event
        //!
        private void warrantyUpgrade_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The Tag is set in the constructor or UpdateValues; a Tag that is not a string
            // produces a null URL.
            string url = warrantyUpgrade.Tag as string;
            MainController.Instance.ActionManager.Execute(new LaunchWebPage(url));
        }
        
        //!
        //! \brief Performs additional initialization of the Element Info for GAPI instrumentation.
        //!
        public override void DerivedAddElementInfos()
        {

            // GAPI: adds element info for the "Settings" link. 
            elementContainer.AddElementInfo(GAPIProviderHelper.CreateUIElementInfo(settingsLink));
        }



        /// <summary>
        /// Wired to the header, its layout panels and most labels, but not to the links or the help
        /// icon, so dragging those areas moves the window. Only the left button starts a drag.
        /// </summary>
        private  void Move_OnMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) { return; }

            mouseDown = true;
            movePosition = e.Location;
        }

        /// <summary>
        /// Releasing the left button ends the drag; other buttons leave it running.
        /// </summary>
        private void Move_OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) { return; }

            mouseDown = false;
        }

        /// <summary>
        /// Move events without the left button held are ignored, even when mouseDown is still set.
        /// </summary>
        private void Move_OnMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) { return; }

            if (mouseDown && base.TopLevelControl != null)
            {
                // Moves the window by the pointer's offset from the press point. A press at (10,5)
                // followed by a move to (25,8) moves it 15 right and 3 down. Because the control
                // moves with the window, the same spot stays under the pointer and movePosition
                // needs no update.
                base.TopLevelControl.Location = new Point(
                    base.TopLevelControl.Left + e.X - movePosition.X, base.TopLevelControl.Top + e.Y - movePosition.Y);
            }
        }




        //!
        //! \brief Cleans up any used resources.
        //!
        //! \param disposing will release managed resources when set to true, other just the unmanaged ones
        //!
        protected override void Dispose(bool disposing)
        {
            // components holds the layout panels created with it; the labels, links and icon are
            // child controls, and base.Dispose releases those.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        //!
        //! \brief Initialize the controls.
        //!
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            doubleBufferedTableLayoutPanel1 = new DoubleBufferedTableLayoutPanel(components);
            doubleBufferedFlowLayoutPanel1 = new DoubleBufferedFlowLayoutPanel(components);
            doubleBufferedTableLayoutPanel2 = new DoubleBufferedTableLayoutPanel(components);
            productValue = new SmartLabel();
            productHeaderLabel = new SmartLabel();
            doubleBufferedTableLayoutPanel3 = new DoubleBufferedTableLayoutPanel(components);
            serialValue = new SmartLabel();
            serialHeaderLabel = new SmartLabel();
            doubleBufferedTableLayoutPanel4 = new DoubleBufferedTableLayoutPanel(components);
            biosValue = new SmartLabel();
            biosHeaderLabel = new SmartLabel();
            doubleBufferedTableLayoutPanel5 = new DoubleBufferedTableLayoutPanel(components);
            warrantyValue = new SmartLabel();
            warrantyHeaderLabel = new SmartLabel();
            warrantyGetOnline = new SmartLinkLabel();
            warrantyUpgrade = new SmartLinkLabel();
            productNameLabel = new SmartLabel();
            poweredByMeldanixLabel = new SmartLabel();
            doubleBufferedTableLayoutPanel6 = new DoubleBufferedTableLayoutPanel(components);
            settingsLink = new SmartLinkLabel();
            helpPictureBox = new DynamicPictureBox();
            doubleBufferedTableLayoutPanel1.SuspendLayout();
            doubleBufferedFlowLayoutPanel1.SuspendLayout();
            doubleBufferedTableLayoutPanel2.SuspendLayout();
            doubleBufferedTableLayoutPanel3.SuspendLayout();
            doubleBufferedTableLayoutPanel4.SuspendLayout();
            doubleBufferedTableLayoutPanel5.SuspendLayout();
            doubleBufferedTableLayoutPanel6.SuspendLayout();
            SuspendLayout();
            // 
            // doubleBufferedTableLayoutPanel1
            // 
            doubleBufferedTableLayoutPanel1.AutoSize = true;
            doubleBufferedTableLayoutPanel1.ColumnCount = 3;
            doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            doubleBufferedTableLayoutPanel1.Controls.Add(doubleBufferedFlowLayoutPanel1, 0, 1);
            doubleBufferedTableLayoutPanel1.Controls.Add(productNameLabel, 0, 0);
            doubleBufferedTableLayoutPanel1.Controls.Add(poweredByMeldanixLabel, 1, 0);
            doubleBufferedTableLayoutPanel1.Controls.Add(doubleBufferedTableLayoutPanel6, 2, 0);
            doubleBufferedTableLayoutPanel1.Dock = DockStyle.Fill;
            doubleBufferedTableLayoutPanel1.Location = new Point(0, 0);
            doubleBufferedTableLayoutPanel1.Margin = new Padding(0);
            doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            doubleBufferedTableLayoutPanel1.Padding = new Padding(5, 0, 0, 0);
            doubleBufferedTableLayoutPanel1.RowCount = 2;
            doubleBufferedTableLayoutPanel1.RowStyles.Add(new RowStyle());
            doubleBufferedTableLayoutPanel1.RowStyles.Add(new RowStyle());
            doubleBufferedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            doubleBufferedTableLayoutPanel1.Size = new Size(739, 62);
            doubleBufferedTableLayoutPanel1.TabIndex = 0;
            doubleBufferedTableLayoutPanel1.MouseMove += Move_OnMouseMove;
            doubleBufferedTableLayoutPanel1.MouseDown += Move_OnMouseDown;
            doubleBufferedTableLayoutPanel1.MouseUp += Move_OnMouseUp;

            // 
            // doubleBufferedFlowLayoutPanel1
            // 
            doubleBufferedFlowLayoutPanel1.AutoSize = true;
            doubleBufferedFlowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            doubleBufferedTableLayoutPanel1.SetColumnSpan(doubleBufferedFlowLayoutPanel1, 2);
            doubleBufferedFlowLayoutPanel1.Controls.Add(doubleBufferedTableLayoutPanel2);
            doubleBufferedFlowLayoutPanel1.Controls.Add(doubleBufferedTableLayoutPanel3);
            doubleBufferedFlowLayoutPanel1.Controls.Add(doubleBufferedTableLayoutPanel4);
            doubleBufferedFlowLayoutPanel1.Controls.Add(doubleBufferedTableLayoutPanel5);
            doubleBufferedFlowLayoutPanel1.Location = new Point(5, 13);
            doubleBufferedFlowLayoutPanel1.Margin = new Padding(0);
            doubleBufferedFlowLayoutPanel1.Name = "doubleBufferedFlowLayoutPanel1";
            doubleBufferedFlowLayoutPanel1.Size = new Size(487, 13);
            doubleBufferedFlowLayoutPanel1.TabIndex = 0;
            doubleBufferedFlowLayoutPanel1.MouseMove += Move_OnMouseMove;
            doubleBufferedFlowLayoutPanel1.MouseDown += Move_OnMouseDown;
            doubleBufferedFlowLayoutPanel1.MouseUp += Move_OnMouseUp;

            // 
            // doubleBufferedTableLayoutPanel2
            // 
            doubleBufferedTableLayoutPanel2.AutoSize = true;
            doubleBufferedTableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            doubleBufferedTableLayoutPanel2.ColumnCount = 2;
            doubleBufferedTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            doubleBufferedTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            doubleBufferedTableLayoutPanel2.Controls.Add(productValue, 1, 0);
            doubleBufferedTableLayoutPanel2.Controls.Add(productHeaderLabel, 0, 0);
            doubleBufferedTableLayoutPanel2.Location = new Point(0, 0);
            doubleBufferedTableLayoutPanel2.Margin = new Padding(0);
            doubleBufferedTableLayoutPanel2.Name = "doubleBufferedTableLayoutPanel2";
            doubleBufferedTableLayoutPanel2.RowCount = 1;
            doubleBufferedTableLayoutPanel2.RowStyles.Add(new RowStyle());
            doubleBufferedTableLayoutPanel2.Size = new Size(120, 13);
            doubleBufferedTableLayoutPanel2.TabIndex = 0;
            doubleBufferedTableLayoutPanel2.MouseMove += Move_OnMouseMove;
            doubleBufferedTableLayoutPanel2.MouseDown += Move_OnMouseDown;
            doubleBufferedTableLayoutPanel2.MouseUp += Move_OnMouseUp;
            // 
            // productValue
            // 
            productValue.ApplyDialogStyle = true;
            productValue.AutoSize = true;
            productValue.SmartColor = Color.White;
            productValue.Location = new Point(104, 0);
            productValue.Margin = new Padding(0);
            productValue.Name = "productValue";
            productValue.Size = new Size(16, 13);
            productValue.TabIndex = 0;
            productValue.Text = "...";
            productValue.UseMnemonic = false;
            productValue.MouseMove += Move_OnMouseMove;
            productValue.MouseDown += Move_OnMouseDown;
            productValue.MouseUp += Move_OnMouseUp;
            // 
            // productHeaderLabel
            // 
            productHeaderLabel.ApplyDialogStyle = true;
            productHeaderLabel.AutoSize = true;
            productHeaderLabel.SmartColor = Color.White;
            productHeaderLabel.Location = new Point(0, 0);
            productHeaderLabel.Margin = new Padding(0);
            productHeaderLabel.Name = "productHeaderLabel";
            productHeaderLabel.Size = new Size(104, 13);
            productHeaderLabel.TabIndex = 0;
            productHeaderLabel.Text = "productHeaderLabel";
            productHeaderLabel.UseMnemonic = false;
            productHeaderLabel.MouseMove += Move_OnMouseMove;
            productHeaderLabel.MouseDown += Move_OnMouseDown;
            productHeaderLabel.MouseUp += Move_OnMouseUp;
            // 
            // doubleBufferedTableLayoutPanel3
            // 
            doubleBufferedTableLayoutPanel3.AutoSize = true;
            doubleBufferedTableLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            doubleBufferedTableLayoutPanel3.ColumnCount = 2;
            doubleBufferedTableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            doubleBufferedTableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            doubleBufferedTableLayoutPanel3.Controls.Add(serialValue, 1, 0);
            doubleBufferedTableLayoutPanel3.Controls.Add(serialHeaderLabel, 0, 0);
            doubleBufferedTableLayoutPanel3.Location = new Point(120, 0);
            doubleBufferedTableLayoutPanel3.Margin = new Padding(0);
            doubleBufferedTableLayoutPanel3.Name = "doubleBufferedTableLayoutPanel3";
            doubleBufferedTableLayoutPanel3.RowCount = 1;
            doubleBufferedTableLayoutPanel3.RowStyles.Add(new RowStyle());
            doubleBufferedTableLayoutPanel3.Size = new Size(108, 13);
            doubleBufferedTableLayoutPanel3.TabIndex = 0;
            doubleBufferedTableLayoutPanel3.MouseMove += Move_OnMouseMove;
            doubleBufferedTableLayoutPanel3.MouseDown += Move_OnMouseDown;
            doubleBufferedTableLayoutPanel3.MouseUp += Move_OnMouseUp;
            // 
            // serialValue
            // 
            serialValue.ApplyDialogStyle = true;
            serialValue.AutoSize = true;
            serialValue.SmartColor = Color.White;
            serialValue.Location = new Point(92, 0);
            serialValue.Margin = new Padding(0);
            serialValue.Name = "serialValue";
            serialValue.Size = new Size(16, 13);
            serialValue.TabIndex = 0;
            serialValue.Text = "...";
            serialValue.UseMnemonic = false;
            serialValue.MouseMove += Move_OnMouseMove;
            serialValue.MouseDown += Move_OnMouseDown;
            serialValue.MouseUp += Move_OnMouseUp;
            // 
            // serialHeaderLabel
            // 
            serialHeaderLabel.ApplyDialogStyle = true;
            serialHeaderLabel.AutoSize = true;
            serialHeaderLabel.SmartColor = Color.White;
            serialHeaderLabel.Location = new Point(0, 0);
            serialHeaderLabel.Margin = new Padding(0);
            serialHeaderLabel.Name = "serialHeaderLabel";
            serialHeaderLabel.Size = new Size(92, 13);
            serialHeaderLabel.TabIndex = 0;
            serialHeaderLabel.Text = "serialHeaderLabel";
            serialHeaderLabel.UseMnemonic = false;
            // 
            // doubleBufferedTableLayoutPanel4
            // 
            doubleBufferedTableLayoutPanel4.AutoSize = true;
            doubleBufferedTableLayoutPanel4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            doubleBufferedTableLayoutPanel4.ColumnCount = 2;
            doubleBufferedTableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            doubleBufferedTableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            doubleBufferedTableLayoutPanel4.Controls.Add(biosValue, 1, 0);
            doubleBufferedTableLayoutPanel4.Controls.Add(biosHeaderLabel, 0, 0);
            doubleBufferedTableLayoutPanel4.Location = new Point(228, 0);
            doubleBufferedTableLayoutPanel4.Margin = new Padding(0);
            doubleBufferedTableLayoutPanel4.Name = "doubleBufferedTableLayoutPanel4";
            doubleBufferedTableLayoutPanel4.RowCount = 1;
            doubleBufferedTableLayoutPanel4.RowStyles.Add(new RowStyle());
            doubleBufferedTableLayoutPanel4.Size = new Size(103, 13);
            doubleBufferedTableLayoutPanel4.TabIndex = 0;
            doubleBufferedTableLayoutPanel4.MouseMove += Move_OnMouseMove;
            doubleBufferedTableLayoutPanel4.MouseDown += Move_OnMouseDown;
            doubleBufferedTableLayoutPanel4.MouseUp += Move_OnMouseUp;
            // 
            // biosValue
            // 
            biosValue.ApplyDialogStyle = true;
            biosValue.AutoSize = true;
            biosValue.SmartColor = Color.White;
            biosValue.Location = new Point(87, 0);
            biosValue.Margin = new Padding(0);
            biosValue.Name = "biosValue";
            biosValue.Size = new Size(16, 13);
            biosValue.TabIndex = 0;
            biosValue.Text = "...";
            biosValue.UseMnemonic = false;
            biosValue.MouseMove += Move_OnMouseMove;
            biosValue.MouseDown += Move_OnMouseDown;
            biosValue.MouseUp += Move_OnMouseUp;
            // 
            // biosHeaderLabel
            // 
            biosHeaderLabel.ApplyDialogStyle = true;
            biosHeaderLabel.AutoSize = true;
            biosHeaderLabel.SmartColor = Color.White;
            biosHeaderLabel.Location = new Point(0, 0);
            biosHeaderLabel.Margin = new Padding(0);
            biosHeaderLabel.Name = "biosHeaderLabel";
            biosHeaderLabel.Size = new Size(87, 13);
            biosHeaderLabel.TabIndex = 0;
            biosHeaderLabel.Text = "biosHeaderLabel";
            biosHeaderLabel.UseMnemonic = false;
            biosHeaderLabel.MouseMove += Move_OnMouseMove;
            biosHeaderLabel.MouseDown += Move_OnMouseDown;
            biosHeaderLabel.MouseUp += Move_OnMouseUp;
            // 
            // doubleBufferedTableLayoutPanel5
            // 
            doubleBufferedTableLayoutPanel5.AutoSize = true;
            doubleBufferedTableLayoutPanel5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            doubleBufferedTableLayoutPanel5.ColumnCount = 4;
            doubleBufferedTableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
            doubleBufferedTableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
            doubleBufferedTableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
            doubleBufferedTableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
            doubleBufferedTableLayoutPanel5.Controls.Add(warrantyValue, 1, 0);
            doubleBufferedTableLayoutPanel5.Controls.Add(warrantyHeaderLabel, 0, 0);
            doubleBufferedTableLayoutPanel5.Controls.Add(warrantyGetOnline, 2, 0);
            doubleBufferedTableLayoutPanel5.Controls.Add(warrantyUpgrade, 3, 0);
            doubleBufferedTableLayoutPanel5.Location = new Point(331, 0);
            doubleBufferedTableLayoutPanel5.Margin = new Padding(0);
            doubleBufferedTableLayoutPanel5.Name = "doubleBufferedTableLayoutPanel5";
            doubleBufferedTableLayoutPanel5.RowCount = 1;
            doubleBufferedTableLayoutPanel5.RowStyles.Add(new RowStyle());
            doubleBufferedTableLayoutPanel5.Size = new Size(156, 13);
            doubleBufferedTableLayoutPanel5.TabIndex = 0;
            doubleBufferedTableLayoutPanel5.MouseMove += Move_OnMouseMove;
            doubleBufferedTableLayoutPanel5.MouseDown += Move_OnMouseDown;
            doubleBufferedTableLayoutPanel5.MouseUp += Move_OnMouseUp;
            // 
            // warrantyValue
            // 
            warrantyValue.ApplyDialogStyle = true;
            warrantyValue.AutoSize = true;
            warrantyValue.SmartColor = Color.White;
            warrantyValue.Location = new Point(108, 0);
            warrantyValue.Margin = new Padding(0);
            warrantyValue.Name = "warrantyValue";
            warrantyValue.Size = new Size(16, 13);
            warrantyValue.TabIndex = 0;
            warrantyValue.Text = "...";
            warrantyValue.UseMnemonic = false;
            warrantyValue.MouseMove += Move_OnMouseMove;
            warrantyValue.MouseDown += Move_OnMouseDown;
            warrantyValue.MouseUp += Move_OnMouseUp;
            // 
            // warrantyHeaderLabel
            // 
            warrantyHeaderLabel.ApplyDialogStyle = true;
            warrantyHeaderLabel.AutoSize = true;
            warrantyHeaderLabel.SmartColor = Color.White;
            warrantyHeaderLabel.Location = new Point(0, 0);
            warrantyHeaderLabel.Margin = new Padding(0);
            warrantyHeaderLabel.Name = "warrantyHeaderLabel";
            warrantyHeaderLabel.Size = new Size(108, 13);
            warrantyHeaderLabel.TabIndex = 0;
            warrantyHeaderLabel.Text = "warrantyHeaderLabel";
            warrantyHeaderLabel.UseMnemonic = false;
            warrantyHeaderLabel.MouseMove += Move_OnMouseMove;
            warrantyHeaderLabel.MouseDown += Move_OnMouseDown;
            warrantyHeaderLabel.MouseUp += Move_OnMouseUp;
            // 
            // warrantyGetOnline
            // 
            warrantyGetOnline.Action = null;
            warrantyGetOnline.ApplyDialogStyle = true;
            warrantyGetOnline.AutoSize = true;
            warrantyGetOnline.LinkBehavior = LinkBehavior.AlwaysUnderline;
            warrantyGetOnline.Location = new Point(124, 0);
            warrantyGetOnline.Margin = new Padding(0);
            warrantyGetOnline.Name = "warrantyGetOnline";
            warrantyGetOnline.Size = new Size(16, 13);
            warrantyGetOnline.TabIndex = 1;
            warrantyGetOnline.TabStop = true;
            warrantyGetOnline.Text = "...";
            warrantyGetOnline.LinkClicked += warrantyGetOnline_LinkClicked;
            // 
            // warrantyUpgrade
            // 
            warrantyUpgrade.Action = null;
            warrantyUpgrade.ApplyDialogStyle = true;
            warrantyUpgrade.AutoSize = true;
            warrantyUpgrade.LinkBehavior = LinkBehavior.AlwaysUnderline;
            warrantyUpgrade.Location = new Point(140, 0);
            warrantyUpgrade.Margin = new Padding(0);
            warrantyUpgrade.Name = "warrantyUpgrade";
            warrantyUpgrade.Size = new Size(16, 13);
            warrantyUpgrade.TabIndex = 2;
            warrantyUpgrade.TabStop = true;
            warrantyUpgrade.Text = "...";
            warrantyUpgrade.LinkClicked += warrantyUpgrade_LinkClicked;
            // 
            // productNameLabel
            // 
            productNameLabel.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            productNameLabel.ApplyDialogStyle = true;
            productNameLabel.AutoSize = true;
            productNameLabel.BackColor = Color.Transparent;
            productNameLabel.SmartColor = Color.White;
            productNameLabel.Location = new Point(5, 0);
            productNameLabel.Margin = new Padding(0);
            productNameLabel.Name = "productNameLabel";
            productNameLabel.Size = new Size(97, 13);
            productNameLabel.TabIndex = 0;
            productNameLabel.Text = "productNameLabel";
            productNameLabel.UseMnemonic = false;
            productNameLabel.MouseMove += Move_OnMouseMove;
            productNameLabel.MouseDown += Move_OnMouseDown;
            productNameLabel.MouseUp += Move_OnMouseUp;
            // 
            // poweredByMeldanixLabel
            // 
            poweredByMeldanixLabel.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            poweredByMeldanixLabel.ApplyDialogStyle = true;
            poweredByMeldanixLabel.AutoSize = true;
            poweredByMeldanixLabel.SmartColor = Color.White;
            poweredByMeldanixLabel.Location = new Point(102, 0);
            poweredByMeldanixLabel.Margin = new Padding(0);
            poweredByMeldanixLabel.Name = "poweredByMeldanixLabel";
            poweredByMeldanixLabel.Size = new Size(105, 13);
            poweredByMeldanixLabel.TabIndex = 0;
            poweredByMeldanixLabel.Text = "poweredByMeldanixLabel";
            poweredByMeldanixLabel.UseMnemonic = false;
            poweredByMeldanixLabel.MouseMove += Move_OnMouseMove;
            poweredByMeldanixLabel.MouseDown += Move_OnMouseDown;
            poweredByMeldanixLabel.MouseUp += Move_OnMouseUp;
            // 
            // doubleBufferedTableLayoutPanel6
            // 
            doubleBufferedTableLayoutPanel6.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            doubleBufferedTableLayoutPanel6.AutoSize = true;
            doubleBufferedTableLayoutPanel6.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            doubleBufferedTableLayoutPanel6.ColumnCount = 2;
            doubleBufferedTableLayoutPanel6.ColumnStyles.Add(new ColumnStyle());
            doubleBufferedTableLayoutPanel6.ColumnStyles.Add(new ColumnStyle());
            doubleBufferedTableLayoutPanel6.Controls.Add(settingsLink, 0, 0);
            doubleBufferedTableLayoutPanel6.Controls.Add(helpPictureBox, 1, 0);
            doubleBufferedTableLayoutPanel6.Location = new Point(634, 0);
            doubleBufferedTableLayoutPanel6.Margin = new Padding(0, 0, 0, 20);
            doubleBufferedTableLayoutPanel6.Name = "doubleBufferedTableLayoutPanel6";
            doubleBufferedTableLayoutPanel6.RowCount = 1;
            doubleBufferedTableLayoutPanel1.SetRowSpan(doubleBufferedTableLayoutPanel6, 2);
            doubleBufferedTableLayoutPanel6.RowStyles.Add(new RowStyle());
            doubleBufferedTableLayoutPanel6.Size = new Size(105, 42);
            doubleBufferedTableLayoutPanel6.TabIndex = 0;
            doubleBufferedTableLayoutPanel6.MouseMove += Move_OnMouseMove;
            doubleBufferedTableLayoutPanel6.MouseDown += Move_OnMouseDown;
            doubleBufferedTableLayoutPanel6.MouseUp += Move_OnMouseUp;

            // 
            // settingsLink
            // 
            settingsLink.Action = null;
            settingsLink.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            settingsLink.ApplyDialogStyle = true;
            settingsLink.AutoSize = true;
            settingsLink.LinkBehavior = LinkBehavior.AlwaysUnderline;
            settingsLink.Location = new Point(0, 29);
            settingsLink.Margin = new Padding(0, 6, 0, 0);
            settingsLink.Name = "settingsLink";
            settingsLink.Size = new Size(63, 13);
            settingsLink.TabIndex = 3;
            settingsLink.TabStop = true;
            settingsLink.Text = "settingsLink";
            settingsLink.LinkClicked += settingsLink_LinkClicked;

            // 
            // helpPictureBox
            // 
            helpPictureBox.AnimationInterval = 25;
            helpPictureBox.BackColor = Color.Transparent;
            helpPictureBox.CurrentStep = 0;
            helpPictureBox.Image = null;
            helpPictureBox.Location = new Point(63, 0);
            helpPictureBox.Margin = new Padding(0);
            helpPictureBox.Name = "helpPictureBox";
            helpPictureBox.PercentageFinal = 100D;
            helpPictureBox.PercentageInitial = 100D;
            helpPictureBox.PictureAlignment = PictureAlignments.RightAlignCenter;
            helpPictureBox.Size = new Size(42, 42);
            helpPictureBox.TabIndex = 4;
            helpPictureBox.Text = "help";
            helpPictureBox.TimeToFinishAnimation = 200D / 1000D;
            helpPictureBox.ToolTipText = "";
            helpPictureBox.MouseLeave += helpPictureBox_MouseLeave;
            helpPictureBox.Click += helpPictureBox_Click;
            helpPictureBox.GotFocus += helpPictureBox_GotFocus;
            helpPictureBox.KeyUp += helpPictureBox_KeyUp;
            helpPictureBox.LostFocus += helpPictureBox_LostFocus;
            helpPictureBox.MouseDown += helpPictureBox_MouseDown;
            helpPictureBox.MouseUp += helpPictureBox_MouseUp;
            helpPictureBox.MouseEnter += helpPictureBox_MouseEnter;
            helpPictureBox.Leave += helpPictureBox_FocusLeave;
            helpPictureBox.Enter += helpPictureBox_FocusEnter;

            // 
            // LttLiteHeader
            // 
            AutoScaleMode = AutoScaleMode.None;
            AutoSize = true;
            BackColor = Color.Black;

            Controls.Add(doubleBufferedTableLayoutPanel1);
            Name = "LttLiteHeader";
            Size = new Size(739, 62);
            MouseMove += Move_OnMouseMove;
            MouseDown += Move_OnMouseDown;
            MouseUp += Move_OnMouseUp;

            doubleBufferedTableLayoutPanel1.ResumeLayout(false);
            doubleBufferedTableLayoutPanel1.PerformLayout();
            doubleBufferedFlowLayoutPanel1.ResumeLayout(false);
            doubleBufferedFlowLayoutPanel1.PerformLayout();
            doubleBufferedTableLayoutPanel2.ResumeLayout(false);
            doubleBufferedTableLayoutPanel2.PerformLayout();
            doubleBufferedTableLayoutPanel3.ResumeLayout(false);
            doubleBufferedTableLayoutPanel3.PerformLayout();
            doubleBufferedTableLayoutPanel4.ResumeLayout(false);
            doubleBufferedTableLayoutPanel4.PerformLayout();
            doubleBufferedTableLayoutPanel5.ResumeLayout(false);
            doubleBufferedTableLayoutPanel5.PerformLayout();
            doubleBufferedTableLayoutPanel6.ResumeLayout(false);
            doubleBufferedTableLayoutPanel6.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Fills row 1 of the root table across two columns and holds the four name-value groups
        /// for product, serial, BIOS and warranty, in that order.
        /// </summary>
        DoubleBufferedFlowLayoutPanel doubleBufferedFlowLayoutPanel1;
        /// <summary>
        /// The root 3-column grid: row 0 holds the title and the powered-by label, and the
        /// settings-and-help panel spans both rows in column 2.
        /// </summary>
        private DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
        private DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel2;
        private DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel3;
        private DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel4;
        /// <summary>
        /// The four-column warranty group: header, value, go-online link and upgrade link.
        /// </summary>
        private DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel5;
        /// <summary>
        /// Anchored right and bottom, with a 20-pixel bottom margin; it holds the settings link and
        /// the help icon.
        /// </summary>
        private DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel6;
        private SmartLabel productNameLabel;
        private SmartLabel poweredByMeldanixLabel;
        /// <summary>
        /// Shows "..." until the registry cache or UpdateValues supplies a value; UpdateValues also
        /// copies its text into the registry.
        /// </summary>
        private SmartLabel productValue;
        private SmartLabel serialValue;
        private SmartLabel serialHeaderLabel;
        private SmartLabel biosValue;
        private SmartLabel biosHeaderLabel;
        /// <summary>
        /// Shows the day count or one of the expiry or undefined messages; its visibility is set
        /// only through EnableWarrantyLinks.
        /// </summary>
        private SmartLabel warrantyValue;
        private SmartLabel warrantyHeaderLabel;
        /// <summary>
        /// Opens the privacy notice when clicked; it is shown only while internet access is not
        /// allowed or no result has come back.
        /// </summary>
        private SmartLinkLabel warrantyGetOnline;
        /// <summary>
        /// Its Tag stores the URL that the click handler launches.
        /// </summary>
        private SmartLinkLabel warrantyUpgrade;
        private SmartLabel productHeaderLabel;
        /// <summary>
        /// A 42-by-42 icon whose image the hover, press and focus handlers swap; a click or Return
        /// opens helpMenu.
        /// </summary>
        private DynamicPictureBox helpPictureBox;
        /// <summary>
        /// Its Action is assigned only in the LttLite style; the page-action handler toggles
        /// PrettyEnabled during diagnostics runs.
        /// </summary>
        private SmartLinkLabel settingsLink;
    }
}
