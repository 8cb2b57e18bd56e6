/*
 * Builds a page of checkboxes, one per test, grouped by device under a group box for each
 * top-level category, and turns the checked tests into a script to run. The constructor walks the
 * category tree. AddCategory adds a group box with a device table, AddDevice adds a device
 * checkbox plus a test table, and AddTest adds each test checkbox to the shared testCheckboxen
 * list with a TestRunSpec in its Tag. Each test checkbox change rechecks whether the run button
 * should be enabled, and a run click appends the checked specs, in creation order, to a new script
 * and opens the running page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using asapi;
using formsview.controllers.actions.pagenav;
using meldanix.controllers;
using meldanix.models.categorizer;
using meldanix.models.properties;
using meldanix.models.script;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;

namespace formsview.views.pages.testing.scriptconfirmation.veldarex {
	internal partial class ScriptEditorConfirmationPage : UserControl {
		/// <summary>
		/// Holds every test checkbox in creation order; both the run button state and the script
		/// contents are read from this list.
		/// </summary>
		private List<CheckBox> testCheckboxen = new List<CheckBox>();

		public ScriptEditorConfirmationPage() {
			InitializeComponent();
			this.titleIcon.Image = ImageManagerFactory.GetImage48("log");
			this.titleLabel.Text = MeldanixLocalization.GetString("generic_RUNNING_TITLE");
			this.runButton.Text = MeldanixLocalization.GetString("DevicePage.runtest");

			// Drops the designer's single row and its percent styles so category rows are appended
			// from row zero with auto-sized styles.
			contentPanel.RowCount = 0;
			contentPanel.ColumnCount = 1;
			contentPanel.RowStyles.Clear();
			contentPanel.ColumnStyles.Clear();
			contentPanel.ColumnStyles.Add(new ColumnStyle());

			foreach (ICategoryNode icn in CategorizerUtility.GetListOfTopLevelNodes()) {
				CategoryNode cn = icn as CategoryNode;
				if (cn != null) {
					AddCategory(cn);
				}
			}
			// Runs the enable check once so the run button starts disabled, since no test box is
			// checked yet.
			cb_CheckedChanged(null, null);
		}

		private void AddCategory(CategoryNode cn) {
			SmartGroupBox sgb = new SmartGroupBox();
			sgb.AutoSize = true;
			sgb.Dock = DockStyle.Fill;
			sgb.Text = cn.title();
			// Post-increment places the group box at the current row count and then grows the
			// count by one.
			contentPanel.Controls.Add(sgb, 0, contentPanel.RowCount++);
			contentPanel.RowStyles.Add(new RowStyle());

			DoubleBufferedTableLayoutPanel tlp = new DoubleBufferedTableLayoutPanel();
			tlp.AutoSize = true;
			tlp.ColumnCount = 1;
			tlp.ColumnStyles.Add(new ColumnStyle());
			tlp.Dock = DockStyle.Fill;
			tlp.RowCount = 0;
			tlp.Size = new Size(50, 50);
			// draw some faux zebra striping
			tlp.CellPaint += tlp_CellPaint;
			sgb.Controls.Add(tlp);

			foreach (ICategoryNode icn in CategorizerUtility.GetListOfTopLevelNodes(cn)) {
				DeviceNode dn = icn as DeviceNode;
				if (dn != null) {
					AddDevice(tlp, dn);
				}
			}
		}

		void tlp_CellPaint(object sender, TableLayoutCellPaintEventArgs e) {
			// Device rows alternate between a checkbox row and a test table row, so the even rows
			// shaded here are the device checkbox rows.
			if ((e.Row % 2) == 0) {
				e.Graphics.FillPath(new LinearGradientBrush(e.CellBounds, Color.SlateGray, Color.Transparent, 0f),
					GraphicsUtility.RoundACorner(e.CellBounds, 3, GraphicsUtility.CurveType.ALL));
			}
		}

		private void AddDevice(TableLayoutPanel deviceTable, DeviceNode dn) {
			SmartCheckBox scb = new SmartCheckBox();
			scb.AutoSize = true;
			scb.Dock = DockStyle.Fill;
			scb.Text = dn.title();

			DoubleBufferedTableLayoutPanel tlp = new DoubleBufferedTableLayoutPanel();
			tlp.AutoSize = true;
			tlp.ColumnCount = 2;
			tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33));
			tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33));
			tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33));
			tlp.Dock = DockStyle.Fill;
			tlp.Margin = new Padding(10, 0, 0, 0);
			tlp.RowCount = 0;
			tlp.Size = new Size(50, 50);

			// The handler reads tlp.Controls only when it fires, so the tests added below are
			// still covered.
			scb.CheckedChanged += foobar(scb, tlp);

			Device d = dn.device();
			Test t = d.firstTest();
			while (t != null) {
				AddTest(tlp, d, t);
				t = d.nextTest();
			}
			// A device with no tests adds neither its checkbox nor its table to the category.
			if (tlp.Controls.Count > 0) {
				deviceTable.Controls.Add(scb, 0, deviceTable.RowCount++);
				deviceTable.RowStyles.Add(new RowStyle());
				deviceTable.Controls.Add(tlp, 0, deviceTable.RowCount++);
				deviceTable.RowStyles.Add(new RowStyle());
			}
		}

		private EventHandler foobar(CheckBox devicecb, TableLayoutPanel tlp) {
			return delegate(object a, EventArgs b) {
				foreach (Control c in tlp.Controls) {
					CheckBox testcb = c as CheckBox;
					if (testcb != null) {
						// Each change raises that box's CheckedChanged, which reruns the run
						// button check.
						testcb.Checked = devicecb.Checked;
					}
				}
			};
		}

		private void AddTest(TableLayoutPanel testTable, Device d, Test t) {
			SmartCheckBox scb = new SmartCheckBox();
			scb.AutoSize = true;
			scb.Text = t.localizedName();
			scb.Tag = new TestRunSpec(
				asapicsharp.deviceByGuid(d.guid()),
				asapicsharp.testByGuid(t.guid()));
			scb.CheckedChanged += cb_CheckedChanged;
			testCheckboxen.Add(scb);

			// The column is the count before adding, modulo ColumnCount. With two columns, tests 1
			// and 2 go to row 0, columns 0 and 1; then 2 % 2 == 0 grows RowCount, so test 3 lands
			// at row 1, column 0.
			testTable.Controls.Add(scb, testTable.Controls.Count % testTable.ColumnCount, testTable.RowCount);
			if ((testTable.Controls.Count % testTable.ColumnCount) == 0) {
				testTable.RowCount += 1;
				testTable.RowStyles.Add(new RowStyle());
			}

		}

		private void cb_CheckedChanged(object sender, EventArgs e) {
			// Enabled only if at least one test box is checked; with no tests at all it stays
			// disabled.
			this.runButton.Enabled = false;
			foreach (CheckBox cb in testCheckboxen) {
				if (cb.Checked) {
					this.runButton.Enabled = true;
				}
			}
		}

		private void runButton_Click(object sender, EventArgs e) {
			Script s = new Script();
			s.setDescription(MeldanixLocalization.GetString("generic_RUNNING_TITLE"));
			foreach (CheckBox cb in testCheckboxen) {
				// The Tag check skips any box whose Tag holds no TestRunSpec.
				if (cb.Checked && cb.Tag is TestRunSpec) {
					s.append(cb.Tag as TestRunSpec);
				}
			}

			MainController.Instance.ActionManager.Execute(new ShowScriptRunningPage(new UIScriptContainer(s)));
		}
	}
}
