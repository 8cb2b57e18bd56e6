/*
 * Builds tip rows for a panel. Each row is a two-column table with an "na" icon in column 0 and a
 * label in column 1, so the generic, RMA and help-and-support rows look alike and differ only in
 * what the label does. Generic rows show plain text. RMA rows start an action with the device,
 * test and result they were given, and help rows pass the label's Tag string to ShowWindowsOSHelp.
 * LaunchTypeHelper separately turns a file or command string into a launcher-plus-command string
 * chosen by extension.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using asapi;
using meldanix.helpers.externalinterfaces;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using meldanix.views;
using meldanix.controllers;
using meldanix.models.properties;
using meldanix.controllers.actions.pagenav;
using meldanix.controllers.actions.gui;
using meldanix.views.custom.controls;
using meldanix.controllers.actions.utility;
using PelviMex.Actions;

namespace formsview.views.custom.controls
{
    class TipRow : UserControl
    {
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(TipRow));
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The constructor always throws ApplicationException, so no TipRow can be built through
        /// it, and the Obsolete attribute makes every call site a compile warning.
        /// </summary>
        [Obsolete("Use specific tip rows directly. This generic object is deprecated")]
        public TipRow(Tip tip)
            :base()
        {
            throw new ApplicationException("This object should not be created, and will be deprecated");
        }

        /// <summary>
        /// Disposes the designer component container only on explicit disposal and only if one was
        /// created, then lets the base class release the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout with a 429 by 25 starting size and AutoSize on, wrapped in
        /// SuspendLayout/ResumeLayout so the property sets are not laid out one by one.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TipRow
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.Name = "TipRow";
            this.Size = new Size(429, 25);
            this.ResumeLayout(false);
        }

    }

    /// <summary>
    /// Turns a path or command string into "launcher command", with the launcher chosen from the
    /// file extension by DetermineAppType.
    /// </summary>
    class LaunchTypeHelper
    {
        /// <summary>
        /// Uses the control's Tag as the command string, then works like the string overload.
        /// </summary>
        public static string BuildLaunchCommand(Control c)
        {
            string inputString = c.Tag as String;
            inputString.Trim();
            // An empty string is rejected here with ApplicationException before FileInfo sees it.
            if(inputString.Length == 0)
                throw new System.ApplicationException("LaunchTypeHelper::BuildLaunchCommand - Empty String, cannot parse value");

            launchinfo info = new launchinfo();
            info = DetermineAppType(inputString);
            // Launcher and command are always joined by a space, so input whose launcher is empty
            // gets a leading space: "devmgmt.msc" gives "mmc.exe devmgmt.msc", but "ipconfig /all"
            // gives " ipconfig.exe /all".
            String returnCommandString = info.sAppType + " " + info.sCommand;
            return returnCommandString;
        }
        public static string BuildLaunchCommand(String s)
        {
            s.Trim();
            if (s.Length == 0)
                throw new System.ApplicationException("LaunchTypeHelper::BuildLaunchCommand - Empty String, cannot parse value");

            launchinfo info = new launchinfo();
            info = DetermineAppType(s);
            String returnCommandString = info.sAppType + " " + info.sCommand;
            return returnCommandString;

        }
        /// <summary>
        /// Picks the launcher from the extension that FileInfo reports for the whole string. The
        /// match is case-sensitive, so ".EXE" or ".txt" fall to default and throw.
        /// </summary>
        static launchinfo DetermineAppType(String s)
        {
            String appType = "";
            FileInfo info = new FileInfo(s);
            switch (info.Extension)
            {
                // Executables need no launcher, so appType stays empty and the string is returned
                // unchanged.
                case ".exe":
                    break;
                case ".cpl":
                    appType = "control.exe";
                    break;
                case ".msc":
                    appType = "mmc.exe";
                    break;
                // With no extension, the string is treated as a command line split on single
                // spaces, with the first word as the program. For "ipconfig /all" the parts are
                // "ipconfig" and "/all"; the first becomes "ipconfig.exe" and the rest is joined
                // back, giving "ipconfig.exe /all".
                case "":
                    {
                        String[] parts = s.Split(' ');
                        FileInfo info2 = new FileInfo(parts[0]);
                        String appPath = parts[0];
                        // Appends .exe only when the first word has no extension of its own.
                        if (info2.Extension.Length == 0)
                            appPath += ".exe";

                        for (int i = 1; i < parts.Length; i++)
                        {
                            appPath += " ";
                            appPath += parts[i];
                        }
                        s = appPath;

                    }
                    break;
                default:
                    throw new System.ApplicationException("LaunchTypeHelper::DetermineAppType Unrecognized Application type");

            }

            launchinfo returnInfo = new launchinfo();
            returnInfo.sAppType = appType;
            returnInfo.sCommand = s;

            return returnInfo;
        }

        /// <summary>
        /// Launcher program, empty for direct execution, and the command it is given.
        /// </summary>
        public struct launchinfo
        {
            public string sAppType;
            public string sCommand;
        }


    }


    /// <summary>
    /// Tip row for RMA results: shows the tip text as a clickable label and keeps the device, test,
    /// result and extended XML text it was built from.
    /// </summary>
    class RMATipRow : DoubleBufferedTableLayoutPanel
    {
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(RMATipRow));

        String m_tipText;
        Device m_device;
        TestResult m_result;
        Test m_test;
        String m_extendedText;
        SmartLinkLabel tipLabel;

        /// <summary>
        /// Only tipText is displayed; extendedText is kept for ExtractXMLValues.
        /// </summary>
        public RMATipRow(String tipText, Device device, Test test, TestResult result, String extendedText)
        {

            m_tipText = tipText;
            m_device = device;
            m_test = test;
            m_result = result;
            m_extendedText = extendedText; 
            
            // GrowAndShrink with AddRows lets the row fit its label's height, while Fill docking
            // and left-right anchoring stretch it across the parent's width.
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            GrowStyle = TableLayoutPanelGrowStyle.AddRows;

            Dock = DockStyle.Fill;
            Anchor = AnchorStyles.Left | AnchorStyles.Right;

            // One row and two columns: the icon goes to cell (0,0) and the label to (1,0).
            this.RowCount = 1;
            this.ColumnCount = 2;

            tipLabel = new SmartLinkLabel();
            tipLabel.Text = tipText;
            tipLabel.AutoSizeVertical = true;
            tipLabel.Dock = DockStyle.None;
            tipLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;

            tipLabel.ForeColor = AppSetting.COLOR_CPANEL_BODY_FORECOLOR.ColorValue;
            tipLabel.PostResizeParentLayout = true;

            DynamicPictureBox dPictureBox = new DynamicPictureBox();
            dPictureBox.Image = ImageManager16.GetImage16("na");
            dPictureBox.Dock = DockStyle.Fill;

            tipLabel.Click += new EventHandler(tipLabel_Click);

            this.Controls.Add(dPictureBox, 0, 0);
            this.Controls.Add(tipLabel, 1, 0);

        }

        /// <summary>
        /// Passes the stored device, test and result to ShowRMAAction and runs it through the
        /// action manager as background work.
        /// </summary>
        void tipLabel_Click(object sender, EventArgs e)
        {
            MainController.Instance.ActionManager.ExecuteAsBackgroundWork(
                new ShowRMAAction(m_device,
                m_test,
                m_result
                ));
        }
        
        /// <summary>
        /// Reads m_extendedText as XML into RMATipData, whose three fields hold device property
        /// names, then looks each name up on m_device. Each ref argument is overwritten only when
        /// its property exists, so the caller's starting values stay as defaults.
        /// </summary>
        void ExtractXMLValues(ref string model, ref string serial, ref string firmware)
        {

            // Built up front so that its empty-string fields remain if deserialization below
            // fails.
            RMATipData rmaTipInfo = new RMATipData();
            try
            {

                // DTDs are prohibited and no resolver is set, so parsing does not load external
                // entities or documents.
                using (TextReader reader = new StringReader(m_extendedText))
                using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    // XmlSerializer maps the public fields to child elements of an RMATipData
                    // root, such as
                    // <RMATipData><Model>…</Model><Serial>…</Serial><Firmware>…</Firmware></RMATipData>.
                    // Omitted elements keep their empty-string defaults.
                    XmlSerializer deserializer = new XmlSerializer(typeof(RMATipData));
                    rmaTipInfo = (RMATipData)deserializer.Deserialize(xmlReader);
                }
            }
            catch (Exception e)
            {
                // Any parse failure, including a null m_extendedText rejected by StringReader, is
                // logged at Info level, and the lookups continue with the default names.
                LOG.Info("Swallowed exception: " + e);
            }
            string modelProperty = rmaTipInfo.Model;
            string firmWareProperty = rmaTipInfo.Firmware;
            string serialProperty = rmaTipInfo.Serial;



            DeviceProperty modelProp = m_device.property(modelProperty);
            DeviceProperty serialProp = m_device.property(serialProperty);
            DeviceProperty firmwareProp = m_device.property(firmWareProperty);
            if (modelProp != null)
                model = modelProp.value().toString();
            if (serialProp != null)
                serial = serialProp.value().toString();
            if (firmwareProp != null)
                firmware = firmwareProp.value().toString();



        }
    }

    /// <summary>
    /// XML shape of the RMA extended text. Each field starts empty, so a missing element still
    /// leaves a non-null property name.
    /// </summary>
    class RMATipData
    {
        public string Model = string.Empty;
        public string Serial = string.Empty;
        public string Firmware = string.Empty;
    }


    /// <summary>
    /// Plain, non-clickable tip row, built from either a Tip object or a raw string.
    /// </summary>
    class GenericTipRow : DoubleBufferedTableLayoutPanel
    {
        Tip tip;
        SmartLabel tipLabel;

        public GenericTipRow(Tip tip)
        {
            this.tip = tip;

            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink; 
            

            GrowStyle = TableLayoutPanelGrowStyle.AddRows;
            
            Dock = DockStyle.Fill;
            Anchor = AnchorStyles.Left | AnchorStyles.Right;


            this.RowCount = 1;
            this.ColumnCount = 2;

            tipLabel = new SmartLabel();
            tipLabel.Text = tip.text();
            tipLabel.AutoSizeVertical = true;
            tipLabel.Dock = DockStyle.None;
            tipLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right; 


            // Text color is set through SmartColor here, where the RMA row sets ForeColor.
            tipLabel.SmartColor = AppSetting.COLOR_CPANEL_BODY_FORECOLOR.ColorValue;
            tipLabel.PostResizeParentLayout = true; 

            DynamicPictureBox dPictureBox = new DynamicPictureBox();
            dPictureBox.Image = ImageManager16.GetImage16("na");
            dPictureBox.Dock = DockStyle.Fill;


            this.Controls.Add(dPictureBox, 0, 0);
            this.Controls.Add(tipLabel, 1, 0);
        }


     

        /// <summary>
        /// Same layout as the Tip overload, but the tip field stays null.
        /// </summary>
        public GenericTipRow(String tipText)
        {
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;


            GrowStyle = TableLayoutPanelGrowStyle.AddRows;

            Dock = DockStyle.Fill;
            Anchor = AnchorStyles.Left | AnchorStyles.Right;


            this.RowCount = 1;
            this.ColumnCount = 2;

            tipLabel = new SmartLabel();
            tipLabel.Text = tipText;
            tipLabel.AutoSizeVertical = true;
            tipLabel.Dock = DockStyle.None;
            tipLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right; 

            tipLabel.SmartColor = AppSetting.COLOR_CPANEL_BODY_FORECOLOR.ColorValue;
            tipLabel.PostResizeParentLayout = true;

            DynamicPictureBox dPictureBox = new DynamicPictureBox();
            dPictureBox.Image = ImageManager16.GetImage16("na");
            dPictureBox.Dock = DockStyle.Fill;


            this.Controls.Add(dPictureBox, 0, 0);
            this.Controls.Add(tipLabel, 1, 0);
        }
    }


    /// <summary>
    /// Tip row whose label opens help: the label's Tag holds the string given to ShowWindowsOSHelp
    /// when it is clicked.
    /// </summary>
    class HelpAndSupportTipRow : DoubleBufferedTableLayoutPanel
    {
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(HelpAndSupportTipRow));

        Tip tip;
        SmartLinkLabel linkLabel;

        public HelpAndSupportTipRow(Tip tip)
        {
            this.tip = tip;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink; 

            GrowStyle = TableLayoutPanelGrowStyle.AddRows;

            Dock = DockStyle.Fill;
            Anchor = AnchorStyles.Left | AnchorStyles.Right;


            this.RowCount = 1;
            this.ColumnCount = 2;

            linkLabel = new SmartLinkLabel();

            // From a Tip, the extended text is displayed and the tip text becomes the help target
            // stored in Tag.
            linkLabel.Tag = tip.text();
            linkLabel.Text = tip.extended_text();
            linkLabel.AutoSizeVertical = true;
            linkLabel.Dock = DockStyle.None;
            linkLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right; 

            linkLabel.SmartColor = AppSetting.COLOR_CPANEL_BODY_LINKCOLOR.ColorValue;
            linkLabel.ForeColor = AppSetting.COLOR_CPANEL_BODY_FORECOLOR.ColorValue;
            linkLabel.PostResizeParentLayout = true; 
            linkLabel.SmartLinkLabelBehavior = SmartLinkLabelBehavior.ShellLink; 
            linkLabel.Click += new EventHandler(OnLinkClicked);

            DynamicPictureBox dPictureBox = new DynamicPictureBox();
            dPictureBox.Image = ImageManager16.GetImage16("na");
            dPictureBox.Dock = DockStyle.Fill; 

            this.Controls.Add(dPictureBox, 0, 0);
            this.Controls.Add(linkLabel, 1, 0);

        }

        public HelpAndSupportTipRow(String tipText, String tipExtendedText)
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            GrowStyle = TableLayoutPanelGrowStyle.AddRows;

            Dock = DockStyle.Fill;
            Anchor = AnchorStyles.Left | AnchorStyles.Right;


            this.RowCount = 1;
            this.ColumnCount = 2;

            linkLabel = new SmartLinkLabel();

            // The arguments map the other way round from the Tip overload: tipText is displayed,
            // tipExtendedText becomes the Tag, and the tip field stays null.
            linkLabel.Text = tipText;
            linkLabel.AutoSizeVertical = true;
            linkLabel.Dock = DockStyle.None;
            linkLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;

            linkLabel.SmartColor = AppSetting.COLOR_CPANEL_BODY_LINKCOLOR.ColorValue;
            linkLabel.ForeColor = AppSetting.COLOR_CPANEL_BODY_FORECOLOR.ColorValue;
            linkLabel.PostResizeParentLayout = true;
            linkLabel.SmartLinkLabelBehavior = SmartLinkLabelBehavior.ShellLink;
            linkLabel.Tag = tipExtendedText;
            linkLabel.Click += new EventHandler(OnLinkClicked);

            DynamicPictureBox dPictureBox = new DynamicPictureBox();
            dPictureBox.Image = ImageManager16.GetImage16("na");
            dPictureBox.Dock = DockStyle.Fill;

            this.Controls.Add(dPictureBox, 0, 0);
            this.Controls.Add(linkLabel, 1, 0);

        }


        /// <summary>
        /// Both constructors attach this handler to the link label, so source is that label. Its
        /// Tag string goes to ShowWindowsOSHelp through Execute rather than as background work, and
        /// a non-string Tag reaches the action as null.
        /// </summary>
        private void OnLinkClicked(Object source, EventArgs args)
        {
            Control c = (Control)source;

            LOG.Debug("HelpAndSupportTipRow_OnLincClicked");
            MainController.Instance.ActionManager.Execute(
                new ShowWindowsOSHelp(c.Tag as String));
        }

    }
}
