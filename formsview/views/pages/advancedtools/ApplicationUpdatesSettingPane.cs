/*
 * Presents a single checkbox bound to the registry flag for automatic application updates, as one
 * pane of the settings page. The checkbox starts from the stored flag, and Savable is true
 * whenever the two differ. Each toggle raises SavableUpdated so the host can refresh its Save
 * button. Save writes the checkbox state to the flag, and Reset copies the flag back into the
 * checkbox.
 */
using System;
using System.Windows.Forms;
using meldanix.models.properties;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using meldanix.views.pages.advancedtools;

namespace formsview.views.pages.advancedtools
{
    class ApplicationUpdatesSettingPane : UserControl, IApplicationSettingPane
    {
        private System.ComponentModel.IContainer components;
        private DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
        private SmartCheckBox enableCheckbox;
        private SmartLabel updatesDescription;

        public ApplicationUpdatesSettingPane()
        {
            InitializeComponent();
            this.Font = new SmartFont(SmartFontSize.DIALOG_SETTING_TEXT).Font;

            this.updatesDescription.Text = MeldanixLocalization.GetString("settings.ApplicationUpdate.Description");
            this.enableCheckbox.Text = MeldanixLocalization.GetString("settings.ApplicationUpdate.EnableText");
            this.enableCheckbox.SmartFont = new SmartFont(SmartFontSize.DIALOG_SETTING_TEXT, SmartFontStyle.BOLD);
            // Nothing can be subscribed to SavableUpdated yet, so the host reads Savable directly
            // after construction.
            this.enableCheckbox.Checked = RegSetting;
        }

        public bool Savable
        {
            // Compares against the registry property on each read; for example, checked while the
            // flag is false gives true.
            get { return this.enableCheckbox.Checked != RegSetting; }
        }

        public event EventHandler<SavableUpdateEventArgs> SavableUpdated;

        protected void OnSaveableUpdated(SavableUpdateEventArgs e)
        {
            if (SavableUpdated != null) SavableUpdated(this, e);
        }

        public void Save()
        {
            // Raises no SavableUpdated; the host rereads Savable after calling Save.
            RegSetting = this.enableCheckbox.Checked;
        }

        public void Reset()
        {
            // If the value changes, CheckedChanged fires and reports Savable as false, because the
            // checkbox now matches the flag.
            this.enableCheckbox.Checked = RegSetting;
        }

        private bool RegSetting
        {
            get { return RegistrySetting.USER_ALLOWS_AUTOMATIC_APPLICATION_UPDATES.BoolValue; }
            set { RegistrySetting.USER_ALLOWS_AUTOMATIC_APPLICATION_UPDATES.BoolValue = value; }
        }

        private void enableCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            OnSaveableUpdated(new SavableUpdateEventArgs(Savable));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.doubleBufferedTableLayoutPanel1 = new DoubleBufferedTableLayoutPanel(this.components);
            this.enableCheckbox = new SmartCheckBox();
            this.updatesDescription = new SmartLabel();
            this.doubleBufferedTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // doubleBufferedTableLayoutPanel1
            // 
            this.doubleBufferedTableLayoutPanel1.AutoSize = true;
            this.doubleBufferedTableLayoutPanel1.ColumnCount = 1;
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.enableCheckbox, 0, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.updatesDescription, 0, 1);
            this.doubleBufferedTableLayoutPanel1.Dock = DockStyle.Fill;
            this.doubleBufferedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            this.doubleBufferedTableLayoutPanel1.RowCount = 2;
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.doubleBufferedTableLayoutPanel1.Size = new System.Drawing.Size(257, 45);
            this.doubleBufferedTableLayoutPanel1.TabIndex = 0;
            // 
            // enableCheckbox
            // 
            this.enableCheckbox.AutoSize = true;
            this.enableCheckbox.Location = new System.Drawing.Point(3, 3);
            this.enableCheckbox.Name = "enableCheckbox";
            this.enableCheckbox.Oversized = false;
            this.enableCheckbox.Padding = new Padding(0, 0, 10, 0);
            this.enableCheckbox.Size = new System.Drawing.Size(116, 17);
            this.enableCheckbox.TabIndex = 0;
            this.enableCheckbox.Text = "enableCheckbox";
            this.enableCheckbox.UseVisualStyleBackColor = true;
            this.enableCheckbox.CheckedChanged += new EventHandler(this.enableCheckbox_CheckedChanged);
            // 
            // updatesDescription
            // 
            this.updatesDescription.HighContrastAccessible = true;
            this.updatesDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.updatesDescription.ApplyDialogStyle = true;
            this.updatesDescription.AutoSizeVertical = true;
            this.updatesDescription.Location = new System.Drawing.Point(16, 23);
            this.updatesDescription.Margin = new Padding(16, 0, 3, 0);
            this.updatesDescription.Name = "updatesDescription";
            this.updatesDescription.Size = new System.Drawing.Size(238, 13);
            this.updatesDescription.TabIndex = 1;
            this.updatesDescription.Text = "updatesDescription";
            this.updatesDescription.UseMnemonic = false;
            // 
            // ApplicationUpdatesSettingPane
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.doubleBufferedTableLayoutPanel1);
            this.Name = "ApplicationUpdatesSettingPane";
            this.Size = new System.Drawing.Size(257, 45);
            this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
