/*
 * Builds one row of a WinForms test-confirmation list, either for a device or for a script
 * category. The row adds itself to a caller's TableLayoutPanel and shows an icon, a title, a flow
 * of links separated by "|", and a hidden panel of checkboxes. The links come from the device's
 * script specification: radio groups give one run link per test, and checkbox groups give
 * checkboxes plus a link that toggles the panel. Containers marked global are collected in
 * globalScripts and appended to the scripts the row assembles. Every run path ends by executing a
 * ShowScriptRunningPage action through MainController's ActionManager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using asapi;

using meldanix.controllers;
using formsview.controllers.actions.pagenav;
using meldanix.models.device;
using meldanix.models.properties;
using meldanix.models.script;
using meldanix.models.script.conditionalscripts;

using meldanix.helpers.Utilities;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using meldanix.views.pages.sysinfo;

namespace formsview.views.pages.testing.scriptconfirmation.lttlite
{
	class LttLiteDeviceRow : UserControl
	{
		/// <summary>
		/// Set only by the device constructor, so it stays null for category rows; the null case
		/// changes HasTests, link naming and device restriction.
		/// </summary>
		private Device device;

		private Script script;
		/// <summary>
		/// Passed into every UIScriptContainer, and used to register run links with the enclosing
		/// page.
		/// </summary>
		private CategoryNode parentCategoryNode;
		/// <summary>
		/// Global containers gathered while scanning groups, in the order they appear in the
		/// specification.
		/// </summary>
		private List<ScriptContainer> globalScripts = new List<ScriptContainer>();
		/// <summary>
		/// Holds every checkbox, including the disabled default one; each Tag holds its
		/// ScriptContainer, except the default checkbox, whose Tag stays null.
		/// </summary>
		private List<CheckBox> checkboxes = new List<CheckBox>();
		/// <summary>
		/// Kept so that Dispose can unhook the Resize handler from the same window it was attached
		/// to.
		/// </summary>
		private Control topLevelControl;
		private IContainer components;

		/// <summary>
		/// The constructor attaches the row to elementToAddTo itself, so the new instance needs no
		/// reference here.
		/// </summary>
		public static void AddToControlsOfElement(TableLayoutPanel elementToAddTo, DeviceNode deviceNode, CategoryNode categoryNode, PassCountHolder passcount)
		{
			new LttLiteDeviceRow(elementToAddTo, deviceNode, categoryNode, passcount);
		}

		public static void AddToControlsOfElement(TableLayoutPanel elementToAddTo, CategoryNode categoryNode0, CategoryNode categoryNode, PassCountHolder passcount)
		{
			new LttLiteDeviceRow(elementToAddTo, categoryNode0, categoryNode, passcount);
		}

		#region Constructors

		/// <summary>
		/// Shared base constructor; both public paths run it before filling in the row's content.
		/// </summary>
		private LttLiteDeviceRow(TableLayoutPanel elementToAddTo, PassCountHolder passcount)
		{
			InitializeComponent();
			passes = passcount;

			// TopLevelControl stays null until the row sits inside a form, so a 100 ms timer polls
			// for it. Once found, the timer stops, hooks Resize, and applies the width limit once.
			Timer t = new Timer();
			t.Interval = 100;
			t.Tick += delegate(object a, EventArgs b)
			{
				if (this.TopLevelControl != null)
				{
					t.Stop();
					topLevelControl = this.TopLevelControl;
					this.TopLevelControl.Resize += TopLevelControl_Resize;
					TopLevelControl_Resize(null, null);
				}
			};
			t.Start();

			// Post-increment uses the old RowCount as the row index: with RowCount 3 the row lands
			// in row 3 and RowCount becomes 4. The row is added here, before any link is created,
			// so the parent walk in AddRunTestLink can reach the page.
			elementToAddTo.Controls.Add(this, 0, elementToAddTo.RowCount++);
			elementToAddTo.RowStyles.Add(new RowStyle());
			elementToAddTo.SetColumnSpan(this, 2);

			// Localized texts replace the designer's placeholder button captions.
			runTestsButton.Text = MeldanixLocalization.GetString("AbstractDevicePage.runTest");
			runAllTestsButton.Text = MeldanixLocalization.GetString("AbstractTestConfirmationPage.runAllTestsButton");
			CancelButton.Text = MeldanixLocalization.GetString("AbstractTestConfirmationPage.cancel");
		}

		private LttLiteDeviceRow(TableLayoutPanel elementToAddTo, DeviceNode deviceNode, CategoryNode parentCategoryNode, PassCountHolder passcount) : this(elementToAddTo, passcount)
		{
			device = deviceNode.device();
			script = deviceNode.script();
			this.parentCategoryNode = parentCategoryNode;

			deviceImage.Image = ImageManagerBase<Image, ImageManagerFactory>.GetImage32(device.deviceType().iconName());
			deviceTitle.Text = device.name();

			// A device that cannot run tests gets one disabled link and no run links.
			if (!DeviceUtility.CanRunTests(device))
			{
				AddLink(MeldanixLocalization.GetString("DISABLED"), null);
			}
			else
			{
				// Only ScriptGroups at the top of the specification produce links. Without a
				// specification, one link runs a copy of the node's script.
				ScriptSpecification specification = ScriptSpecificationCache.Instance.GetSpecificationByDevice(device);

				if (specification != null)
				{
					foreach (IScriptSpecificationElement element in specification.Children)
					{
						if (element is ScriptGroup)
						{
							HandleScriptGroup(element as ScriptGroup);
						}
						// Ignore all except ScriptGroups
					}
				}
				else
				{
					AddRunTestLink("AbstractDevicePage.runTest");
				}
			}

			// The device information link is added after the run links, so it always appears last.
			DevicePropFilterHelper helper = new DevicePropFilterHelper(device);

			if (helper.DisplayDevice())
			{
				string linksDeviceName = MeldanixLocalization.GetString("AbstractDevicePage.deviceInformation");
				AddLink(linksDeviceName, delegate(object a, LinkLabelLinkClickedEventArgs b)
				{
					new DeviceInfoDialog(device).ShowDialog();
				});
			}
		}

		// Used by category nodes.
		private LttLiteDeviceRow(TableLayoutPanel elementToAddTo, CategoryNode scriptCategoryNode, CategoryNode parentCategoryNode, PassCountHolder passcount) : this(elementToAddTo, passcount)
		{
			// Category rows have no device, so the icon, title and script all come from the
			// category node.
			script = scriptCategoryNode.script();
			this.parentCategoryNode = parentCategoryNode;

			deviceImage.Image = ImageManagerBase<Image, ImageManagerFactory>.GetImage32(scriptCategoryNode.icon());
			deviceTitle.Text = scriptCategoryNode.name();

			// An empty description is filled from the node; any other value is used as a
			// localization key and replaced by its text. Either way the node's script object is
			// changed in place.
			if (script.description() == "")
			{
				script.setDescription(scriptCategoryNode.description());
			}
			else
			{
				script.setDescription(MeldanixLocalization.GetString(script.description()));
			}

			AddRunTestLink("AbstractDevicePage.runTest");
		}
		#endregion // Constructors

		#region Linking Utilities
		/// <summary>
		/// Each link after the first is preceded by a "|" separator label. The name and action are
		/// stored on the link, where the run-link handler later reads the action back. A null click
		/// handler leaves the link shown but disabled through PrettyEnabled.
		/// </summary>
		private SmartLinkLabel AddLink(string text, LinkLabelLinkClickedEventHandler clickEvent, string name, PelviMex.Actions.IAction action)
		{
			if (linksTable.Controls.Count != 0)
			{
				SmartLabel seperator = new SmartLabel();
				seperator.AutoSize = true;
				seperator.Name = "seperator";
				seperator.Margin = new Padding(0);
				seperator.SmartFont = new SmartFont(SmartFontSize.NORMAL);
				seperator.Text = "|";

				linksTable.Controls.Add(seperator);
			}

			SmartLinkLabel link = new SmartLinkLabel();
			link.AutoSize = true;
			link.Name = name;
			link.Action = action;
			link.Margin = new Padding(0);
			link.SmartFont = new SmartFont(SmartFontSize.NORMAL);
			link.Text = text;
			link.ForeColor = Color.Blue;
			link.SmartColor = Color.Blue;
			link.LinkClicked += clickEvent;

            if(clickEvent == null)
            {
                link.PrettyEnabled = false;
            }

			linksTable.Controls.Add(link);
			return link;
		}

		private void AddLink(string text, LinkLabelLinkClickedEventHandler clickEvent)
		{
			AddLink(text, clickEvent, "link", null);
		}

		/// <summary>
		/// Builds a name for the link from the script's XML name plus "_icon_device" for device
		/// rows. Every character outside 0-9, A-Z, a-z and '_' becomes '_', and the hash code of
		/// scriptToRun is put in front. Example: "Basic Test", "hdd" and "Disk 1" give
		/// "Basic_Test_hdd_Disk_1", then "_12345Basic_Test_hdd_Disk_1" for hash 12345.
		/// </summary>
		private void AddRunTestLink(string text, Script scriptToSetPassesOn, Script scriptToRun)
		{
			string displayName = scriptToSetPassesOn.getXmlScript() != null ? scriptToSetPassesOn.getXmlScript().getName() : "";

			if (device != null)
			{
				DeviceCapability deviceType = device.deviceType();
				displayName += "_" + deviceType.iconName() + "_" + device.name();
			}

			char[] chars = displayName.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				char c = chars[i];

				if ((c < '0' || c > '9') && (c < 'A' || c > 'Z') && (c < 'a' || c > 'z') && c != '_')
				{
					chars[i] = '_';
				}
			}

			displayName = new string(chars);

			displayName = "_" + scriptToRun.GetHashCode().ToString() + displayName;

			SmartLinkLabel scriptLink = AddLink(text, (sender, e) => 
			{
                // Scripts with interactive tests keep their own pass count; all others take the
                // shared count at click time, not at creation time.
                if (!ScriptUtility.HasInteractiveTests(scriptToRun))
                {
                    scriptToRun.setPasses( passes.Passes);
                }
                // The action created below is read back from the clicked link, and its Script is
                // set again before it is executed.
                ShowScriptRunningPage action = ((sender as PelviMex.GAPI.ISingleActionContainer).Action) as ShowScriptRunningPage;
                action.Script = scriptToRun;
                MainController.Instance.ActionManager.Execute(action); 
            }, displayName, new ShowScriptRunningPage(new UIScriptContainer(scriptToRun, device, parentCategoryNode), displayName)
			);
			
			// Walks up from the new link to the confirmation page. This relies on the row already
			// being inside that page, and its result is used without a null check.
			LttLiteScriptConfirmationPage lttPage = null;
			for (Control control = scriptLink.Parent; control != null; control = control.Parent)
			{
				if (control is LttLiteScriptConfirmationPage)
				{
					lttPage = control as LttLiteScriptConfirmationPage;
					break;
				}
			}
			lttPage.AddActionableElementByCategory(scriptLink, parentCategoryNode);
		}

		/// <summary>
		/// Passes and run use the same copy, so the node's own script is never given a pass count.
		/// </summary>
		private void AddRunTestLink(string stringKey)
		{
			Script scriptCopy = new Script(script);
			AddRunTestLink(MeldanixLocalization.GetString(stringKey), scriptCopy, scriptCopy);
		}

		/// <summary>
		/// With null parameters, the key is localized without substitution.
		/// </summary>
		private void AddRunTestLink(string stringKey, Dictionary<string, string> stringParameters, Script scriptToRun)
		{
			AddRunTestLink(stringParameters != null ? MeldanixLocalization.GetString(stringKey, stringParameters) : MeldanixLocalization.GetString(stringKey), scriptToRun, scriptToRun);
		}
		#endregion // Linking Utilities

		#region ScriptGroup handling code
		/// <summary>
		/// Group types other than radio and checkbox throw NotSupportedException, which escapes the
		/// constructor.
		/// </summary>
		private void HandleScriptGroup(ScriptGroup scriptGroup)
		{
			if (scriptGroup.Type == ScriptGroup.ScriptGroupType.TYPE_RADIO)
			{
				HandleRadioScriptSpecElement(scriptGroup);
			}
			else if (scriptGroup.Type == ScriptGroup.ScriptGroupType.TYPE_CHECKBOX)
			{
				HandleCheckBoxScriptSpecElement(scriptGroup);
			}
			else
			{
				throw new NotSupportedException("Unexpected script group type");
			}
		}

		/// <summary>
		/// Each non-global container with tests gets its own link, which appends only the globals
		/// collected before it. Example: children [G1, A, G2, B] give A+G1 for A and B+G1+G2 for B.
		/// </summary>
		private void HandleRadioScriptSpecElement(ScriptGroup scriptGroup)
		{
			foreach (IScriptSpecificationElement element in scriptGroup.Children)
			{
				if (element is ScriptContainer)
				{
					ScriptContainer scriptGroupChild = (ScriptContainer)element;

					if (HasTests(scriptGroupChild))
					{
						if (scriptGroupChild.Global)
						{
							globalScripts.Add((ScriptContainer)scriptGroupChild);
						}
						else
						{
							Dictionary<string, string> replaceDictionary = new Dictionary<string, string>();
							replaceDictionary.Add("TestName", scriptGroupChild.Name);
							Script scriptToRun = ScriptUtility.RestrictToDevice(new Script(scriptGroupChild.Script), scriptGroupChild.LockToDevice ? device : null);
							foreach (ScriptContainer globalScript in globalScripts)
							{
								scriptToRun = ScriptUtility.Append(scriptToRun, ScriptUtility.RestrictToDevice(globalScript.Script, globalScript.LockToDevice ? device : null));
							}

							AddRunTestLink("AbstractDevicePage.runTestProperName", replaceDictionary, scriptToRun);
						}
					}
				}
				// Ignore everything except for ScriptContainers.
			}

			// The count includes links and separators left by earlier groups. Only when the row
			// still has no link does it fall back to running all globals, or to a disabled link.
			if (linksTable.Controls.Count == 0)
			{
				if (globalScripts.Count != 0)
				{
					Script scriptToRun = new Script();

					foreach (ScriptContainer globalScript in globalScripts)
					{
						scriptToRun = ScriptUtility.Append(scriptToRun, ScriptUtility.RestrictToDevice(globalScript.Script, globalScript.LockToDevice ? device : null));
					}

					AddRunTestLink("AbstractDevicePage.runTest", (Dictionary<string, string>)null, scriptToRun);
				}
				else
				{
					AddLink(MeldanixLocalization.GetString("DISABLED"), null);
				}
			}
		}


		/// <summary>
		/// Top-level containers are added without a header; each child group's containers follow
		/// under that group's name.
		/// </summary>
		private void HandleCheckBoxScriptSpecElement(ScriptGroup scriptGroup)
		{
			AddCheckboxGroup(scriptGroup, null);

			foreach (IScriptSpecificationElement element in scriptGroup.Children)
			{
				if (element is ScriptGroup)
				{
					ScriptGroup childScriptGroup = element as ScriptGroup;
					AddCheckboxGroup(childScriptGroup, childScriptGroup.Name);
				}
			}

			// When no checkbox starts checked, the first is checked, so the Run Tests button
			// starts with something to run.
			bool atLeastOneChecked = false;
			foreach (CheckBox checkbox in checkboxes)
			{
				if (checkbox.Checked)
				{
					atLeastOneChecked = true;
				}
			}
			if (!atLeastOneChecked && checkboxes.Count > 0)
			{
				checkboxes[0].Checked = true;
			}

			// The default checkbox counts too, so one global plus one test gives 2 and shows the
			// panel. The buttons sit in row 0 and span all rows, staying beside the list.
			if (checkboxes.Count > 1)
			{
				checkboxTable.SetRowSpan(runTestsButton, checkboxTable.RowCount);
				checkboxTable.SetRowSpan(runAllTestsButton, checkboxTable.RowCount);
				checkboxTable.SetRowSpan(CancelButton, checkboxTable.RowCount);

				string linksDeviceName = MeldanixLocalization.GetString("AbstractDevicePage.selectTestOptions");
				AddLink(linksDeviceName, delegate(object a, LinkLabelLinkClickedEventArgs b)
				{
					checkboxTable.Visible = !checkboxTable.Visible;
				});
			}

			else
			{
				// With at most one checkbox, a direct link replaces the panel: all globals, or
				// else the single checkbox's container. With no checkbox at all, the link is
				// disabled.
				if (globalScripts.Count != 0)
				{
					Script scriptToRun = new Script();

					foreach (ScriptContainer globalScript in globalScripts)
					{
						scriptToRun = ScriptUtility.Append(scriptToRun, ScriptUtility.RestrictToDevice(globalScript.Script, globalScript.LockToDevice ? device : null));
					}

					AddRunTestLink("AbstractDevicePage.runTest", (Dictionary<string, string>)null, scriptToRun);
				}
				else if (checkboxes.Count == 1)
				{
					Script scriptToRun = new Script();
					ScriptContainer scriptContainer = checkboxes[0].Tag as ScriptContainer;
					scriptToRun = ScriptUtility.Append(scriptToRun, ScriptUtility.RestrictToDevice(scriptContainer.Script, scriptContainer.LockToDevice ? device : null));

					AddRunTestLink("AbstractDevicePage.runTest", (Dictionary<string, string>)null, scriptToRun);
				}
				else
				{
					AddLink(MeldanixLocalization.GetString("DISABLED"), null);
				}
			}
		}

		/// <summary>
		/// The first global found adds a checked, disabled "default test" checkbox that stands for
		/// all globals. The header is added just before the group's first testable non-global
		/// container, and title is then cleared so the header is not repeated. A group with none
		/// gets no header.
		/// </summary>
		private void AddCheckboxGroup(ScriptGroup scriptGroup, string title)
		{
			foreach (IScriptSpecificationElement element in scriptGroup.Children)
			{
				if (element is ScriptContainer)
				{
					ScriptContainer scriptGroupChild = (ScriptContainer)element;
					if (HasTests(scriptGroupChild))
					{
						if (scriptGroupChild.Global)
						{
							if (globalScripts.Count == 0)
							{
								SmartCheckBox defaultCheckBox = new SmartCheckBox();
								defaultCheckBox.AutoSize = true;
								defaultCheckBox.SmartFont = new SmartFont(SmartFontSize.NORMAL);
								defaultCheckBox.Text = MeldanixLocalization.GetString("AbstractDevicePage.defaultTest");
								defaultCheckBox.Checked = true;
								defaultCheckBox.Enabled = false;
								AddToCheckboxTable(defaultCheckBox);
								checkboxes.Add(defaultCheckBox);
							}

							globalScripts.Add((ScriptContainer)scriptGroupChild);
						}
						else
						{
							if (title != null)
							{
								SmartLabel header = new SmartLabel();
								header.SmartFont = new SmartFont(SmartFontSize.NORMAL, SmartFontStyle.BOLD);
								header.Text = title;
								AddToCheckboxTable(header);
								title = null;
							}

							SmartCheckBox checkBox = new SmartCheckBox();
							checkBox.AutoSize = true;
							checkBox.SmartFont = new SmartFont(SmartFontSize.NORMAL);
							checkBox.Text = scriptGroupChild.Name;
							checkBox.Checked = scriptGroupChild.Checked;
							checkBox.Tag = scriptGroupChild;
							checkBox.CheckedChanged += new EventHandler(CheckRunButtonEnable);
							AddToCheckboxTable(checkBox);
							checkboxes.Add(checkBox);
						}
					}
				}
			}
		}

		/// <summary>
		/// Cell (0,0) is free at first, because row 0 holds only the buttons in columns 1-3. Later
		/// controls each get a new row: with RowCount 1, the second control goes to row 1 and
		/// RowCount becomes 2.
		/// </summary>
		private void AddToCheckboxTable(Control c)
		{
			if (checkboxTable.GetControlFromPosition(0, 0) == null)
			{
				checkboxTable.Controls.Add(c, 0, 0);
			}
			else
			{
				checkboxTable.Controls.Add(c, 0, checkboxTable.RowCount++);
				checkboxTable.RowStyles.Add(new RowStyle());
			}
		}

		/// <summary>
		/// The button is enabled when any checkbox is checked. The default checkbox never unchecks,
		/// so with globals present the button stays enabled.
		/// </summary>
		private void CheckRunButtonEnable(object sender, EventArgs e)
		{
			runTestsButton.Enabled = false;

			foreach (CheckBox checkbox in checkboxes)
			{
				if (checkbox.Checked)
				{
					runTestsButton.Enabled = true;
				}
			}
		}

		#endregion // ScriptGroup handling code

		/// <summary>
		/// An unlocked container counts if it has at least one test spec. A locked one needs a spec
		/// whose device GUID matches this row's device, so on category rows (device null) locked
		/// containers count as empty.
		/// </summary>
		private bool HasTests(ScriptContainer scriptContainer)
		{
			Script script = scriptContainer.Script;
			bool lockedToDevice = scriptContainer.LockToDevice;

			for (uint i = 0; i < script.testRunSpecCount(); i++)
			{
				if (!lockedToDevice || (device != null && script.testRunSpecAtIndex(i).device().guid() == device.guid()))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Globals are added first, then each checked container in checkbox order. The default
		/// checkbox has no Tag and is skipped, since the globals are already included.
		/// </summary>
		private void runTestsButton_Click(object sender, EventArgs e)
		{
			Script scriptToRun = new Script();

			foreach (ScriptContainer globalScript in globalScripts)
			{
				scriptToRun = ScriptUtility.Append(scriptToRun, ScriptUtility.RestrictToDevice(globalScript.Script, globalScript.LockToDevice ? device : null));
			}

			foreach (CheckBox checkbox in checkboxes)
			{
				ScriptContainer scriptContainer = checkbox.Tag as ScriptContainer;

				if (scriptContainer != null && checkbox.Checked)
				{
					scriptToRun = ScriptUtility.Append(scriptToRun, ScriptUtility.RestrictToDevice(scriptContainer.Script, scriptContainer.LockToDevice ? device : null));
				}
			}

			MainController.Instance.ActionManager.Execute(new ShowScriptRunningPage(new UIScriptContainer(scriptToRun, device, parentCategoryNode)));
		}

		/// <summary>
		/// Same assembly as Run Tests, but every container is included whatever its checked state.
		/// </summary>
		private void runAllTestsButton_Click(object sender, EventArgs e)
		{
			Script scriptToRun = new Script();

			foreach (ScriptContainer globalScript in globalScripts)
			{
				scriptToRun = ScriptUtility.Append(scriptToRun, ScriptUtility.RestrictToDevice(globalScript.Script, globalScript.LockToDevice ? device : null));
			}

			foreach (CheckBox checkbox in checkboxes)
			{
				ScriptContainer scriptContainer = checkbox.Tag as ScriptContainer;

				if (scriptContainer != null)
				{
					scriptToRun = ScriptUtility.Append(scriptToRun, ScriptUtility.RestrictToDevice(scriptContainer.Script, scriptContainer.LockToDevice ? device : null));
				}
			}

			MainController.Instance.ActionManager.Execute(new ShowScriptRunningPage(new UIScriptContainer(scriptToRun, device, parentCategoryNode)));
		}

		/// <summary>
		/// Only hides the panel; checkbox states are kept for the next time it opens.
		/// </summary>
		private void CancelButton_Click(object sender, EventArgs e)
		{
			checkboxTable.Visible = false;
		}

		/// <summary>
		/// Draws the panel as a speech bubble. A grey rounded box starts 8 px down, with a white
		/// (or high-contrast Control) box inset by 1 px inside it. A grey triangle, then a fill
		/// triangle 1 px lower, form a pointer into the top gap 40 px from the left. Example: at
		/// 508x49 the outer box is (0,8,507,40), the inner box is (1,9,505,38), and the pointer
		/// apex is (41,0).
		/// </summary>
		private void WhiteFlatBox_Paint(object sender, PaintEventArgs e)
		{
			Control control = sender as Control;
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

			Rectangle baseRectangle = new Rectangle(Point.Empty, control.Size);
			baseRectangle.Width -= 1;
			baseRectangle.Height -= 1;
			baseRectangle.Y += 8;
			baseRectangle.Height -= 8;
			e.Graphics.FillPath(new SolidBrush(Color.FromArgb(255, 155, 155, 155)), GraphicsUtility.RoundACorner(baseRectangle, 11, (GraphicsUtility.CurveType.BOTTOM_LEFT | GraphicsUtility.CurveType.BOTTOM_RIGHT | GraphicsUtility.CurveType.TOP_LEFT | GraphicsUtility.CurveType.TOP_RIGHT)));

			baseRectangle.Inflate(-1, -1);

			if (SystemInformation.HighContrast)
			{
				e.Graphics.FillPath(SystemBrushes.Control, GraphicsUtility.RoundACorner(baseRectangle, 10, (GraphicsUtility.CurveType.BOTTOM_LEFT | GraphicsUtility.CurveType.BOTTOM_RIGHT | GraphicsUtility.CurveType.TOP_LEFT | GraphicsUtility.CurveType.TOP_RIGHT)));
			}
			else
			{
				e.Graphics.FillPath(Brushes.White, GraphicsUtility.RoundACorner(baseRectangle, 10, (GraphicsUtility.CurveType.BOTTOM_LEFT | GraphicsUtility.CurveType.BOTTOM_RIGHT | GraphicsUtility.CurveType.TOP_LEFT | GraphicsUtility.CurveType.TOP_RIGHT)));
			}

			float xPoint = baseRectangle.Left + 40;

			PointF[] triangle1 = new PointF[3];
			triangle1[0] = new PointF(xPoint, 0);
			triangle1[1] = new PointF(xPoint - 16, 12);
			triangle1[2] = new PointF(xPoint + 16, 12);
			e.Graphics.FillPolygon(new SolidBrush(Color.FromArgb(255, 155, 155, 155)), triangle1);

			PointF[] triangle = new PointF[3];
			triangle[0] = new PointF(xPoint, 1);
			triangle[1] = new PointF(xPoint - 16, 13);
			triangle[2] = new PointF(xPoint + 16, 13);

			if (SystemInformation.HighContrast)
			{
				e.Graphics.FillPolygon(SystemBrushes.Control, triangle);
			}
			else
			{
				e.Graphics.FillPolygon(Brushes.White, triangle);
			}
		}

		/// <summary>
		/// Caps the links' width so they wrap inside the window; height 0 means no height limit.
		/// Example: a window 800 px wide gives 676. The check covers calls made before the fields
		/// are set.
		/// </summary>
		private void TopLevelControl_Resize(object sender, EventArgs e)
		{
			if (linksTable != null && topLevelControl != null)
			{
				linksTable.MaximumSize = new Size(topLevelControl.Width - 124, 0);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			// Unhooking keeps the long-lived window from holding a reference to a disposed row.
			if (topLevelControl != null)
			{
				topLevelControl.Resize -= TopLevelControl_Resize;
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout: the image spans 3 rows in column 0, with title, links and checkbox panel stacked
		/// in column 1. The panel starts hidden; its column 0 takes 100% for checkboxes, and
		/// columns 1-3 hold the buttons.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.doubleBufferedTableLayoutPanel1 = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
			this.deviceImage = new System.Windows.Forms.PictureBox();
			this.deviceTitle = new meldanix.views.custom.controls.SmartLabel();
			this.linksTable = new meldanix.views.custom.controls.DoubleBufferedFlowLayoutPanel(this.components);
			this.checkboxTable = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
			this.runTestsButton = new meldanix.views.custom.controls.BlackGlowingButton();
			this.runAllTestsButton = new meldanix.views.custom.controls.BlackGlowingButton();
			this.CancelButton = new meldanix.views.custom.controls.BlackGlowingButton();
			this.doubleBufferedTableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.deviceImage)).BeginInit();
			this.checkboxTable.SuspendLayout();
			this.SuspendLayout();
			// 
			// doubleBufferedTableLayoutPanel1
			// 
			this.doubleBufferedTableLayoutPanel1.AutoSize = true;
			this.doubleBufferedTableLayoutPanel1.ColumnCount = 2;
			this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.deviceImage, 0, 0);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.deviceTitle, 1, 0);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.linksTable, 1, 1);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.checkboxTable, 1, 2);
			this.doubleBufferedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.doubleBufferedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
			this.doubleBufferedTableLayoutPanel1.RowCount = 3;
			this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.doubleBufferedTableLayoutPanel1.Size = new System.Drawing.Size(546, 68);
			this.doubleBufferedTableLayoutPanel1.TabIndex = 0;
			// 
			// deviceImage
			// 
			this.deviceImage.Location = new System.Drawing.Point(3, 3);
			this.deviceImage.Name = "deviceImage";
			this.doubleBufferedTableLayoutPanel1.SetRowSpan(this.deviceImage, 3);
			this.deviceImage.Size = new System.Drawing.Size(32, 32);
			this.deviceImage.TabIndex = 0;
			this.deviceImage.TabStop = false;
			// 
			// deviceTitle
			// 
			this.deviceTitle.ApplyDialogStyle = true;
			this.deviceTitle.AutoSize = true;
			this.deviceTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.deviceTitle.HighContrastAccessible = true;
			this.deviceTitle.Location = new System.Drawing.Point(38, 6);
			this.deviceTitle.Margin = new System.Windows.Forms.Padding(0, 6, 3, 0);
			this.deviceTitle.Name = "deviceTitle";
			this.deviceTitle.Size = new System.Drawing.Size(64, 13);
			this.deviceTitle.SmartColor = System.Drawing.SystemColors.ControlText;
			this.deviceTitle.TabIndex = 1;
			this.deviceTitle.Text = "smartLabel1";
			this.deviceTitle.UseMnemonic = false;
			// 
			// linksTable
			// 
			this.linksTable.AutoSize = true;
			this.linksTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.linksTable.Location = new System.Drawing.Point(38, 19);
			this.linksTable.Margin = new System.Windows.Forms.Padding(0);
			this.linksTable.Name = "linksTable";
			this.linksTable.Size = new System.Drawing.Size(508, 1);
			this.linksTable.TabIndex = 2;
			// 
			// checkboxTable
			// 
			this.checkboxTable.AutoSize = true;
			this.checkboxTable.ColumnCount = 4;
			this.checkboxTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.checkboxTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.checkboxTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.checkboxTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.checkboxTable.Controls.Add(this.runTestsButton, 1, 0);
			this.checkboxTable.Controls.Add(this.runAllTestsButton, 2, 0);
			this.checkboxTable.Controls.Add(this.CancelButton, 3, 0);
			this.checkboxTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkboxTable.Location = new System.Drawing.Point(38, 19);
			this.checkboxTable.Margin = new System.Windows.Forms.Padding(0);
			this.checkboxTable.Name = "checkboxTable";
			this.checkboxTable.Padding = new System.Windows.Forms.Padding(8, 12, 8, 4);
			this.checkboxTable.RowCount = 1;
			this.checkboxTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.checkboxTable.Size = new System.Drawing.Size(508, 49);
			this.checkboxTable.TabIndex = 3;
			this.checkboxTable.Visible = false;
			this.checkboxTable.Paint += new System.Windows.Forms.PaintEventHandler(this.WhiteFlatBox_Paint);
			// 
			// runTestsButton
			// 
			this.runTestsButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.runTestsButton.AutoSize = true;
			this.runTestsButton.Location = new System.Drawing.Point(255, 17);
			this.runTestsButton.Name = "runTestsButton";
			this.runTestsButton.Size = new System.Drawing.Size(75, 23);
			this.runTestsButton.TabIndex = 0;
			this.runTestsButton.Text = "Run Tests";
			this.runTestsButton.UseVisualStyleBackColor = true;
			this.runTestsButton.Click += new System.EventHandler(this.runTestsButton_Click);
			// 
			// runAllTestsButton
			// 
			this.runAllTestsButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.runAllTestsButton.AutoSize = true;
			this.runAllTestsButton.Location = new System.Drawing.Point(336, 17);
			this.runAllTestsButton.Name = "runAllTestsButton";
			this.runAllTestsButton.Size = new System.Drawing.Size(80, 23);
			this.runAllTestsButton.TabIndex = 0;
			this.runAllTestsButton.Text = "Run All Tests";
			this.runAllTestsButton.UseVisualStyleBackColor = true;
			this.runAllTestsButton.Click += new System.EventHandler(this.runAllTestsButton_Click);
			// 
			// CancelButton
			// 
			this.CancelButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.CancelButton.AutoSize = true;
			this.CancelButton.Location = new System.Drawing.Point(422, 17);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(75, 23);
			this.CancelButton.TabIndex = 0;
			this.CancelButton.Text = "Cancel";
			this.CancelButton.UseVisualStyleBackColor = true;
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// LttLiteDeviceRow
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.Controls.Add(this.doubleBufferedTableLayoutPanel1);
			this.Name = "LttLiteDeviceRow";
			this.Size = new System.Drawing.Size(546, 68);
			this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
			this.doubleBufferedTableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.deviceImage)).EndInit();
			this.checkboxTable.ResumeLayout(false);
			this.checkboxTable.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
		private PictureBox deviceImage;
		private SmartLabel deviceTitle;
		private DoubleBufferedFlowLayoutPanel linksTable;
		private DoubleBufferedTableLayoutPanel checkboxTable;
		private BlackGlowingButton runTestsButton;
		private BlackGlowingButton runAllTestsButton;
		private BlackGlowingButton CancelButton;
		/**
		 * Need to share a PassCountHolder between all children devices. So child views cannot manage their own ones.
		 * Passing reference to shared Pass object from parent view.
		 */
		private PassCountHolder passes;
	}
}
