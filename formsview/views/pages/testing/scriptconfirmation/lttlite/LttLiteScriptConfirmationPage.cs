/*
 * A page that lists, one collapsible expander per top-level category node, the devices and
 * scripted subcategories that can be tested, with an optional expander holding a pass-count
 * dropdown. Everything is built in the constructor: AddCategoryNode fills each expander with a
 * help icon and one LttLiteDeviceRow per qualifying child node, and SetHeaderText names it. A
 * single PassCountHolder is handed to every row and updated by the dropdown handler, so all rows
 * share one pass count. Every expander joins the Expander type group of the actionable element
 * helper, which the expand-all and collapse-all links walk. When GAPIProvider is enabled, element
 * info registration runs in a transaction that closes on the first Load, and expander toggles and
 * page show/hide re-register or revoke element infos.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

using meldanix;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.controllers.actions.utility;
using meldanix.interfaces;
using meldanix.helpers.Utilities;
using meldanix.helpers.externalinterfaces;
using meldanix.models.categorizer;
using meldanix.models.device;
using meldanix.models.properties;
using meldanix.views;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using meldanix.views.helpers;
using meldanix.views.panels;
using meldanix.views.pages.actionitemview;
using meldanix.views.pages.infopage;
using meldanix.views.pages.result;
using meldanix.views.pages.infopage.elements;

using asapi;
using PelviMex.Actions;
using PelviMex.GAPI;

namespace formsview.views.pages.testing.scriptconfirmation.lttlite
{
	/// <summary>
	/// <para>Intent: This page is returned when the action manager is in LTT Lite mode.
	/// It lists the categories and devices that can be tested and lets the user go back.</para>
	/// </summary>
	internal class LttLiteScriptConfirmationPage : ElementPanel, ICachedPage
	{
		private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(LttLiteScriptConfirmationPage));

		/// <summary>
		/// One instance for the whole page: the same object is passed to every device row and
		/// written by valueDropDown_SelectedValueChanged, so a selection made after the rows exist
		/// is seen by all of them.
		/// </summary>
		private PassCountHolder passes = new PassCountHolder();	// Holder for how many iterations the user wants to do.

		// STANDARD CONTRUCTION METHOD
		public static IPageFactory getPageFactory()
		{
			return new LttLiteScriptConfirmationPageFactory();
		}

		// CONSTRUCTOR
		public LttLiteScriptConfirmationPage()
			: base(true)	// TRUE to create panel for subelements, since we are a container
		{
			// Initialize File Designer components:
			InitializeComponent();

			// Update font and colors
			expandLink.SmartFont = seperator1.SmartFont = collapseLink.SmartFont = new SmartFont(SmartFontSize.LargetHeaderText);
			// The chained assignment gives the two links and the "/" separator between them the
			// same font and color.
			expandLink.SmartColor = seperator1.SmartColor = collapseLink.SmartColor = System.Drawing.Color.White;

			// Apply localized strings to objects
			expandLink.Text = MeldanixLocalization.GetString("SystemInformation.expandAllDetails");
			// The link's localized text is reused as the label of its ShowAll subpage action; the
			// collapse link below gets a matching HideAll action.
			expandLink.Action = new SubpageSimple(expandLink.Name, SubpageUpdates.ShowAll, expandLink.Text);
			collapseLink.Text = MeldanixLocalization.GetString("SystemInformation.collapseAllDetails");
			collapseLink.Action = new SubpageSimple(collapseLink.Name, SubpageUpdates.HideAll, collapseLink.Text);
			backButton.Text = MeldanixLocalization.GetString("back");
	
			// Prepare the body table.
			bodyTableLayoutPanel.RowCount = 0;
			// The designer gave this table one row and a 50% column; clearing those leaves an
			// empty one-column table that the category expanders are added to.
			bodyTableLayoutPanel.RowStyles.Clear();
			bodyTableLayoutPanel.ColumnCount = 1;
			bodyTableLayoutPanel.ColumnStyles.Clear();
			bodyTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());

			// The helper receives both links but only one action list, which holds just the
			// collapse link's action.
			Initialize(scrollingPanel, new ActionableElementHelper(new Control[] { expandLink, collapseLink }, 
																	new List<List<IAction>> {
																		new List<IAction> { collapseLink.Action }
																	}));

			// Add the devices and other category nodes (like SMBios or Memory)
			foreach (ICategoryNode categoryNode in CategorizerUtility.GetListOfTopLevelNodes())
			{
				// Top-level nodes that are not a CategoryNode instance are skipped and get no
				// expander.
				CategoryNode node = categoryNode as CategoryNode;
				if (node != null)
				{
					AddCategoryNode(bodyTableLayoutPanel, node);
				}
			}

			// Append global passcount override setting, if needed
			if (AppSetting.SHOW_MULTIPASS_SELECTION.BoolValue)
			{
				// Called after the category loop, so the settings expander is added to the table
				// after every category expander.
				CreateGlobalTestSettingsExpander();
			}

			if (GAPIProvider.IsEnabled)
			{
				// The handler is declared as null first so the lambda can refer to itself and
				// unsubscribe, which makes it run on the first Load only.
				EventHandler load = null;
				load = (a, b) =>
				{
					this.Load -= load;
					StandardElementInfoProviderInitialization();
					GAPIProvider.EndRegistrationTransaction(this, "Constructor and Load");
				};

				// The transaction is opened here and closed inside the first Load handler, after
				// StandardElementInfoProviderInitialization, so registrations made during
				// construction and loading fall inside one transaction.
				GAPIProvider.BeginRegistrationTransaction(this, "Constructor and Load");
				Load += load;
			}
		}

		// ADD PASSCOUNT CONTROL
		private void CreateGlobalTestSettingsExpander()
		{
			// Set up display area
			DoubleBufferedTableLayoutPanel display = new DoubleBufferedTableLayoutPanel();
			display.AutoSize = true;
			display.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			display.ColumnCount = 2;
			display.ColumnStyles.Add(new ColumnStyle());
			display.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			SmartLabel descriptionLabel = new SmartLabel() { Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, ApplyDialogStyle = true, AutoSizeVertical = true, Location = new System.Drawing.Point(3, 10), Margin = new System.Windows.Forms.Padding(3, 10, 3, 10), Size = new System.Drawing.Size(115, 13), Text = MeldanixLocalization.GetString("TestConfirmationPage.passcount.description"), HighContrastAccessible = true, UseMnemonic = false };
			display.Controls.Add(descriptionLabel, 0, 0);
			display.SetColumnSpan(descriptionLabel, 2);
			SmartLabel warningLabel = new SmartLabel() { Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, ApplyDialogStyle = true, AutoSizeVertical = true, Location = new System.Drawing.Point(3, 43), Margin = new System.Windows.Forms.Padding(3, 10, 3, 10), Size = new System.Drawing.Size(115, 13), Text = MeldanixLocalization.GetString("AbstractTestConfirmationPage.passCountWarning"), HighContrastAccessible = true, UseMnemonic = false };
			display.Controls.Add(warningLabel, 0, 1);
			display.SetColumnSpan(warningLabel, 2);
			display.Controls.Add(new SmartLabel() { ApplyDialogStyle = true, AutoSize = true, Location = new System.Drawing.Point(3, 76), Margin = new System.Windows.Forms.Padding(3, 10, 3, 0), Size = new System.Drawing.Size(69, 13), TabIndex = 2, Text = MeldanixLocalization.GetString("TestConfirmationPage.passcount.label"), HighContrastAccessible = true, UseMnemonic = false }, 0, 2);
			display.Location = new System.Drawing.Point(3, 3);
			display.RowCount = 3;
			display.RowStyles.Add(new RowStyle());
			display.RowStyles.Add(new RowStyle());
			display.RowStyles.Add(new RowStyle());
			display.Dock = DockStyle.Fill;
			display.BackColor = System.Drawing.Color.Transparent;
			display.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);

			// Set up "how many times" options dropdown
			ComboBox valueDropDown = new ComboBox();
			valueDropDown.DropDownWidth = 40;
			valueDropDown.FormattingEnabled = true;
			// Boxed int values; the handler converts the selected one with Convert.ToUInt32.
			valueDropDown.Items.AddRange(new object[] { 1, 2, 5, 10, 20, 50, 100 });
			valueDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// Set before the SelectedValueChanged handler is attached, so selecting 1 here does
			// not write to the shared pass-count holder.
			valueDropDown.SelectedItem = 1;
			valueDropDown.Location = new System.Drawing.Point(78, 74);
			valueDropDown.Margin = new System.Windows.Forms.Padding(3, 8, 3, 10);
			valueDropDown.Size = new System.Drawing.Size(40, 21);
			valueDropDown.TabIndex = 3;
			valueDropDown.SelectedValueChanged += new System.EventHandler(valueDropDown_SelectedValueChanged);
			display.Controls.Add(valueDropDown, 1, 2);

			// Set up expander
			Expander settingsExpander = Expander.AddToTable(bodyTableLayoutPanel, MeldanixLocalization.GetString("TestConfirmationPage.passcount.scriptlet.header"), this);
			// Starts collapsed like the category expanders.
			settingsExpander.IsExpanded = false;
			settingsExpander.Text = MeldanixLocalization.GetString("TestConfirmationPage.passcount.scriptlet.header");
			if (GAPIProvider.IsEnabled)
			{
				// Unlike a category expander, collapsing this one removes no element info group
				// before re-registering.
				settingsExpander.Collapsed += (a, b) =>
				{
					ReregisterElementInfos();
				};

				settingsExpander.Expanded += (a, b) =>
				{
					// Only re-registers while the page is visible, so a hidden cached page stays
					// revoked until ShowPage.
					if (Visible)
					{
						ReregisterElementInfos();
					}
				};
			}
			// Joining the Expander type group makes the expand-all and collapse-all links act on
			// this expander too.
			actionableElementHelper.AddActionableElementToTypeGroup<Expander>(settingsExpander);

			// Add display to expander
			settingsExpander.Content.Add(display);
		}

		private void valueDropDown_SelectedValueChanged(object sender, EventArgs e)
		{
			ComboBox cb = sender as ComboBox;
			if (cb != null)
			{
				// Falls back to a single pass when nothing is selected.
				uint val = 1;
				if (cb.SelectedItem != null)
				{
					val = Convert.ToUInt32(cb.SelectedItem);
				}
				// Width grows 10 pixels per digit: 1 gives 30 + 10 = 40, 20 gives 50, 100 gives
				// 60.
				cb.Width = 30 + 10 * val.ToString().Length;	// Adjust the width appropriately.
				// Publishes the choice to the holder shared by every device row.
				passes.Passes = val;
			}
		}

		/// <summary>
		/// Add the given actionable element to the group named by the given
		/// category's key.
		/// </summary>
		/// <param name="element">An actionable element</param>
		/// <param name="categoryNode">A category node</param>
		public void AddActionableElementByCategory(Control element, CategoryNode categoryNode)
		{
			// Append the category name to the type group.
			actionableElementHelper.AddActionableElementToGroup(categoryNode.key(), // Hardware ID of any type
						element,								// The actionable element
						typeof(Expander).FullName);			// The class name used for registering with Windows UIA
		}

		#region Chapter Building
		/// <param name="bodyTableLayoutPanel">The panel to which the device should be added.</param>
		/// <param name="categoryNode">The object representing the category.</param>
		private void AddCategoryNode(DoubleBufferedTableLayoutPanel bodyTableLayoutPanel,
			CategoryNode categoryNode)
		{
			// Create the expander
			var categoryExpander = Expander.AddToTable(bodyTableLayoutPanel,
								   categoryNode.key(), this);
			// Every category expander starts collapsed; only the links or the user open it.
			categoryExpander.IsExpanded = false;
			// Also sets the expander's Name to the category key, which the Collapsed handler below
			// uses as the element info group name.
			SetHeaderText(categoryExpander, categoryNode);

			if (GAPIProvider.IsEnabled)
			{
				categoryExpander.Collapsed += (a, b) => 
				{
					// The group named after this expander is removed before the re-registration.
					elementContainer.RemoveElementInfoGroup(categoryExpander.Name);
					ReregisterElementInfos();
				};

				categoryExpander.Expanded += (a, b) =>
				{
					if (Visible)
					{
						ReregisterElementInfos();
					}
				};
			}
			actionableElementHelper.AddActionableElementToTypeGroup<Expander>(categoryExpander);

			// Create and add the panel containing the test list
			var testPanel = new DoubleBufferedTableLayoutPanel();
			testPanel.AutoSize = true;
			testPanel.BackColor = System.Drawing.Color.Transparent;
			// Column 0 takes all spare width for the direction label and device rows; column 1 is
			// auto-sized for the help icon.
			testPanel.ColumnCount = 2;
			testPanel.ColumnStyles.Add(new ColumnStyle
			{
				SizeType = SizeType.Percent,
				Width = 100
			});
			testPanel.ColumnStyles.Add(new ColumnStyle());
			testPanel.Dock = DockStyle.Fill;
			testPanel.Height = 22;
			testPanel.Margin = new Padding(0, 0, 4, 4);
			testPanel.Name = "testPanel";
			testPanel.Padding = new Padding(12);
			// Rows are counted up from zero as controls are added; see the post-increment below.
			testPanel.RowCount = 0;
			categoryExpander.Content.Add(testPanel);
			
			// Add the "direction" label
			var directionLabel = new SmartLabel();
			directionLabel.AutoSize = true;
			directionLabel.Name = "directionLabel";
			directionLabel.SmartFont = new SmartFont(SmartFontSize.LargetHeaderText, SmartFontStyle.Bold);
			directionLabel.Text =
					MeldanixLocalization.GetString("AbstractDevicePage.chooseADevice");
			directionLabel.HighContrastAccessible = true;
			// The direction label takes column 0 of row 0.
			testPanel.Controls.Add(directionLabel, 0, testPanel.RowCount);

			// Add the help VISUAL
			var helpVisual = new DynamicPictureBox();
			helpVisual.Anchor = AnchorStyles.Right;
			helpVisual.Cursor = Cursors.Hand;
			helpVisual.Image = ImageManager.GetImage16("help_sq");
			helpVisual.Size = new System.Drawing.Size(16, 16);
			helpVisual.PercentageFinal = 100.0;
			helpVisual.PercentageInitial = 100.0;
			helpVisual.Click += (a, b) =>
			{
				// The closure captures this category node, so each icon opens help for its own
				// category.
				MainController.Instance.ActionManager.Execute(new ShowHelpWindow(categoryNode));
			};
			helpVisual.ToolTipText = meldanix.models.properties.MeldanixLocalization.GetString("test.help.tooltip");

			// Add help to the panel
			testPanel.Controls.Add(helpVisual, 1, testPanel.RowCount++);
			testPanel.RowStyles.Add(new RowStyle());

			// Add each of the devices to the panel.
			foreach (var codeNode in CategorizerUtility.GetListOfTopLevelNodes(categoryNode)) // Grab all of the device types who are in this categories classification
			{
				// A device child gets a row only when DeviceUtility.DisplayDevice accepts its
				// device.
				if ((codeNode is DeviceNode) && DeviceUtility.DisplayDevice((codeNode as DeviceNode).device()))
				{
					// Create a LttLiteDeviceRow for each device of the appropriate type.
					LttLiteDeviceRow.AddToControlsOfElement(testPanel, codeNode as DeviceNode, categoryNode, passes);
				}
				else if ((codeNode is CategoryNode) && codeNode.hasExplicitScript() && codeNode.script().testRunSpecCount() > 0)
				{
					LttLiteDeviceRow.AddToControlsOfElement(testPanel, codeNode as CategoryNode, categoryNode, passes);
				}
			}
		}

		private void SetHeaderText(Expander expander, CategoryNode categoryNode)
		{
			// Text becomes the category name plus an optional suffix built below; Name becomes the
			// category key.
			expander.Text = categoryNode.name();
			expander.Name = categoryNode.key();

			// Now populate the expander.
			List<string> foundNames = new List<string>();
			// Collects the distinct localized device type descriptions of displayable devices and
			// the titles of child categories.
			foreach (ICategoryNode n in CategorizerUtility.GetListOfTopLevelNodes(categoryNode))
			{
				DeviceNode dn = n as DeviceNode;
				if ((dn != null) && (DeviceUtility.DisplayDevice(dn.device())))
				{
					string deviceType = dn.device().deviceType().localizedDescription();
					// List.Contains keeps each text once, so three network devices of one type add
					// one entry.
					if (!foundNames.Contains(deviceType))
					{
						foundNames.Add(deviceType);
					}
				}
				CategoryNode cn = n as CategoryNode;
				if (cn != null)
				{
					string name = cn.title();
					if (!foundNames.Contains(name))
					{
						foundNames.Add(name);
					}
				}
			}
			if (foundNames.Count > 0)
			{
				// Sorted and comma-joined, giving text such as "Name - Audio, Network"; with no
				// qualifying children the text stays the bare name.
				foundNames.Sort();
				expander.Text += " - " + string.Join(", ", foundNames.ToArray());
			}
		}
		#endregion

		#region Events
		// EXPAND: EXPANDS ALL EXPANDERS WHEN CLICKED
		private void expandLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Every member of the Expander type group, the pass-count expander included when
			// present, is expanded inside one UpdateTransaction named expandAll.
			using (var trans = new UpdateTransaction(this, "expandAll"))
			{
				foreach (Expander expander in actionableElementHelper.GetActionableElementsInGroup(typeof(Expander)))
				{
					expander.IsExpanded = true;
				}
			}
		}

		// COLLAPSE: COLLAPSES ALL EXPANDERS WHEN CLICKED
		private void collapseLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (var trans = new UpdateTransaction(this, "collapseAll"))
			{
				// Mirrors expandLink_LinkClicked, collapsing the same group inside a collapseAll
				// transaction.
				foreach (Expander expander in actionableElementHelper.GetActionableElementsInGroup(typeof(Expander)))
				{
					expander.IsExpanded = false;
				}
			}
		}

		// GOBACK: GOES BACK TO A PREVIOUS PAGE WHEN CLICKED
		private void backButton_LinkClicked(object sender, EventArgs e)
		{
			// Returns through the action manager's page history.
			MainController.Instance.ActionManager.PageHistory.GotoPreviousPage();
		}
		#endregion

		#region ICachedPage implementations
		public void HidePage()
		{
			// The page is cached rather than rebuilt, so hiding hides it and, with GAPI enabled,
			// revokes its element infos.
			Visible = false;
			if (GAPIProvider.IsEnabled)
			{
				RevokeElementInfos();
			}
		}

		public void ShowPage()
		{
			// Showing makes the cached page visible again and re-registers its element infos when
			// GAPI is enabled.
			Visible = true;
			if (GAPIProvider.IsEnabled)
			{
				ReregisterElementInfos();
			}
		}
		#endregion

		#region Windows Forms Designer Code
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Outer layout: back button, expand link, separator and collapse link share row 0; the
		/// scrolling panel fills row 1 across all four columns.
		/// </summary>
		private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel bodyLayout;
		private meldanix.views.custom.controls.SmartLinkLabel expandLink;
		private meldanix.views.custom.controls.SmartLabel seperator1;
		private meldanix.views.custom.controls.SmartLinkLabel collapseLink;
		private meldanix.views.custom.controls.BlackGlowingButton backButton;
		private meldanix.views.custom.controls.DoubleBufferedPanel scrollingPanel;
		/// <summary>
		/// Docked at the top of the scrolling panel and auto-sized, so it grows with the expanders
		/// added to it and the panel scrolls.
		/// </summary>
		private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel bodyTableLayoutPanel;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer component container only when disposing from code, then defers
			// to the base class.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.bodyLayout = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
			this.expandLink = new meldanix.views.custom.controls.SmartLinkLabel();
			this.seperator1 = new meldanix.views.custom.controls.SmartLabel();
			this.collapseLink = new meldanix.views.custom.controls.SmartLinkLabel();
			this.backButton = new meldanix.views.custom.controls.BlackGlowingButton();
			this.scrollingPanel = new meldanix.views.custom.controls.DoubleBufferedPanel(this.components);
			this.bodyTableLayoutPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
			this.bodyLayout.SuspendLayout();
			this.scrollingPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// bodyLayout
			// 
			this.bodyLayout.ColumnCount = 4;
			this.bodyLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.bodyLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.bodyLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.bodyLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.bodyLayout.Controls.Add(this.backButton, 0, 0);
			this.bodyLayout.Controls.Add(this.expandLink, 1, 0);
			this.bodyLayout.Controls.Add(this.seperator1, 2, 0);
			this.bodyLayout.Controls.Add(this.collapseLink, 3, 0);
			this.bodyLayout.Controls.Add(this.scrollingPanel, 0, 1);
			this.bodyLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bodyLayout.Location = new System.Drawing.Point(0, 0);
			this.bodyLayout.Name = "bodyLayout";
			this.bodyLayout.RowCount = 2;
			this.bodyLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.bodyLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.bodyLayout.Size = new System.Drawing.Size(500, 400);
			this.bodyLayout.TabIndex = 0;
			// 
			// expandLink
			// 
			this.expandLink.Action = null;
			this.expandLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.expandLink.ApplyDialogStyle = true;
			this.expandLink.AutoSize = true;
			this.expandLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.expandLink.Location = new System.Drawing.Point(345, 0);
			this.expandLink.Name = "expandLink";
			this.expandLink.Size = new System.Drawing.Size(62, 13);
			this.expandLink.TabIndex = 0;
			this.expandLink.TabStop = true;
			this.expandLink.Text = "expandLink";
			this.expandLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.expandLink_LinkClicked);
			// 
			// seperator1
			// 
			this.seperator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.seperator1.ApplyDialogStyle = true;
			this.seperator1.AutoSize = true;
			this.seperator1.Location = new System.Drawing.Point(413, 0);
			this.seperator1.Name = "seperator1";
			this.seperator1.Size = new System.Drawing.Size(12, 13);
			this.seperator1.TabIndex = 1;
			this.seperator1.Text = "/";
			this.seperator1.UseMnemonic = false;
			// 
			// collapseLink
			// 
			this.collapseLink.Action = null;
			this.collapseLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.collapseLink.ApplyDialogStyle = true;
			this.collapseLink.AutoSize = true;
			this.collapseLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.collapseLink.Location = new System.Drawing.Point(431, 0);
			this.collapseLink.Name = "collapseLink";
			this.collapseLink.Size = new System.Drawing.Size(66, 13);
			this.collapseLink.TabIndex = 2;
			this.collapseLink.TabStop = true;
			this.collapseLink.Text = "collapseLink";
			this.collapseLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.collapseLink_LinkClicked);
			// 
			// backButton
			// 
			this.backButton.Action = null;
			this.backButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.backButton.ApplyDialogStyle = true;
			this.backButton.AutoSize = true;
			this.backButton.Location = new System.Drawing.Point(3, 0);
			this.backButton.Name = "backButton";
			this.backButton.Size = new System.Drawing.Size(66, 13);
			this.backButton.TabIndex = 2;
			this.backButton.TabStop = true;
			this.backButton.Text = "backButton";
			this.backButton.Click += new System.EventHandler(this.backButton_LinkClicked);
			// 
			// scrollingPanel
			// 
			this.scrollingPanel.AutoScroll = true;
			this.bodyLayout.SetColumnSpan(this.scrollingPanel, 4);
			this.scrollingPanel.Controls.Add(this.bodyTableLayoutPanel);
			this.scrollingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scrollingPanel.Location = new System.Drawing.Point(3, 16);
			this.scrollingPanel.Name = "scrollingPanel";
			this.scrollingPanel.Size = new System.Drawing.Size(494, 381);
			this.scrollingPanel.TabIndex = 3;
			this.scrollingPanel.ThisThumbScroll = true;
			// 
			// bodyTableLayoutPanel
			// 
			this.bodyTableLayoutPanel.AutoSize = true;
			this.bodyTableLayoutPanel.ColumnCount = 1;
			this.bodyTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.bodyTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.bodyTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.bodyTableLayoutPanel.Name = "bodyTableLayoutPanel";
			this.bodyTableLayoutPanel.RowCount = 1;
			this.bodyTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.bodyTableLayoutPanel.Size = new System.Drawing.Size(494, 0);
			this.bodyTableLayoutPanel.TabIndex = 0;
			// 
			// LttLiteScriptConfirmationPage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.bodyLayout);
			this.Name = "LttLiteScriptConfirmationPage";
			this.Size = new System.Drawing.Size(500, 400);
			this.bodyLayout.ResumeLayout(false);
			this.bodyLayout.PerformLayout();
			this.scrollingPanel.ResumeLayout(false);
			this.scrollingPanel.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
