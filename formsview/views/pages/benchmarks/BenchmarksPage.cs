/*
 * Shows stored benchmark results grouped by device and test, and runs a benchmark script on
 * demand. On construction and again after each run, SetPageContent reads every recorded property
 * change from the event data store into dataStoreData. It then rebuilds contentPanel from the test
 * run specs of the loaded script, showing for each configured key some scores, statistics and a
 * history graph. A scan clones the script, attaches new observers whose callbacks come from
 * another thread and are marshalled back through BeginInvoke, and runs it with SetPageContent as
 * the completion callback.
 */
using asapi;
using System;
using DateTime = System.DateTime;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using meldanix.controllers;
using meldanix.controllers.actions.testing;
using meldanix.controllers.actions.utility;
using meldanix.helpers.externalinterfaces;
using meldanix.models.engine;
using meldanix.models.properties;
using meldanix.models.scriptlet.external;
using meldanix.models.script;
using meldanix.views.pages.sysinfo;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;

namespace formsview.views.pages.benchmarks
{
	public class BenchmarksPage : UserControl
	{
		/// <summary>
		/// One recorded value of one property, flattened from the nested script, test-run and
		/// property-change logs so that it can be filtered by device, test and key.
		/// </summary>
		private class BenchmarkData
		{
			public string TestGuid { get; private set; }
			public string DeviceGuid { get; private set; }
			public DateTime Timestamp { get; private set; }
			public string PropertyKey { get; private set; }
			public string PropertyValue { get; private set; }
			public string LocalizedName { get; private set; }
			public string LocalizedDescription { get; private set; }
			
			/// <summary>
			/// Parses the first space-separated token of PropertyValue with the current culture.
			/// For example, "12.5 fps" gives 12.5. A value that does not parse gives
			/// float.MinValue, and that sentinel is still counted in ProcessScript's min, max and
			/// average.
			/// </summary>
			public float PropertyValueNumber
			{
				get 
				{
					float val = float.MinValue;
					string[] tokens = PropertyValue.Split(' ');
					
					if (tokens.Length == 0 || !float.TryParse(tokens[0], out val))
					{
						val = float.MinValue;
					}
					
					return val;
				}
			}
			
			/// <summary>
			/// Drops the first token and joins the rest with no separator, so "12.5 fps" gives
			/// "fps". A value with a single token gives an empty string.
			/// </summary>
			public string PropertyValueUnits
			{
				get 
				{
					List<string> retList = new List<string>(PropertyValue.Split(' '));
					
					if (retList.Count > 0)
					{
						retList.RemoveAt(0);
					}
					
					return string.Join("", retList.ToArray());
				}
			}
			
			public BenchmarkData(string testGuid, string deviceGuid, DateTime timestamp, string propertyKey, string propertyValue, string localizedName, string localizedDescription)
			{
				this.TestGuid = testGuid;
				this.DeviceGuid = deviceGuid;
				this.Timestamp = timestamp;
				this.PropertyKey = propertyKey;
				this.PropertyValue = propertyValue;
				this.LocalizedName = localizedName;
				this.LocalizedDescription = localizedDescription;
			}
			
			public override string ToString()
			{
				return string.Format(
					"TestGuid: {0}, DeviceGuid: {1}, Timestamp: {2}, PropertyKey: {3}, PropertyValue: {4}, LocalizedName: {5}, LocalizedDescription: {6}",
					this.TestGuid, this.DeviceGuid, this.Timestamp, this.PropertyKey, this.PropertyValue, this.LocalizedName, this.LocalizedDescription);
			}
			
			/// <summary>
			/// Long date and time on one line, the raw value on the next, then a blank line.
			/// ProcessScript appends more lines after this for the graph point text.
			/// </summary>
			public string ToPrettyString()
			{
				return string.Format("{0}, {1}\r\n{2}\r\n\r\n", this.Timestamp.ToLongDateString(), this.Timestamp.ToLongTimeString(), this.PropertyValue);
			}
		}
		
