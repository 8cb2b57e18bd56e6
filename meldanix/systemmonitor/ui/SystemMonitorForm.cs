/*
 * Builds and runs a narrow window of hardware gauges. At construction it asks a DevicesInterface
 * for the CPUs, system memory, hard drives and each drive's volumes, adds one display control per
 * device to a flow panel under localized headings, and indexes those displays by device locator. A
 * one-second timer then refreshes the DevicesInterface and hands each fresh device object to the
 * display stored under its locator. A DockingManager is told when a window move or resize starts
 * and ends, and the tray icon's menu and double-click restore or close the window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using meldanix.systemmonitor.ui;

namespace meldanix.systemmonitor.ui
{
    public partial class SystemMonitorForm : Form
    {
        #region Fields

        private Timer m_timer;
        private DockingManager m_dockingManager;
        /// <summary>
        /// Keyed by Device.locator(); UpdateMeters relies on the same locators coming back after
        /// each refresh.
        /// </summary>
        private Dictionary<string, CpuDisplay> m_cpuDisplays;
        private Dictionary<string, HardDriveDisplay> m_hardDriveDisplays;
        private Dictionary<string, VolumeDisplay> m_volumeDisplays;
        private MemoryDisplay m_memoryDisplay;
        private Controller m_controller;
        #endregion

        /// <summary>
        /// Field initializers run before the constructor body, so InitializeGauges can already
        /// query this instance.
        /// </summary>
        private DevicesInterface m_di = new DevicesInterface();

        #region Constructors

        public SystemMonitorForm(Controller controller)
        {
            m_controller = controller;
            // InitializeComponent must run first because it creates m_timer, the panel and the
            // tray controls that the following steps and the localized texts assign to.
            InitializeComponent();
            InitializeGauges();
            InitializeTimer();
            InitializeDocking();
            // These localized strings replace the designer's literal texts; the tray tooltip and
            // the Restore item share the "tray.open" string.
            this.Text = m_controller.Localization.getLocalizedString("title");
            m_notifyIcon.Text = m_controller.Localization.getLocalizedString("tray.open");
            Restore.Text = m_controller.Localization.getLocalizedString("tray.open");
            CloseButton.Text = m_controller.Localization.getLocalizedString("tray.exit");
            // The Tag carries the logo's link text, which pictureBox1_Click reads back.
            pictureBox1.Tag = m_controller.Localization.getLocalizedString("url.powerby.logo");
            m_runUiLink.Text = m_controller.Localization.getLocalizedString("runUI");
            if (ResourceBundle.IsRTLLanguage())
            {
                this.RightToLeft = RightToLeft.Yes;
                this.RightToLeftLayout = true;
                // Requires InitializeDocking to have run above, since m_dockingManager is null
                // until then.
                m_dockingManager.Dock = DockStyle.Left;
            }

        }

        public SystemMonitorForm(Controller controller, Point p, int height)
            : this(controller)
        {
            // A manual start position makes the Bounds below take effect instead of a location
            // chosen by Windows.
            this.StartPosition = FormStartPosition.Manual;
            // Width keeps the designed value, while the requested height is still bounded by the
            // designer's MinimumSize and MaximumSize, so 400 becomes 600 and 1500 becomes 1280.
            this.Bounds = new Rectangle(p.X, p.Y, this.Width, height);
        }

        #endregion

        #region Initialization

        private void InitializeGauges()
        {
            m_cpuDisplays = new Dictionary<string, CpuDisplay>();
            m_hardDriveDisplays = new Dictionary<string, HardDriveDisplay>();
            m_volumeDisplays = new Dictionary<string, VolumeDisplay>();


            
            // cpu stuff
            {
                //
                // Add CPU label
                //
                CustomControls.SmartLabel l = new CustomControls.SmartLabel();
                l.Font = new Font(FontFamily.GenericSansSerif, 12);
                l.Text = m_controller.Localization.getLocalizedString("cpu");
                l.AutoSize = false;
                l.Size = new Size(210,23);
                this.m_gaugesPanel.Controls.Add(l);
                // A flow break after the heading makes the next gauge start a new row in the flow
                // panel.
                this.m_gaugesPanel.SetFlowBreak(l, true);

                //
                // CPU
                //
                Device[] cpus = this.m_di.getCPUS();
                foreach (Device cpuDevice in cpus)
                {
                    CpuDisplay cpu = new CpuDisplay(this.m_controller, cpuDevice);

                    this.m_gaugesPanel.Controls.Add(cpu);

                    // Add throws ArgumentException if two CPUs report the same locator.
                    this.m_cpuDisplays.Add(cpuDevice.locator(), cpu);
                }
            }


            // memory stuff
            {
                //
                // Add Memory label
                //
                CustomControls.SmartLabel l = new CustomControls.SmartLabel();
                l.Font = new Font(FontFamily.GenericSansSerif, 12);
                l.Text = m_controller.Localization.getLocalizedString("memory");
                l.AutoSize = false;
                l.Size = new Size(210,23);
                this.m_gaugesPanel.Controls.Add(l);
                this.m_gaugesPanel.SetFlowBreak(l, true);

                //
                // Memory
                //
                this.m_memoryDisplay = new MemoryDisplay(this.m_controller, this.m_di.getSystemMemoryDevice());

                this.m_gaugesPanel.Controls.Add(this.m_memoryDisplay);
                // The break keeps the drives heading off the memory gauge's row.
                this.m_gaugesPanel.SetFlowBreak(this.m_memoryDisplay, true);
            }

            // hard drive stuff
            { 
                //
                // Add HardDrive label
                //
                CustomControls.SmartLabel l = new CustomControls.SmartLabel();
                l.Font = new Font(FontFamily.GenericSansSerif, 12);
                l.Text = m_controller.Localization.getLocalizedString("drives");
                l.AutoSize = false;
                l.Size = new Size(210,23);
                this.m_gaugesPanel.Controls.Add(l);
                this.m_gaugesPanel.SetFlowBreak(l, true);

                //
                // HardDrives (recursive for volumes)
                //
                Device[] hardDrives = this.m_di.getHardDriveDevices();
                foreach (Device hd in hardDrives)
                {
                    HardDriveDisplay hardDrive = new HardDriveDisplay(this.m_controller, hd);

                    this.m_gaugesPanel.Controls.Add(hardDrive);


                    // Indexer assignment, unlike Add elsewhere, so a repeated drive locator
                    // replaces the stored display; the earlier control stays in the panel but
                    // UpdateMeters no longer reaches it.
                    this.m_hardDriveDisplays[hd.locator()] = hardDrive;

                    Device[] volumes = this.m_di.getVolumesForHardDrive(hd);
                    foreach (Device volume in volumes)
                    {
                        VolumeDisplay volumeDisplay = new VolumeDisplay(this.m_controller, volume);

                        // Volume controls are added right after their drive's control, so in panel
                        // order each drive is followed by its own volumes.
                        this.m_gaugesPanel.Controls.Add(volumeDisplay);

                        this.m_volumeDisplays.Add(volume.locator(), volumeDisplay);
                    }
                }
            }
        }
    
        private void InitializeDocking()
        {
            m_dockingManager = new DockingManager(this);
        }

        private void InitializeTimer()
        {
            // The interval is in milliseconds, so meters refresh once a second; a Windows Forms
            // timer ticks on the UI thread, so UpdateMeters can touch controls directly.
            m_timer.Interval = 1000;
            m_timer.Start();
        }

        #endregion

        #region Event Handlers

        private void m_timer_Tick(object source, EventArgs e)
        {
            UpdateMeters();
		}
        private void UpdateMeters()
        {
            // The refresh must come before the getters below so they return the new readings.
            this.m_di.update();

            //
            // Cpus
            //
            Device[] cpus = this.m_di.getCPUS();
            foreach (Device cpu in cpus)
            {
                // Each locator must already have a display from InitializeGauges; a device that
                // first appears after construction has no entry, and the lookup throws
                // KeyNotFoundException.
                this.m_cpuDisplays[cpu.locator()].UpdateDisplays(cpu);
            }

            //
            // Memory
            //
            this.m_memoryDisplay.UpdateDisplays(m_di.getSystemMemoryDevice());

            //
            // Hard Drives
            //
            Device[] hardDrives = this.m_di.getHardDriveDevices();
            foreach (Device hd in hardDrives)
            {
                this.m_hardDriveDisplays[hd.locator()].UpdateDisplays(hd);

                // For volumes
                Device[] volumes = m_di.getVolumesForHardDrive(hd);
                foreach (Device volume in volumes)
                {
                    m_volumeDisplays[volume.locator()].UpdateDisplays(volume);
                }
                
            }
        }

        private void SystemMonitorForm_Resize(object sender, EventArgs e)
        {
            // Minimizing hides the form completely, after which it can be reached again only
            // through the tray icon.
            if (FormWindowState.Minimized == this.WindowState)
            {
                Hide();
            }
        }

        private void Restore_Click(object sender, EventArgs e)
        {
            // Show makes the form visible, Normal undoes the minimized state that hid it, and
            // Activate brings it to the foreground; the double-click handler below repeats the
            // same three steps.
            Show();
            WindowState = FormWindowState.Normal;
            Activate();
        }

        private void m_notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
            Activate();
        }
        
        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        
        private void m_runUiLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            String appName = "pcdrcui.exe";
            // The tool is resolved against the program's install folder. Process.Start throws
            // Win32Exception if the file is not there.
            String basePath = Application.StartupPath;

            System.Diagnostics.ProcessStartInfo proc = new System.Diagnostics.ProcessStartInfo(basePath + "\\" + appName);
            System.Diagnostics.Process.Start(proc);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            Control c = (Control)sender;
            // The as cast yields null for a non-string Tag, which the check below treats the same
            // as an empty string.
            string url = c.Tag as string;
            if (!string.IsNullOrEmpty(url))
            {
                System.Diagnostics.Process.Start(url);
            }
        }

        #endregion

        /// <summary>
        /// Every message still reaches base.WndProc afterwards, so moving and sizing behave as
        /// usual and only the docking notifications are added.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // The docking manager hears dockeeMoving when the user starts dragging or resizing the
            // window and dockeeMoved when that ends, both before default processing.
            if (0x232 == m.Msg)
            {
                m_dockingManager.dockeeMoved();
            }
            else if (0x231 == m.Msg)
            {
                m_dockingManager.dockeeMoving();
            }

            /*
             * WM_ENTERSIZEMOVE 0231
             * WM_EXITSIZEMOVE  0232
             */
            base.WndProc(ref m);
        }

    }
}
