/*
 * A settings pane that lets the user turn internet access on or off and choose a country from a
 * list built out of hex locale ids held in an app setting. The constructor builds the controls,
 * fills the country list, localizes the text, subscribes to changes in internet access and then
 * calls Reset to show the stored values. Each user change raises SavableUpdated with the current
 * Savable value, which compares the controls with InternetAccess.IsAllowed and the stored country.
 * Save writes the check box to InternetAccess and the first id of the chosen country to
 * TelrivoSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using PelviMex.Actions;
using PelviMex.Internet;
using meldanix.controllers;
using meldanix.controllers.actions.utility;
using meldanix.controllers.telrivo;
using meldanix.helpers.externalinterfaces;
using meldanix.models.properties;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using meldanix.views.pages.advancedtools;

namespace formsview.views.pages.advancedtools {
	internal class TelrivoSettingsPane : UserControl, IApplicationSettingPane {

		private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(TelrivoSettingsPane));

		private IContainer components;
		private SmartCheckBox enableCheckBox;
		private DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
		private SmartLabel countryLabel;
		private DoubleBufferedTableLayoutPanel countryPanel;
		private ComboBox countryComboBox;
		private SmartLinkLabel descriptionLabelLink;

		/// <summary>
		/// Maps a region display name to every locale id that produced it. The keys are also the
		/// combo box items, so SelectedCountry finds the ids by looking up the selected text.
		/// </summary>
		private SortedList<string, List<int>> regions = new SortedList<string, List<int>>();

		public event EventHandler<SavableUpdateEventArgs> SavableUpdated;

		public TelrivoSettingsPane() {
			InitializeComponent();

			// Countries must be loaded before Reset selects the stored country in the combo box.
			LoadCountries();

			// localize our elements
			enableCheckBox.Text = GetLocalizedString("settings.Telrivo.EnableText");
			enableCheckBox.SmartFont = new SmartFont(SmartFontSize.Huge, SmartFontStyle.Bold);
			descriptionLabelLink.Text = GetLocalizedString("settings.Telrivo.Description") + " ";
			descriptionLabelLink.SmartFont = new SmartFont(SmartFontSize.Huge);
			// The start is taken after the trailing space, so only the learn-more text is a link.
			// For "Abc " it starts at 4.
			int linkStart = descriptionLabelLink.Text.Length;
			descriptionLabelLink.Text += GetLocalizedString("settings.InternetAccess.Description.LearnMore");
			descriptionLabelLink.SmartColor = Color.Blue;
			descriptionLabelLink.LinkArea = new LinkArea(linkStart, GetLocalizedString("settings.InternetAccess.Description.LearnMore").Length);
			countryLabel.SmartFont = new SmartFont(SmartFontSize.Huge);
			countryLabel.Text = GetLocalizedString("settings.Telrivo.Country.Message");
			this.countryComboBox.Font = new SmartFont(SmartFontSize.Huge).Font;

			// Keeps the check box in step when access is changed elsewhere. Setting Checked then
			// raises CheckedChanged, which shows or hides the country panel and reports the
			// savable state.
			InternetAccess.RegisterIsAllowedObserver(OnIsInternetAccessAllowedChanged);

			// reset default values
			Reset();
		}

		private string GetLocalizedString(string key) {
			// The "{customer}" placeholder in every string is replaced with the localized
			// "customer" string.
			return MeldanixLocalization.GetString(key).Replace("{customer}", MeldanixLocalization.GetString("customer"));
		}

		/// <summary>
		/// Each entry is a hex locale id; ids whose regions share a display name are grouped under
		/// that one name. Entries that are not hex are skipped without logging.
		/// </summary>
		private void LoadCountries() {
			string countries_list = AppSetting.IMS_SUPPORTED_COUNTRIES.StringValue;
			if (!String.IsNullOrEmpty(countries_list)) {
				foreach (string c in countries_list.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)) {
					int language;
					// Entries are read as hex, so "409" gives 1033.
					if (int.TryParse(c, NumberStyles.HexNumber, NumberFormatInfo.InvariantInfo, out language)) {
						try {
							RegionInfo region = new RegionInfo(language);
							string regionName = region.DisplayName;
							// When two ids give the same display name, the second id is added to
							// the first one's list instead of adding a second combo box entry.
							if (!this.regions.ContainsKey(regionName)) {
								this.regions.Add(regionName, new List<int>());
							}
							this.regions[regionName].Add(language);
						}
						catch (Exception ex) {
							// Ids that RegionInfo rejects are logged and skipped, so one bad entry
							// does not stop the rest loading.
							LOG.Info("Swallowed exception: " + ex);
							// will come here if name was not valid for creating a region object.
						}
					}
				}
			}

			// now setup our combobox
			foreach (KeyValuePair<string, List<int>> pair in regions) {
				// SortedList keeps keys ordered, so countries appear alphabetically by display
				// name.
				this.countryComboBox.Items.Add(pair.Key);
			}
		}

		private void trackBar1_Scroll(object sender, EventArgs e) {
			OnSaveableUpdated(new SavableUpdateEventArgs(Savable));
		}

		private void enableCheckBox_CheckedChanged(object sender, EventArgs e) {
			// The country panel is shown only while the pane is enabled.
			if (enableCheckBox.Checked) {
				countryPanel.Visible = true;
			}
			else {
				countryPanel.Visible = false;
			}
			OnSaveableUpdated(new SavableUpdateEventArgs(Savable));
		}

		private void countryComboBox_SelectedValueChanged(object sender, EventArgs e) {
			OnSaveableUpdated(new SavableUpdateEventArgs(Savable));
		}

		/// <summary>
		/// Returns the ids for the chosen name, or an empty list.
		/// </summary>
		private List<int> SelectedCountry {
			get {
				List<int> list = new List<int>();
				string item = (string)countryComboBox.SelectedItem;
				// The list returned here is the one stored in regions, not a copy, so callers must
				// not change it.
				if (!String.IsNullOrEmpty(item) && this.regions.ContainsKey(item)) {
					return this.regions[item];
				}
				return list;
			}
		}

		private void OnIsInternetAccessAllowedChanged() {
			// The guard avoids setting Checked when it already matches, so no extra CheckedChanged
			// is raised.
			if (enableCheckBox.Checked != InternetAccess.IsAllowed) {
				enableCheckBox.Checked = InternetAccess.IsAllowed;
			}
		}

		/// <summary>
		/// With no country selected, SelectedCountry is empty and Contains is false, so the page
		/// always reports unsaved changes.
		/// </summary>
		public bool Savable {
			get {
				// For example, with the box matching access, a stored Country of 1033 and a
				// selected name whose ids are [1033], both tests are false and nothing is unsaved.
				return enableCheckBox.Checked != InternetAccess.IsAllowed || !SelectedCountry.Contains(TelrivoSettings.Get.Country);
			}
		}

		protected void OnSaveableUpdated(SavableUpdateEventArgs e) {
			if (SavableUpdated != null) {
				SavableUpdated(this, e);
			}
		}

		public void Save() {
			InternetAccess.IsAllowed = enableCheckBox.Checked;
			// Only the first id of the selected region is stored; 1033 is used when nothing is
			// selected.
			TelrivoSettings.Get.Country = SelectedCountry.Count > 0 ? SelectedCountry[0] : 1033;
		}

		public void Reset() {
			// Setting Checked to the value it already has raises no CheckedChanged, so when the
			// box is unchecked and access stays off, the handler is called directly to hide the
			// country panel and report the savable state.
			if (!enableCheckBox.Checked && !InternetAccess.IsAllowed) {
				enableCheckBox_CheckedChanged(this, null);
			}
			enableCheckBox.Checked = InternetAccess.IsAllowed;
			// A country is selected only when LocalizedCountryString equals one of the display
			// names LoadCountries added.
			countryComboBox.SelectedItem = TelrivoSettings.Get.LocalizedCountryString;
		}

		private void learnMoreLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			// The learn-more link runs the privacy notice action through the main controller's
			// action manager.
			MainController.Instance.ActionManager.Execute(new ShowPrivacyNotice(true, false));
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The check box sits in row 0, the description in row 1 and the country panel in row 2.
		/// The two table panels are created with the components container, which Dispose releases.
		/// </summary>
		private void InitializeComponent() {
			this.components = new Container();
			this.doubleBufferedTableLayoutPanel1 = new DoubleBufferedTableLayoutPanel(this.components);
			this.enableCheckBox = new SmartCheckBox();
			this.countryPanel = new DoubleBufferedTableLayoutPanel(this.components);
			this.countryLabel = new SmartLabel();
			this.countryComboBox = new ComboBox();
			this.descriptionLabelLink = new SmartLinkLabel();
			this.doubleBufferedTableLayoutPanel1.SuspendLayout();
			this.countryPanel.SuspendLayout();
			this.SuspendLayout();
			//
			// doubleBufferedTableLayoutPanel1
			//
			this.doubleBufferedTableLayoutPanel1.AutoSize = true;
			this.doubleBufferedTableLayoutPanel1.ColumnCount = 1;
			this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.enableCheckBox, 0, 0);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.countryPanel, 0, 2);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.descriptionLabelLink, 0, 1);
			this.doubleBufferedTableLayoutPanel1.Dock = DockStyle.Fill;
			this.doubleBufferedTableLayoutPanel1.Location = new Point(0, 0);
			this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
			this.doubleBufferedTableLayoutPanel1.RowCount = 3;
			this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.doubleBufferedTableLayoutPanel1.Size = new Size(302, 69);
			this.doubleBufferedTableLayoutPanel1.TabIndex = 1;
			//
			// enableCheckBox
			//
			this.enableCheckBox.AutoSize = true;
			this.enableCheckBox.Location = new Point(3, 3);
			this.enableCheckBox.Name = "enableCheckBox";
			this.enableCheckBox.Oversized = false;
			this.enableCheckBox.Padding = new Padding(0, 0, 10, 0);
			this.enableCheckBox.Size = new Size(117, 17);
			this.enableCheckBox.TabIndex = 0;
			this.enableCheckBox.Text = "enableCheckBox";
			this.enableCheckBox.UseVisualStyleBackColor = true;
			this.enableCheckBox.CheckedChanged += new EventHandler(this.enableCheckBox_CheckedChanged);
			//
			// countryPanel
			//
			this.countryPanel.AutoSize = true;
			this.countryPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.countryPanel.ColumnCount = 2;
			this.countryPanel.ColumnStyles.Add(new ColumnStyle());
			this.countryPanel.ColumnStyles.Add(new ColumnStyle());
			this.countryPanel.Controls.Add(this.countryLabel, 0, 0);
			this.countryPanel.Controls.Add(this.countryComboBox, 1, 0);
			this.countryPanel.Dock = DockStyle.Fill;
			this.countryPanel.Location = new Point(16, 39);
			this.countryPanel.Margin = new Padding(16, 3, 3, 3);
			this.countryPanel.Name = "countryPanel";
			this.countryPanel.RowCount = 1;
			this.countryPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.countryPanel.Size = new Size(283, 27);
			this.countryPanel.TabIndex = 4;
			//
			// countryLabel
			//
			this.countryLabel.HighContrastAccessible = true;
			this.countryLabel.ApplyDialogStyle = true;
			this.countryLabel.AutoSize = true;
			this.countryLabel.Dock = DockStyle.Fill;
			this.countryLabel.Location = new Point(0, 5);
			this.countryLabel.Margin = new Padding(0, 5, 0, 3);
			this.countryLabel.Name = "countryLabel";
			this.countryLabel.Size = new Size(68, 19);
			this.countryLabel.TabIndex = 3;
			this.countryLabel.Text = "countryLabel";
			this.countryLabel.UseMnemonic = false;
			//
			// countryComboBox
			//
			this.countryComboBox.Anchor = AnchorStyles.Left;
			this.countryComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.countryComboBox.FormattingEnabled = true;
			this.countryComboBox.Location = new Point(71, 3);
			this.countryComboBox.Name = "countryComboBox";
			this.countryComboBox.Size = new Size(209, 21);
			this.countryComboBox.TabIndex = 4;
			this.countryComboBox.SelectedValueChanged += new EventHandler(this.countryComboBox_SelectedValueChanged);
			//
			// descriptionLabelLink
			//
			this.descriptionLabelLink.HighContrastAccessible = true;
			this.descriptionLabelLink.Action = null;
			this.descriptionLabelLink.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.descriptionLabelLink.ApplyDialogStyle = true;
			this.descriptionLabelLink.AutoSizeVertical = true;
			this.descriptionLabelLink.LinkBehavior = LinkBehavior.AlwaysUnderline;
			this.descriptionLabelLink.Location = new Point(16, 23);
			this.descriptionLabelLink.Margin = new Padding(16, 0, 3, 0);
			this.descriptionLabelLink.Name = "descriptionLabelLink";
			this.descriptionLabelLink.Size = new Size(283, 13);
			this.descriptionLabelLink.TabIndex = 5;
			this.descriptionLabelLink.TabStop = true;
			this.descriptionLabelLink.Text = "LearnMore";
			this.descriptionLabelLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.learnMoreLink_LinkClicked);
			//
			// TelrivoSettingsPane
			//
			this.AutoScaleMode = AutoScaleMode.None;
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.doubleBufferedTableLayoutPanel1);
			this.Name = "TelrivoSettingsPane";
			this.Size = new Size(302, 69);
			this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
			this.doubleBufferedTableLayoutPanel1.PerformLayout();
			this.countryPanel.ResumeLayout(false);
			this.countryPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
