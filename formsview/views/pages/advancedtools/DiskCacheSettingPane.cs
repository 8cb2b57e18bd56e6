/*
 * Keeps one checkbox in step with the stored disk-scanner caching flag and tells the host whether
 * the pane has unsaved changes. The constructor sets the localized text and loads the checkbox
 * from the flag. Each checkbox change raises SavableUpdated with the current Savable value. Save
 * writes the checkbox to the flag, and Reset copies the flag back into the checkbox.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using meldanix.views.custom.utilities;
using meldanix.models.properties;

namespace formsview.views.pages.advancedtools
{
    using IApplicationSettingPane = meldanix.views.pages.advancedtools.IApplicationSettingPane;
    using SavableUpdateEventArgs = meldanix.views.pages.advancedtools.SavableUpdateEventArgs;
    
    partial class DiskCacheSettingPane : UserControl, IApplicationSettingPane
    {
        public DiskCacheSettingPane()
        {
            InitializeComponent();

            this.Font = new SmartFont(SmartFontSize.Normal).Font;

            String desc = MeldanixLocalization.GetString("settings.DriveScanner.Description");
            diskscanDescription.Text = desc;

            enableCheckbox.Text = MeldanixLocalization.GetString("settings.DriveScanner.EnableText");
            enableCheckbox.SmartFont = new SmartFont(SmartFontSize.Normal, SmartFontStyle.Bold);

            // InitializeComponent has already wired CheckedChanged, so this may raise
            // SavableUpdated, but no handler can be attached yet.
            enableCheckbox.Checked = RegistrySetting.DISKSCANNER_CACHING_ALLOW.BoolValue; 
        }

        private void enableCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            OnSaveableUpdated(new SavableUpdateEventArgs(this.Savable));
        }

        #region IApplicationSettingPane Members

        public bool Savable
        {
            // True only while the checkbox differs from the flag: with the flag true, unchecking
            // gives true and rechecking gives false.
            get { return !(enableCheckbox.Checked == RegistrySetting.DISKSCANNER_CACHING_ALLOW.BoolValue); }
        }

        public event EventHandler<SavableUpdateEventArgs> SavableUpdated;

        protected void OnSaveableUpdated(SavableUpdateEventArgs e) {
            if (SavableUpdated != null) {
                SavableUpdated(this, e);
            }
        }

        public void Save()
        {
            RegistrySetting.DISKSCANNER_CACHING_ALLOW.BoolValue = enableCheckbox.Checked;
        }

        public void Reset()
        {
            // If this changes the value, CheckedChanged fires and reports Savable as false.
            enableCheckbox.Checked = RegistrySetting.DISKSCANNER_CACHING_ALLOW.BoolValue;
        }

        #endregion
    }
}
