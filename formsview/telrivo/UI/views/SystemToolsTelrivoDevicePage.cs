/*
 * Builds a scrollable page with one collapsible button panel per top-level category from
 * CategorizerUtility. The panels are stacked in a single-column, auto-sizing table that sits
 * inside an auto-scrolling panel. The constructor first creates the designer controls and then
 * fills the rows. AddDevices, reached through CategoryClick with a TelrivoDevice sender, appends a
 * label row for each device directly under a category.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using meldanix.helpers.externalinterfaces;
using meldanix.views.custom.controls;
using meldanix.models.device;
using asapi;
using meldanix.models.categorizer;
using formsview.telrivo.UI.controls;

namespace formsview.telrivo.UI.views {
    internal class SystemToolsTelrivoDevicePage : UserControl, meldanix.views.IHeaderColorProvider {
        static private MeldanixLog LOG = MeldanixLog.GetLogger(typeof(SystemToolsTelrivoDevicePage));

        private System.ComponentModel.IContainer components;
        private DoubleBufferedPanel panelBack;
        private DoubleBufferedTableLayoutPanel tableDeviceRows;

        public SystemToolsTelrivoDevicePage() {
            InitializeComponent();
            panelBack.AutoScroll = true;
            // Replaces the designer's Fill docking so the auto-sized table can grow taller than
            // panelBack, letting AutoScroll show a scrollbar.
            tableDeviceRows.Dock = DockStyle.Top;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // If AddCategories throws partway, its later steps that resume layout and make the
            // table visible do not run.
            try {
                AddCategories();
            } catch (Exception e) {
                // it fails after being unplugged but before being removed
                LOG.Info("Swallowed exception: " + e);
            }
        }

        private void AddCategories() {
            // The table stays suspended and hidden while rows are added, so it lays out and paints
            // once at the end instead of once per row.
            tableDeviceRows.SuspendLayout();
            tableDeviceRows.Visible = false;
            List<ICategoryNode> topNodes = CategorizerUtility.GetListOfTopLevelNodes();
            foreach (ICategoryNode iNode in topNodes) {
                // see if this is a category node or a device node
                if (iNode is CategoryNode) {
                    // Only CategoryNode entries get a row; device nodes at the top level are
                    // skipped here.
                    var thisPanel = new DeviceButtonPanel();
                    thisPanel.Visible = false;
                    thisPanel.SuspendLayout();
                    thisPanel.SetButtonBackgroundImages(@"systemtools\diags_open", @"systemtools\diags_closed", null);
                    thisPanel.Dock = DockStyle.Fill;
                    thisPanel.Button.Text = iNode.name();
                    thisPanel.Button.TextAlign = ContentAlignment.MiddleLeft;
                    thisPanel.Button.Padding = new Padding(5, 0, 0, 0);
                    thisPanel.Margin = new Padding(0, 3, 5, 3); // scrollbar right is 3 higher
                    thisPanel.Category = (CategoryNode)iNode;
                    thisPanel.PopulateDevicesUnderCategory();
                    tableDeviceRows.Controls.Add(thisPanel);
                    // Each panel gets its own AutoSize row style so the row takes the panel's
                    // height, on top of the one default style the designer adds.
                    RowStyle label_style = new RowStyle(SizeType.AutoSize);
                    tableDeviceRows.RowStyles.Add(label_style);
                }
            }
            // Resumes each panel with false, because the table's PerformLayout below does a single
            // layout pass for everything.
            foreach (Control control in tableDeviceRows.Controls) {
                control.ResumeLayout(false);
                control.Visible = true;
            }

            tableDeviceRows.ResumeLayout(false);
            tableDeviceRows.PerformLayout();
            tableDeviceRows.Visible = true;
        }

        private void CategoryClick(object sender, EventArgs e) {
            // Throws InvalidCastException if the sender is not a TelrivoDevice.
            var tdev = (TelrivoDevice)sender;
            AddDevices(tdev.cn);
        }

        private void AddDevices(asapi.CategoryNode categoryNode) {
            // A category with an explicit script gets no device rows.
            if (!categoryNode.hasExplicitScript()) {
                List<ICategoryNode> topNodes = CategorizerUtility.GetListOfTopLevelNodes(categoryNode);
                foreach (ICategoryNode iNode in topNodes) {
                    // see if this is a category node or a device node
                    if (iNode is DeviceNode) {
                        var deviceNode = iNode as DeviceNode;
                        Device device = deviceNode.device();
                        // Unlike category rows, these panels are appended without a row style.
                        DoubleBufferedTableLayoutPanel thisPanel = new DoubleBufferedTableLayoutPanel();
                        thisPanel.Dock = DockStyle.Fill;
                        SmartLabel infoLabel = new SmartLabel();
                        infoLabel.SmartColor = Color.White;
                        // A description of "Headset" and a name of "Port1" give "Headset - Port1".
                        infoLabel.Text = device.description() + " - " + device.name();
                        thisPanel.Controls.Add(infoLabel);
                        tableDeviceRows.Controls.Add(thisPanel);
                    }
                }
            }
        }

        public Color HeaderColor() {
            return Color.White;
        }

        protected override void Dispose(bool disposing) {
            // The panels were constructed with this container, so disposing it releases them too.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The docking set here for tableDeviceRows is overridden to Top by the constructor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.panelBack = new DoubleBufferedPanel(this.components);
            this.tableDeviceRows = new DoubleBufferedTableLayoutPanel(this.components);
            this.panelBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.tableDeviceRows);
            this.panelBack.Dock = DockStyle.Fill;
            this.panelBack.Location = new Point(0, 0);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new Size(675, 338);
            this.panelBack.TabIndex = 0;
            this.panelBack.ThisThumbScroll = true;
            // 
            // tableDeviceRows
            // 
            this.tableDeviceRows.AutoSize = true;
            this.tableDeviceRows.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableDeviceRows.ColumnCount = 1;
            this.tableDeviceRows.ColumnStyles.Add(new ColumnStyle());
            this.tableDeviceRows.Dock = DockStyle.Fill;
            this.tableDeviceRows.Location = new Point(0, 0);
            this.tableDeviceRows.Name = "tableDeviceRows";
            this.tableDeviceRows.RowCount = 1;
            this.tableDeviceRows.RowStyles.Add(new RowStyle());
            this.tableDeviceRows.Size = new Size(675, 338);
            this.tableDeviceRows.TabIndex = 0;
            // 
            // SystemToolsTelrivoDevicePage
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.panelBack);
            this.Name = "SystemToolsTelrivoDevicePage";
            this.Size = new Size(675, 338);
            this.panelBack.ResumeLayout(false);
            this.panelBack.PerformLayout();
            this.ResumeLayout(false);
        }
    } // cls
} // ns