		/// <summary>
		/// Replaced with a new Script built from the old one on each scan. Cancel aborts whichever
		/// instance is current.
		/// </summary>
		private Script benchmarkScript;

		private ScriptObserverWrapper scriptObserver;
		private TestRunObserverWrapper testRunObserver;
		/// <summary>
		/// Rebuilt from scratch by ExtractDataStore on every SetPageContent call.
		/// </summary>
		private List<BenchmarkData> dataStoreData = new List<BenchmarkData>();
		/// <summary>
		/// Maps a property key to whether a higher value is better for the graph. Its keys also
		/// decide which records are shown as benchmarks, while the other records only appear as
		/// extra lines in graph point text.
		/// </summary>
		private Dictionary<string, bool> keysUpIsGood = new Dictionary<string, bool>();

		public BenchmarksPage()
		{
			InitializeComponent();
			
			// Expects "key,true;key,false" style entries. Entries that do not split into exactly
			// two parts are skipped. Any second part other than "true" means false. Each key must
			// be unique, since Dictionary.Add throws on a repeated key.
			if (AppSetting.BENCHMARK_KEYS.StringValue != null)
			{
				foreach(string keyAndUpGood in AppSetting.BENCHMARK_KEYS.StringValue.Split(';'))
				{
					if (keyAndUpGood.Split(',').Length == 2)
					{
						keysUpIsGood.Add(keyAndUpGood.Split(',')[0], keyAndUpGood.Split(',')[1] == "true");
					}
				}
			}

			benchmarkScript = new Script();
			benchmarkScript.loadFromFile("scripts\\benchmarks.xml");

			benchmarkTitleLabel.Text = MeldanixLocalization.GetString("benchmark.results");
			benchmarkTitleLabel.SmartFont = new SmartFont(SmartFontSize.Default, SmartFontStyle.Bold);

			scanNowButton.Text = MeldanixLocalization.GetString("benchmark.scan.now");
			cancelButton.Text = MeldanixLocalization.GetString("cancel");
			cancelButton.Visible = false;
			
			this.progressMeter.Value = 0;
			this.progressMeter.ShowPercent = false;

			// Fills the page from data already stored, before any scan has run.
			SetPageContent();
		}

		void scriptObserver_OnScriptStateChange(object source, ScriptStateChangeEventInterface args)
		{
			// At script end the meter is forced to 100, which also stops it, and the controls that
			// the scan disabled are re-enabled.
			if (args.Type == ScriptEventType.SCRIPT_END)
			{
				ThreadSafeUpdateProgress(null, 100);
				ThreadSafeEnableControls();
			}
			else
			{
				ThreadSafeUpdateProgress(null, benchmarkScript.percentComplete());
			}
		}
		
		void ThreadSafeEnableControls()
		{
			// Observer callbacks arrive off the UI thread, so the call is re-posted to the UI
			// thread and the background call returns at once.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new meldanix.controllers.Action(this.ThreadSafeEnableControls));
				return;
			}
			
			MainController.Instance.ActionManager.Execute(new EnableControlsAction());
		}

		void testRunObserver_OnTestStateChanged(object source, TestStateArgsInterface args)
		{
			ThreadSafeUpdateProgress(String.Format("{0}: {1}", args.TestRunInfo.test().localizedName(), args.TestRunInfo.progressInformation()), benchmarkScript.percentComplete());
		}
		
