/*
 * Builds a touch home screen: an icon slider with one icon per top-level category node plus fixed
 * scripts and performance-history icons, and a system-information table that appears either inline
 * or, when the main window is smaller than a DPI-scaled minimum, behind a link that toggles a
 * floating copy of the same table. The constructor sets fonts, localized titles and images, fills
 * the slider and copies device properties into both label sets. The slider's expensive Load is
 * deferred until the first client-size change. Icon clicks and profiler links hand a page action
 * to the shared action manager, and Load fades the drag tip in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using asapi;
using PelviMex.Actions;
using formsview.controllers.actions.pagenav;
using meldanix.controllers;
using meldanix.helpers.externalinterfaces;
using meldanix.models.categorizer;
using meldanix.models.properties;
using meldanix.views.custom.utilities;
using meldanix.helpers.Utilities;
using meldanix.views.custom.controls.iconslider;
using meldanix.views.custom.controls;

namespace formsview.views.pages.home.touch
{
    /// <summary>
    /// This class represents the body of the new touch-style home page.
    /// </summary>
    internal partial class TouchHomePage : UserControl
    {

        /// <summary>
        /// Set once the slider has been loaded, so the first client-size change is the only one
        /// that calls iconSliderControl1.Load.
        /// </summary>
        private bool loaded = false;
        /// <summary>
        /// Minimum main-window size in unscaled pixels; the constructor multiplies both by the DPI
        /// factor, so a factor of 1.25 gives 1100 by 900.
        /// </summary>
        private int minimumWidth = 880;
        private int minimumHeight = 720;
        /// <summary>
        /// Tracks whether compact mode is on, so visibility changes happen only when the window
        /// crosses the threshold, not on every resize.
        /// </summary>
        private bool sysinfoFloating = false;

        /// <summary>
        /// The logger for this class.
        /// </summary>
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(TouchHomePage));

        /// <summary>
        /// Constructor to create the touch home page.
        /// </summary>
        public TouchHomePage() : base()
        {
            // Must come first: every label, panel and the slider used below are created here, and
            // touching them earlier would throw a NullReferenceException.
            this.InitializeComponent();
            // The cast truncates toward zero, for example 880 * 1.33 = 1170.4 becomes 1170.
            minimumWidth = (int)(minimumWidth * meldanix.helpers.Utilities.UtilDPIFactor.getDPIFactor());
            minimumHeight = (int)(minimumHeight * meldanix.helpers.Utilities.UtilDPIFactor.getDPIFactor());

            // Each chained assignment gives the inline label and its floating twin the same font,
            // which keeps the two tables looking identical.
            sysInfo.SmartFont = sysInfoLinkLabel.SmartFont = new SmartFont(SmartFontSize.Heading, SmartFontStyle.Bold);
            memoryTitleLabel.SmartFont = floatingMemoryTitleLabel.SmartFont = new SmartFont(SmartFontStyle.Bold);
            harddriveTitleLabel.SmartFont = floatingHarddriveTitleLabel.SmartFont = new SmartFont(SmartFontStyle.Bold);
            processorTitleLabel.SmartFont = floatingProcessorTitleLabel.SmartFont = new SmartFont(SmartFontStyle.Bold);
            osTitleLabel.SmartFont = floatingOsTitleLabel.SmartFont = new SmartFont(SmartFontStyle.Bold);
            serialTitleLabel.SmartFont = floatingSerialTitleLabel.SmartFont = new SmartFont(SmartFontStyle.Bold);
            productTitleLabel.SmartFont = floatingProductTitleLabel.SmartFont = new SmartFont(SmartFontStyle.Bold);

            fHarddriveValueLabel.SmartFont = fMemoryValueLabel.SmartFont = fOsValueLabel.SmartFont = 
                fProcessorValueLabel.SmartFont = fProductValueLabel.SmartFont = fSerialValueLabel.SmartFont =
                new SmartFont(SmartFontSize.Heading3);
            // Both profiler links show the localized name inside square brackets, for example "[
            // Name ]".
            profilerLinkLabel.Text = floatingProfilerLinkLabel.Text = "[ " + MeldanixLocalization.GetString("SysInfoProfiler.linkName") + " ]";

            iconSliderControl1.LeftArrowImage =  ImageManager.GetImage("jan\\nav_arrow_left_small");
            iconSliderControl1.RightArrowImage =  ImageManager.GetImage("jan\\nav_arrow_right_small");
            iconSliderControl1.BackDropImage =  ImageManager.GetImage("icon_channel_backdrop");

            productTitleLabel.Text = floatingProductTitleLabel.Text = MeldanixLocalization.GetString("SysinfoBand.ProductNumber") + ":";
            serialTitleLabel.Text = floatingSerialTitleLabel.Text = MeldanixLocalization.GetString("SysinfoBand.SerialNumber") + ":";
            osTitleLabel.Text = floatingOsTitleLabel.Text = MeldanixLocalization.GetString("SystemInformation.operatingSystemTitle") + ":";
            processorTitleLabel.Text = floatingProcessorTitleLabel.Text = MeldanixLocalization.GetString("processorDevice") + ":";
            harddriveTitleLabel.Text = floatingHarddriveTitleLabel.Text = MeldanixLocalization.GetString("harddriveDevice") + ":";
            memoryTitleLabel.Text = floatingMemoryTitleLabel.Text = MeldanixLocalization.GetString("memoryDevice") + ":";
            sysInfo.Text = sysInfoLinkLabel.Text = MeldanixLocalization.GetString("systemInformation");
            this.Name = MeldanixLocalization.GetString("TouchScreenToolName");
            this.dragTipLabel.Text = MeldanixLocalization.GetString("MainPage.DragTip");
            // The tip starts in the background color so it stays invisible until the fade started
            // in TouchHomePage_Load brings it up to the foreground color.
            this.dragTipLabel.SmartColor = this.BackColor;

            //Get list of nodes to display from Categorizer.
            System.Collections.Generic.List<asapi.ICategoryNode> nodes = CategorizerUtility.GetListOfTopLevelNodes();
            asapi.CategoryNode node;
            StaticSlidingIcon staticIcon;

            // Only nodes that are CategoryNode instances get an icon; any other ICategoryNode is
            // skipped. Each icon's Tag holds its node so OnCategoryIconClicked can recover it.
            foreach (ICategoryNode n in nodes)
            {
                if (n is CategoryNode)
                {
                    node = n as CategoryNode;
                    staticIcon = new StaticSlidingIcon();
                    staticIcon.Image = ImageManager.GetImage("jan\\" + node.icon());
                    staticIcon.Tag = node;
                    staticIcon.Title = node.name();                    
                    staticIcon.OnIconClicked += new StaticSlidingIcon.IconClicked(this.OnCategoryIconClicked);
                    iconSliderControl1.AddStaticSlidingIcon(staticIcon);               
                }
            }

            //Add sliding icon for scripts.
            StaticSlidingIcon iconScript = new StaticSlidingIcon();            
            // The scripts and performance-history icons are added after the category icons and
            // carry no Tag, so they use their own click handlers.
            iconScript.Image = ImageManager.GetImage("jan\\system_script");
            iconScript.Title = MeldanixLocalization.GetString("CUIWindow.testScripts");            
            iconScript.OnIconClicked += new StaticSlidingIcon.IconClicked(this.OnScriptsIconClicked);
            iconSliderControl1.AddStaticSlidingIcon(iconScript);

            //Add sliding icon for history page.
            StaticSlidingIcon iconPerfHistory = new StaticSlidingIcon();
            iconPerfHistory.Image = ImageManager.GetImage("jan\\performance_configuration_history");
            iconPerfHistory.Title = MeldanixLocalization.GetString("PerformancePage.title");
            iconPerfHistory.OnIconClicked += new StaticSlidingIcon.IconClicked(this.OnPerfAndConfClicked);
            iconSliderControl1.AddStaticSlidingIcon(iconPerfHistory);

            //Populate sysinfo
            PopulateSysinfoTable();
        }

        /// <summary>
        /// Opens the performance and configuration history page through the shared action manager.
        /// </summary>
        private void OnPerfAndConfClicked(object source, StaticSlidingIconEventArgs args)
        {
            MainController.Instance.ActionManager.Execute(new ShowPerformanceAndConfigurationHistoryPage());
        }

        /// <summary>
        /// Fills in those labels that contain system information.
        /// </summary>
        private void PopulateSysinfoTable()
        {

            //OEM
            Device oemDevice = asapicsharp.firstDevice(DeviceCapability.OEMInfo());
            // Every device lookup may return null and every property may be missing; in either
            // case the labels keep the empty text set in the designer. Each value found gets a
            // trailing space.
            if (oemDevice != null)
            {
                DeviceProperty prop = oemDevice.property("OEMModel");
                DeviceProperty prop2 = oemDevice.property("OEMProduct");
                if (prop2 != null)
                    productValueLabel.Text = fProductValueLabel.Text = prop2.value().toString() + " ";

                DeviceProperty prop3 = oemDevice.property("OEMSerial");
                if (prop3 != null)
                    serialValueLabel.Text = fSerialValueLabel.Text = prop3.value().toString() + " ";                
            }

            //OS
            Device osDevice = asapicsharp.firstDevice(DeviceCapability.OperatingSystem());
            if (osDevice != null)
            {
                DeviceProperty prop = osDevice.property("OSName");
                if (prop != null)
                    osValueLabel.Text = fOsValueLabel.Text = prop.value().toString() + " ";                
            }

            //Processor
            Device cpuDevice = asapicsharp.firstDevice(DeviceCapability.CPU());
            if (cpuDevice != null)
            {
                DeviceProperty prop = cpuDevice.property("Name");
                if (prop != null)
                    processorValueLabel.Text = fProcessorValueLabel.Text = prop.value().toString() + " ";                
            }

            //Harddrive
            Device hdDevice = asapicsharp.firstDevice(DeviceCapability.HardDrive());
            if (hdDevice != null)
            {                
                // When both properties exist, ATADiskSize wins because it is assigned second and
                // overwrites the TotalCapacity text.
                DeviceProperty prop = hdDevice.property("TotalCapacity");
           
                if (prop != null)
                {
                    harddriveValueLabel.Text = fHarddriveValueLabel.Text = prop.value().toString() + " ";
             
                }


                prop = hdDevice.property("ATADiskSize");
                if (prop != null)
                    harddriveValueLabel.Text = fHarddriveValueLabel.Text = prop.value().toString() + " ";                
            }

            //system
            Device sysDevice = asapicsharp.firstDevice(DeviceCapability.System());
            if (sysDevice != null)
            {
                DeviceProperty prop = sysDevice.property("TotalMemory");
                if (prop != null)
                    memoryValueLabel.Text = fMemoryValueLabel.Text = prop.value().toString() + " ";                
            }
        }

       
        /// <summary>
        /// Opens the system scripts page through the shared action manager.
        /// </summary>
        public void OnScriptsIconClicked(object source, StaticSlidingIconEventArgs args)
        {
            MainController.Instance.ActionManager.Execute(new ShowSystemScriptsPage());
        }

        /// <summary>
        /// Opens the device page for the category node behind the clicked icon.
        /// </summary>
        public void OnCategoryIconClicked(object source, StaticSlidingIconEventArgs args)
        {
            // Safe to cast here only because this handler is subscribed just to the category
            // icons, whose Tag the constructor set to a CategoryNode.
            StaticSlidingIcon icon = (StaticSlidingIcon)source;
            CategoryNode item = (CategoryNode)icon.Tag;           
            MainController.Instance.ActionManager.Execute(new ShowDevicePage(item));
        }

        private void TouchHomePage_ClientSizeChanged(object sender, EventArgs e)
        {
            // The slider is loaded here rather than in the constructor, on the first size change,
            // once the page is being laid out.
            if (!loaded)
            {
                //Load the icon slider - This is a big, expensive operation. We don't
                //want to do this until we're visible.

                iconSliderControl1.Load();
                loaded = true;
            }

            // Compact mode starts when either dimension is below its minimum; for example, a 1000
            // by 950 window against a 1100 by 900 minimum is too narrow, so the inline group box
            // is hidden and the link is shown.
            if (MainController.Instance.ViewController.MainWindowSize().Height < minimumHeight ||
                MainController.Instance.ViewController.MainWindowSize().Width < minimumWidth )
            {
                if (!sysinfoFloating)
                {
                    sysinfoFloating = true;
                    SmartGroupBox1.Visible = false;
                    sysInfoLinkLabel.Visible = true;
                }               
            }
            else
            {
                // This test is the exact complement of the one above: both dimensions must reach
                // their minimum before the inline table returns and the floating panel is hidden.
                if (MainController.Instance.ViewController.MainWindowSize().Height >= minimumHeight &&
                    MainController.Instance.ViewController.MainWindowSize().Width >= minimumWidth)
                {
                    if (sysinfoFloating)
                    {
                        sysinfoFloating = false;
                        SmartGroupBox1.Visible = true;
                        sysInfoLinkLabel.Visible = false;
                        sysinfoFloatingPanel.Visible = false;                      
                    }               
                }
            }
        }

        /// <summary>
        /// Opens or closes the floating copy of the table.
        /// </summary>
        private void sysInfoLinkLabel_Click(object sender, EventArgs e)
        {
            // Centers the panel horizontally and places it just below the link; with a width of
            // 647 and a panel width of 260, x is (647 - 260) / 2 = 193.
            sysinfoFloatingPanel.Location = new Point((this.Width - sysinfoFloatingPanel.Width) / 2 , sysInfoLinkLabel.Height);
            this.sysinfoFloatingPanel.Visible = !this.sysinfoFloatingPanel.Visible;
            
        }

        /// <summary>
        /// Starts the drag tip's fade from background to foreground color when the page loads.
        /// </summary>
        private void TouchHomePage_Load(object sender, EventArgs e)
        {
            // Fades from this page's BackColor to its ForeColor, matching the starting color set
            // on dragTipLabel in the constructor.
            ColorFadeUtility utility = new ColorFadeUtility(this.BackColor, this.ForeColor, 10, 1);
            
            utility.ColorFadeProgress += new ColorFadeProgressEvent(this.dragTipLabel_ColorFadeProgress);
            utility.Start();
        }

        /// <summary>
        /// Each step of the fade sets the tip's color to the current value.
        /// </summary>
        private void dragTipLabel_ColorFadeProgress(object sender, Color value)
        {
            dragTipLabel.SmartColor = value;
           
        }

        /// <summary>
        /// Both profiler links, inline and floating, are wired to this handler in the designer, so
        /// either opens the same system profile page.
        /// </summary>
        private void profilerLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MainController.Instance.ActionManager.Execute(new ShowSystemProfilePage());
        }
    }
}
