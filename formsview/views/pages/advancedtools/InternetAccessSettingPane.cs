/*
 * Keeps a checkbox in step with InternetAccess.IsAllowed, using the same Savable, Save and Reset
 * pattern as the other setting panes. It also builds a localized description that ends in a
 * clickable link, and that link runs ShowPrivacyNotice through the shared MainController's
 * ActionManager.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using meldanix.controllers;
using meldanix.controllers.actions.utility;
using meldanix.views.custom.utilities;
using meldanix.models.properties;

namespace formsview.views.pages.advancedtools
{
    using IApplicationSettingPane = meldanix.views.pages.advancedtools.IApplicationSettingPane;
    using SavableUpdateEventArgs = meldanix.views.pages.advancedtools.SavableUpdateEventArgs;
    
    partial class InternetAccessSettingPane : UserControl, IApplicationSettingPane
    {
        public InternetAccessSettingPane()
        {
            InitializeComponent();

            this.Font = new SmartFont(SmartFontSize.Normal).Font;
    
            // The two trailing spaces separate the sentence from the link text, and they count
            // toward where the link starts.
            String desc = MeldanixLocalization.GetString("settings.InternetAccess.Description") + "  ";
            String linkText = MeldanixLocalization.GetString("settings.InternetAccess.Description.LearnMore");
            internetDescription.Text = desc;
            // The link covers only the appended text. For example, a 13-character description plus
            // the two spaces puts linkStart at 15, and a 10-character link text gives
            // Links.Add(15, 10), which covers characters 15 to 24.
            int linkStart = internetDescription.Text.Length;
            int linkLength = linkText.Length;
            internetDescription.Text += linkText;
            // The link is added after the text is complete, so its indexes refer to the final
            // string.
            internetDescription.Links.Add(linkStart, linkLength);

            enableCheckbox.Text = MeldanixLocalization.GetString("settings.InternetAccess.EnableText");
            enableCheckbox.SmartFont = new SmartFont(SmartFontSize.Normal, SmartFontStyle.Bold);

            enableCheckbox.Checked = InternetAccess.IsAllowed; 
        }

        private void internetDescription_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MainController.Instance.ActionManager.Execute(new ShowPrivacyNotice(true));
        }

        private void enableCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            OnSaveableUpdated(new SavableUpdateEventArgs(this.Savable));
        }

        #region IApplicationSettingPane Members

        public bool Savable
        {
            // Savable and Save both use the same InternetAccess.IsAllowed property, so after Save
            // this stays false until the checkbox changes again.
            get { return !(enableCheckbox.Checked == InternetAccess.IsAllowed); }
        }

        public event EventHandler<SavableUpdateEventArgs> SavableUpdated;

        protected void OnSaveableUpdated(SavableUpdateEventArgs e) {
            if (SavableUpdated != null) {
                SavableUpdated(this, e);
            }
        }

        public void Save()
        {
            InternetAccess.IsAllowed = enableCheckbox.Checked;
        }

        public void Reset()
        {
            enableCheckbox.Checked = InternetAccess.IsAllowed;
        }

        #endregion
    }
}