		/// <summary>
		/// A null information leaves the label text unchanged, so script-level events only move the
		/// meter.
		/// </summary>
		void ThreadSafeUpdateProgress(string information, uint percent)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new meldanix.controllers.Action<string, uint>(this.ThreadSafeUpdateProgress), new object[] {information, percent});
				return;
			}

			if (information != null)
			{
				this.lastScanLabel.Text = information;
			}
			this.progressMeter.ShowPercent = true;
			this.progressMeter.Value = (float)percent;
			
			if (percent == 100)
			{
				this.progressMeter.StopWork();
			}
		}

		void SetPageContent()
		{
			// Also used as the script's finished callback, so it may be called from a worker
			// thread and re-posts itself in that case.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new ExecuteOperationDelegate(this.SetPageContent));
				return;
			}
			
			// Restores the button state that scanNowButton_Click and cancelButton_Click changed.
			cancelButton.Visible = false;
			cancelButton.Enabled = true;
			scanNowButton.Enabled = true;
			
			ExtractDataStore();
			ProcessScript();
			
			// The label shows the newest timestamp across all records. With no records it stays
			// DateTime.MinValue, and that date is what gets displayed.
			DateTime lastScan = DateTime.MinValue;

			foreach (BenchmarkData bd in dataStoreData)
			{
				if (lastScan < bd.Timestamp)
				{
					lastScan = bd.Timestamp;
				}
			}
			
			this.lastScanLabel.Text = String.Format("{0}: {1}, {2}", MeldanixLocalization.GetString("benchmark.last.scan"), lastScan.ToLongDateString(), lastScan.ToLongTimeString());
		}
		
		/// <summary>
		/// Walks four nested log levels (script, test run, property, change) and emits one
		/// BenchmarkData per change.
		/// </summary>
		void ExtractDataStore()
		{
			this.dataStoreData.Clear();
			EventDataStore dataStore = new EventDataStore();

			ScriptLogList sbl = dataStore.scriptResults();

			for (uint i = 0; i < sbl.size(); ++i)
			{
				ScriptLog sb = sbl.get(i);

				for (uint j = 0; j < sb.testRunLogCount(); j++)
				{
					TestRunLog trl = sb.testRunLogAtIndex(j);

					for (uint k = 0; k < trl.propertiesChangedCount(); ++k)
					{
						PropertyChangeLog pcl = trl.getPropertyChangeLog(k);
						
						for(uint v = 0; v < pcl.getChangeCount(); ++v)
						{
							PropertyChange pc = pcl.getChangeId(v);
							// The stored value is Unix seconds, added to the 1970 epoch. For
							// example, 86400 gives 2 Jan 1970 00:00, which is then shifted to the
							// local time zone.
							DateTime dt = new System.DateTime(1970,1,1).AddSeconds(pc.getTimeStamp().getUnixTimeStamp());
							dt = TimeZone.CurrentTimeZone.ToLocalTime(dt);
							
							BenchmarkData bd = new BenchmarkData(
								trl.testGuid(),
								trl.deviceGuid(),
								dt,
								pcl.propertyKey(),
								pc.getValueStr(),
								pcl.name(),
								pcl.description());
								
							this.dataStoreData.Add(bd);
						}
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds the whole results grid. Controls are added as Add(control, column, RowCount++),
		/// which places a control on the current last row and then moves to a new one.
		/// </summary>
		void ProcessScript()
		{
			string currentDeviceGuid = "";

			contentPanel.Controls.Clear();
			contentPanel.RowCount = 0;
			contentPanel.RowStyles.Clear();
			// Layout is held until every row is added and resumed at the end of the method.
			contentPanel.SuspendLayout();

			for (uint i = 0; i < benchmarkScript.testRunSpecCount(); i++)
			{
				TestRunSpec trs = benchmarkScript.testRunSpecAtIndex(i);

				string specTestGuid = trs.test().guid();
				string specDeviceGuid = trs.device().guid();

				// A device header is added only when the device differs from the previous spec's.
				// Specs for one device must therefore be adjacent in the script to share one
				// header, and the header's test line names only the first spec of that device.
				if (currentDeviceGuid != specDeviceGuid)
				{
					currentDeviceGuid = specDeviceGuid;

					DoubleBufferedTableLayoutPanel deviceLayoutPanel = new DoubleBufferedTableLayoutPanel();
					deviceLayoutPanel.Anchor = AnchorStyles.Left;
					deviceLayoutPanel.AutoSize = true;
					deviceLayoutPanel.ColumnCount = 2;
					deviceLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
					deviceLayoutPanel.ColumnStyles.Add(new ColumnStyle());
					deviceLayoutPanel.RowCount = 2;
					deviceLayoutPanel.Controls.Add(new SmartLabel
						{
							Anchor = AnchorStyles.Left,
							AutoSize = true,
							SmartFont = new SmartFont(SmartFontStyle.Bold),
							Text = trs.device().name()
						}, 0, 0);
					SmartButton deviceInformationButton = new SmartButton
						{
							Anchor = AnchorStyles.Left,
							AutoSize = true,
							AutoSizeMode = AutoSizeMode.GrowAndShrink,
							Margin = new Padding(10, 3, 3, 3),
							Text = MeldanixLocalization.GetString("deviceInformation")
						};
					// trs is declared inside the loop, so each button's handler opens the dialog
					// for its own device.
					deviceInformationButton.Click += delegate
						{
							new DeviceInfoDialog(trs.device()).ShowDialog();
						};
					deviceLayoutPanel.Controls.Add(deviceInformationButton, 1, 0);
					deviceLayoutPanel.Controls.Add(new SmartLabel
						{
							Anchor = AnchorStyles.Left,
							AutoSize = true,
							Text = "└ " + trs.test().localizedName()
						}, 0, 1);
					deviceLayoutPanel.SetColumnSpan(deviceLayoutPanel.GetControlFromPosition(0, 1), 2);
					// Caps the header panel at the size its contents need when it is built.
					deviceLayoutPanel.MaximumSize = deviceLayoutPanel.PreferredSize;
					
					Image performanceImage = ImageManagerBase<Image, ImageManagerFactory>.GetImage64("benchmark");
					Image deviceImage = ImageManagerBase<Image, ImageManagerFactory>.GetImage64(trs.device().deviceType().iconName());
					
					PictureBox iconPictureBox = new PictureBox();
					iconPictureBox.Size = new System.Drawing.Size(80, 80);
					// Draws the benchmark image at the top left and the device icon offset by 16
					// pixels, overlapping it. 16 + 64 fills the 80-pixel box.
					iconPictureBox.Paint += delegate(object sender, PaintEventArgs e)
					{
						e.Graphics.DrawImage(performanceImage, 0, 0, 64, 64);
						e.Graphics.DrawImage(deviceImage, 16, 16, 64, 64);
					};
					
					// The icon is added without incrementing RowCount, so the header panel lands
					// on the same row in column 1.
					this.contentPanel.Controls.Add(iconPictureBox, 0, this.contentPanel.RowCount);
					this.contentPanel.Controls.Add(deviceLayoutPanel, 1, this.contentPanel.RowCount++);
				}

				// Records for this exact device and test whose key is configured, grouped by key
				// in dataStoreData order. A group exists only once a record is added to it, so
				// every list has at least one entry.
				Dictionary<string, List<BenchmarkData>> filteredData = new Dictionary<string, List<BenchmarkData>>();

				foreach (BenchmarkData bd in dataStoreData)
				{
					if (specDeviceGuid == bd.DeviceGuid && specTestGuid == bd.TestGuid && this.keysUpIsGood.ContainsKey(bd.PropertyKey))
					{
						if (!filteredData.ContainsKey(bd.PropertyKey))
						{
							filteredData[bd.PropertyKey] = new List<BenchmarkData>();
						}

						filteredData[bd.PropertyKey].Add(bd);
					}
				}
				
				foreach (KeyValuePair<string, List<BenchmarkData>> pair in filteredData)
				{
					this.contentPanel.Controls.Add(new SmartLabel()
					{
						Anchor = AnchorStyles.Left,
						AutoSize = true,
						SmartFont = new SmartFont(SmartFontStyle.Bold),
						Text = pair.Value[0].LocalizedName
					}, 1, this.contentPanel.RowCount++);
					
					// Statistics over PropertyValueNumber for the group. For example, values 10,
					// 20 and 30 give 10 / 30 / 20.
					float minVal = float.MaxValue;
					float maxVal = float.MinValue;
					float sumVal = 0;
					
					foreach (BenchmarkData d in pair.Value)
					{
						minVal = Math.Min(minVal, d.PropertyValueNumber);
						maxVal = Math.Max(maxVal, d.PropertyValueNumber);
						sumVal += d.PropertyValueNumber;
					}
					
					sumVal /= pair.Value.Count;
					
					if (pair.Value.Count > 0)
					{
						// The first and second entries in data-store order are shown as the
						// current and previous scores. Min/max/average appear only when there are
						// at least three entries.
						this.contentPanel.Controls.Add(new SmartLabel()
						{
							AutoSize = true,
							Margin = new Padding(3),
							SmartFont = new SmartFont(SmartFontSize.VerySmall),
							Text = String.Format("└ {0}: {1}", MeldanixLocalization.GetString("current.score"), pair.Value[0].PropertyValue)
						}, 1, this.contentPanel.RowCount++);
					}
					
					if (pair.Value.Count > 1)
					{
						this.contentPanel.Controls.Add(new SmartLabel()
						{
							AutoSize = true,
							Margin = new Padding(3),
							SmartFont = new SmartFont(SmartFontSize.VerySmall),
							Text = String.Format("└ {0}: {1}", MeldanixLocalization.GetString("previous.score"), pair.Value[1].PropertyValue)
						}, 1, this.contentPanel.RowCount++);
					}
					
					if (pair.Value.Count > 2)
					{
						this.contentPanel.Controls.Add(new SmartLabel()
						{
							AutoSize = true,
							Margin = new Padding(3),
							SmartFont = new SmartFont(SmartFontSize.VerySmall),
							Text = String.Format("└ {0}: {1} / {2} / {3} {4}",
								MeldanixLocalization.GetString("min.max.average"),
								minVal,
								maxVal,
								sumVal,
								pair.Value[0].PropertyValueUnits)
						}, 1, this.contentPanel.RowCount++);
					}
					
					BenchmarkGraph benchmarkGraph = new BenchmarkGraph()
					{
						Anchor = AnchorStyles.Left | AnchorStyles.Right,
						ForeColor = Color.Black,
						Height = 150,
						Margin = new Padding(0, 0, 0, 10),
						Text = MeldanixLocalization.GetString("benchmark.history"),
						UpIsGood = this.keysUpIsGood[pair.Key]
					};
					
					// Each graph point's text is the entry's date and value plus every
					// non-benchmark record, from any device or test, that has exactly the same
					// timestamp.
					foreach (BenchmarkData benchmarkData in pair.Value)
					{
						string dateTime = benchmarkData.ToPrettyString();
						
						foreach (BenchmarkData otherData in dataStoreData)
						{
							if (otherData.Timestamp == benchmarkData.Timestamp && !this.keysUpIsGood.ContainsKey(otherData.PropertyKey))
							{
								dateTime += otherData.LocalizedName + ": " + otherData.PropertyValue + "\r\n";
							}
						}
						
						benchmarkGraph.AddValueForDate(benchmarkData.Timestamp, benchmarkData.PropertyValueNumber, dateTime);
					}
					
					this.contentPanel.Controls.Add(benchmarkGraph, 0, this.contentPanel.RowCount++);
					// Fetches the graph just added on the last row so that it can span both
					// columns.
					this.contentPanel.SetColumnSpan(contentPanel.GetControlFromPosition(0, contentPanel.RowCount - 1), 2);
				}
				
				// A separator closes each spec's block, spanning both columns.
				this.contentPanel.Controls.Add(new SeparatorLine()
					{
						Anchor = AnchorStyles.Left | AnchorStyles.Right,
						AutoSize = true,
						BackColor = Color.Transparent,
						ForeColor = Color.Transparent,
						Margin = new Padding(0, 10, 0, 30),
						MinimumSize = new Size(0, 2),
						Name = "separator",
						UseThinStyle = true
					}, 0, this.contentPanel.RowCount++);
				this.contentPanel.SetColumnSpan(this.contentPanel.GetControlFromPosition(0, this.contentPanel.RowCount - 1), 2);
			}
			
			this.contentPanel.ResumeLayout();
		}

		/// <summary>
		/// Disables Scan and shows Cancel until SetPageContent runs at the end of the script.
		/// </summary>
		void scanNowButton_Click(object sender, EventArgs e)
		{
			cancelButton.Visible = true;
			scanNowButton.Enabled = false;

			this.progressMeter.DoWork();

			// A fresh script and fresh observers are created for each run, and the handlers are
			// attached before the observers are registered.
			this.benchmarkScript = new Script(this.benchmarkScript);
			this.scriptObserver = new ScriptObserverWrapper();
			this.testRunObserver = new TestRunObserverWrapper();
			
			this.scriptObserver.OnScriptStateChange += new ScriptObserverEventHandlerDelegate(scriptObserver_OnScriptStateChange);
			this.testRunObserver.OnTestStateChanged += new TestRunObserverEventHandlerDelegate(testRunObserver_OnTestStateChanged);

			this.benchmarkScript.registerScriptObserver(this.scriptObserver);
			this.benchmarkScript.registerTestRunObserver(this.testRunObserver);

			RunScriptAction rsa = new RunScriptAction(new UIScriptContainer(this.benchmarkScript));
			// When the run finishes, the page is rebuilt from the data store, which now includes
			// the new results.
			rsa.OnScriptFinishedRunning = this.SetPageContent;

			// Controls are disabled before the run starts. The SCRIPT_END handler enables them
			// again.
			MainController.Instance.ActionManager.Execute(new DisableControlsAction());
			MainController.Instance.ActionManager.Execute(rsa);
		}

		void cancelButton_Click(object sender, EventArgs e)
		{
			// Disabled so the abort is sent once. SetPageContent re-enables it.
			cancelButton.Enabled = false;
			MainController.Instance.ActionManager.Execute(new AbortScriptAction(this.benchmarkScript));
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer container holding the double-buffered panels, disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DoubleBufferedTableLayoutPanel layoutPanel;
		private Gauge progressMeter;
		private SmartLabel benchmarkTitleLabel;
		private SeparatorLine separator1;
		private SmartLabel lastScanLabel;
		private SmartButton scanNowButton;
		private SmartButton cancelButton;
		private DoubleBufferedPanel scrollingPanel;
		private SeparatorLine separator2;
		/// <summary>
		/// Hosted in the auto-scrolling panel, docked to the top and auto-sized, so it grows with
		/// its rows and the outer panel scrolls.
		/// </summary>
		private TableLayoutPanel contentPanel;

		/// <summary>
		/// Builds a three-column grid. The 128-pixel meter spans the first four rows on the left,
		/// beside the title, a separator, the last-scan label and the two buttons. The second
		/// separator and the scrolling panel span all columns, and the last row takes the remaining
		/// height.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.layoutPanel = new DoubleBufferedTableLayoutPanel(this.components);
			this.progressMeter = new Gauge();
			this.benchmarkTitleLabel = new SmartLabel();
			this.separator1 = new SeparatorLine();
			this.lastScanLabel = new SmartLabel();
			this.scanNowButton = new SmartButton();
			this.cancelButton = new SmartButton();
			this.separator2 = new SeparatorLine();
			this.scrollingPanel = new DoubleBufferedPanel(this.components);
			this.contentPanel = new TableLayoutPanel();
			this.layoutPanel.SuspendLayout();
			this.scrollingPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// layoutPanel
			// 
			this.layoutPanel.ColumnCount = 3;
			this.layoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.layoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.layoutPanel.Controls.Add(this.progressMeter, 0, 0);
			this.layoutPanel.Controls.Add(this.benchmarkTitleLabel, 1, 0);
			this.layoutPanel.Controls.Add(this.separator1, 1, 1);
			this.layoutPanel.Controls.Add(this.lastScanLabel, 1, 2);
			this.layoutPanel.Controls.Add(this.scanNowButton, 1, 3);
			this.layoutPanel.Controls.Add(this.cancelButton, 2, 3);
			this.layoutPanel.Controls.Add(this.separator2, 0, 4);
			this.layoutPanel.Controls.Add(this.scrollingPanel, 0, 5);
			this.layoutPanel.Dock = DockStyle.Fill;
			this.layoutPanel.Location = new Point(0, 0);
			this.layoutPanel.Name = "layoutPanel";
			this.layoutPanel.Padding = new Padding(10, 10, 0, 0);
			this.layoutPanel.RowCount = 6;
			this.layoutPanel.RowStyles.Add(new RowStyle());
			this.layoutPanel.RowStyles.Add(new RowStyle());
			this.layoutPanel.RowStyles.Add(new RowStyle());
			this.layoutPanel.RowStyles.Add(new RowStyle());
			this.layoutPanel.RowStyles.Add(new RowStyle());
			this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.layoutPanel.Size = new Size(764, 502);
			this.layoutPanel.TabIndex = 0;
			// 
			// progressMeter
			// 
			this.progressMeter.Location = new Point(13, 13);
			this.progressMeter.Margin = new Padding(3, 3, 10, 3);
			this.progressMeter.Name = "progressMeter";
			this.layoutPanel.SetRowSpan(this.progressMeter, 4);
			this.progressMeter.Size = new Size(128, 128);
			this.progressMeter.TabIndex = 0;
			this.progressMeter.TabStop = false;
			// 
			// benchmarkTitleLabel
			// 
			this.benchmarkTitleLabel.ApplyDialogStyle = true;
			this.benchmarkTitleLabel.AutoSize = true;
			this.layoutPanel.SetColumnSpan(this.benchmarkTitleLabel, 2);
			this.benchmarkTitleLabel.HighContrastAccessible = false;
			this.benchmarkTitleLabel.Location = new Point(151, 10);
			this.benchmarkTitleLabel.Margin = new Padding(0);
			this.benchmarkTitleLabel.Name = "benchmarkTitleLabel";
			this.benchmarkTitleLabel.Size = new Size(140, 17);
			this.benchmarkTitleLabel.SmartColor = Color.Empty;
			this.benchmarkTitleLabel.TabIndex = 1;
			this.benchmarkTitleLabel.Text = "benchmarkTitleLabel";
			this.benchmarkTitleLabel.UseMnemonic = false;
			// 
			// separator1
			// 
			this.separator1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.separator1.AutoSize = true;
			this.separator1.BackColor = Color.Transparent;
			this.layoutPanel.SetColumnSpan(this.separator1, 2);
			this.separator1.ForeColor = Color.Transparent;
			this.separator1.Location = new Point(161, 32);
			this.separator1.Margin = new Padding(10, 5, 0, 8);
			this.separator1.MinimumSize = new Size(0, 3);
			this.separator1.Name = "separator1";
			this.separator1.Size = new Size(603, 3);
			this.separator1.TabIndex = 2;
			this.separator1.UseThinStyle = false;
			// 
			// lastScanLabel
			// 
			this.lastScanLabel.ApplyDialogStyle = true;
			this.lastScanLabel.AutoSize = true;
			this.layoutPanel.SetColumnSpan(this.lastScanLabel, 2);
			this.lastScanLabel.HighContrastAccessible = false;
			this.lastScanLabel.Location = new Point(156, 43);
			this.lastScanLabel.Margin = new Padding(5, 0, 0, 0);
			this.lastScanLabel.Name = "lastScanLabel";
			this.lastScanLabel.Size = new Size(97, 17);
			this.lastScanLabel.SmartColor = Color.Empty;
			this.lastScanLabel.TabIndex = 3;
			this.lastScanLabel.Text = "lastScanLabel";
			this.lastScanLabel.UseMnemonic = false;
			// 
			// scanNowButton
			// 
			this.scanNowButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.scanNowButton.ApplyDialogStyle = true;
			this.scanNowButton.AutoSize = true;
			this.scanNowButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.scanNowButton.Location = new Point(161, 114);
			this.scanNowButton.Margin = new Padding(10, 3, 3, 3);
			this.scanNowButton.Name = "scanNowButton";
			this.scanNowButton.Padding = new Padding(3, 0, 3, 0);
			this.scanNowButton.Size = new Size(122, 27);
			this.scanNowButton.TabIndex = 4;
			this.scanNowButton.Text = "scanNowButton";
			this.scanNowButton.ToolTipText = "";
			this.scanNowButton.UseVisualStyleBackColor = true;
			this.scanNowButton.Click += new EventHandler(this.scanNowButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.cancelButton.ApplyDialogStyle = true;
			this.cancelButton.AutoSize = true;
			this.cancelButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.cancelButton.Location = new Point(296, 114);
			this.cancelButton.Margin = new Padding(10, 3, 3, 3);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Padding = new Padding(3, 0, 3, 0);
			this.cancelButton.Size = new Size(106, 27);
			this.cancelButton.TabIndex = 5;
			this.cancelButton.Text = "cancelButton";
			this.cancelButton.ToolTipText = "";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
			// 
			// separator2
			// 
			this.separator2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.separator2.AutoSize = true;
			this.separator2.BackColor = Color.Transparent;
			this.layoutPanel.SetColumnSpan(this.separator2, 3);
			this.separator2.ForeColor = Color.Transparent;
			this.separator2.Location = new Point(10, 164);
			this.separator2.Margin = new Padding(0, 20, 10, 10);
			this.separator2.MinimumSize = new Size(0, 2);
			this.separator2.Name = "separator2";
			this.separator2.Size = new Size(754, 2);
			this.separator2.TabIndex = 2;
			this.separator2.UseThinStyle = true;
			// 
			// scrollingPanel
			// 
			this.scrollingPanel.AutoScroll = true;
			this.layoutPanel.SetColumnSpan(this.scrollingPanel, 3);
			this.scrollingPanel.Controls.Add(this.contentPanel);
			this.scrollingPanel.Dock = DockStyle.Fill;
			this.scrollingPanel.Location = new Point(13, 180);
			this.scrollingPanel.Name = "scrollingPanel";
			this.scrollingPanel.Padding = new Padding(0, 0, 10, 0);
			this.scrollingPanel.Size = new Size(748, 319);
			this.scrollingPanel.TabIndex = 6;
			this.scrollingPanel.ThisThumbScroll = true;
			// 
			// contentPanel
			// 
			this.contentPanel.AutoSize = true;
			this.contentPanel.ColumnCount = 2;
			this.contentPanel.ColumnStyles.Add(new ColumnStyle());
			this.contentPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.contentPanel.Dock = DockStyle.Top;
			this.contentPanel.Location = new Point(0, 0);
			this.contentPanel.Name = "contentPanel";
			this.contentPanel.RowCount = 1;
			this.contentPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.contentPanel.Size = new Size(738, 0);
			this.contentPanel.TabIndex = 0;
			// 
			// BenchmarksPage
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.layoutPanel);
			this.Name = "BenchmarksPage";
			this.Size = new Size(764, 502);
			this.layoutPanel.ResumeLayout(false);
			this.layoutPanel.PerformLayout();
			this.scrollingPanel.ResumeLayout(false);
			this.scrollingPanel.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
