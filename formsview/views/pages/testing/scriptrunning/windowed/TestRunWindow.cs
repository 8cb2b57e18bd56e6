/*
 * Shows one test run's progress for one device in a small top-most window. The constructor fills
 * the labels from the run spec and registers an observer. Each state event then updates the
 * progress bar, the percent label and the coloured message, passing through the ThreadSafe
 * methods, which move the call to the UI thread. The latest result colour is kept in a field, and
 * the panel's paint handler reads it to tint a gradient band in the top-right corner. The form's
 * own paint dims the stretched device icon behind everything.
 */
namespace formsview.views.pages.testing.scriptrunning.windowed
{
		using System;
		using System.Windows.Forms;
		using System.ComponentModel;
		using System.Drawing;
		using System.Drawing.Drawing2D;

		using meldanix.helpers.externalinterfaces;
		using meldanix.models.scriptlet.external;
		using meldanix.models.engine;
		using meldanix.models.properties;
		using meldanix.models.script;
		using meldanix.controllers;
		
		using meldanix.views;
		using meldanix.views.custom.controls;
		using meldanix.views.custom.utilities;

		using asapi;

		internal class TestRunWindow:Form
		{
				/// <summary>
				/// Supplies the device and test names and the icon, and receives the observer
				/// registration; it is read only in the constructor.
				/// </summary>
				private TestRunSpec testRunSpec;
				/// <summary>
				/// Kept in a field so that Dispose can detach the state handler from the same
				/// wrapper.
				/// </summary>
				private TestRunObserverWrapper testObserverWrapper;
				/// <summary>
				/// Centre colour of the corner gradient. OnTestStateChanged writes it and the
				/// panel's Paint handler reads it.
				/// </summary>
				private Color testResultColor;
				private static MeldanixLog LOG =MeldanixLog.GetLogger(typeof(TestRunWindow));

				public TestRunWindow(TestRunSpec testRunSpec)
				{
						InitializeComponent();
						// If these settings throw, the window keeps the designer colours and
						// testResultColor stays at its default.
						try
						{
								BackColor = AppSetting.COLOR_BACKCOLOR.ColorValue;
								ForeColor = AppSetting.COLOR_FORECOLOR_TEXT.ColorValue;
								
								testResultColor = Color.White;
						}
						catch(Exception exc)
						{
								// The failure is only logged at Info level, and construction
								// carries on.
								LOG.Info("Swallowed exception: " + exc);
						}

						// The larger bold device font is used only on working areas wider than
						// 1024 pixels.
						if (Screen.PrimaryScreen.WorkingArea.Size.Width > 1024)
						{
								deviceLabel.SmartFont = new SmartFont(SmartFontSize.LARGE, SmartFontStyle.BOLD);
						}


						this.testRunSpec = testRunSpec;

						doubleBufferedTableLayoutPanel1.BackColor =Color.Transparent;

						testObserverWrapper = new TestRunObserverWrapper();
						testObserverWrapper.OnTestStateChanged += new TestRunObserverEventHandlerDelegate(OnTestStateChanged);
						// Events can arrive from here on, so the handler must already be attached.
						testRunSpec.registerTestRunObserver(testObserverWrapper);

						// The device type's icon name selects a 64-pixel image, which is stretched
						// over the whole form and then dimmed by OnPaint.
						BackgroundImage = ImageManagerFactory.GetImage64(testRunSpec.device().deviceType().iconName());

						BackgroundImageLayout = ImageLayout.Stretch;

						deviceLabel.Text = testRunSpec.device().name();
						testLabel.Text = testRunSpec.test().localizedName();
						messageLabel.Text = MeldanixLocalization.GetString("TestRunningPage.initializingTest");
						// A boxed 0 inside the args array shows an empty bar and "0%" before any
						// event arrives.
						ThreadSafeUpdateProgressPercentage(new object[]{0});

						Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);

			// The direction changes only for RTL languages; otherwise the designer value is kept.
			this.RightToLeft = MeldanixLocalization.IsRTLLanguage ? RightToLeft.Yes : this.RightToLeft;
			this.RightToLeftLayout = MeldanixLocalization.IsRTLLanguage;
				}

				/// <summary>
				/// This may run on the test's thread, so it writes only the colour field directly
				/// and leaves all control updates to the ThreadSafe methods. Each event type is
				/// checked separately, and types not listed here only change the tint and repaint.
				/// </summary>
				void OnTestStateChanged(Object source, TestStateArgsInterface args)
				{
						TestRunInfo testRunInfo = args.TestRunInfo;

						// The tint is stored before repainting so the next paint of the corner
						// glow uses the new result.
						testResultColor = TestResultUtility.GetColorFromTestResult(testRunInfo.result());
            Invalidate();
            
            // A new run restarts the bar at zero.
            if (args.Type == TestRunEventType.STARTING)
            {
                ThreadSafeUpdateProgressPercentage(new object[] { 0 });
                ThreadSafeUpdateProgressMessage(new object[] { MeldanixLocalization.GetString("TestRunningPage.running"), TestResultUtility.GetColorFromTestResult(testRunInfo.result()),
                    TestResultUtility.GetImage16FromTestResult(testRunInfo.result()), true});
            }

            // Any of these three ends the run, so the message becomes the result's localized name.
            if (args.Type == TestRunEventType.COMPLETE || args.Type == TestRunEventType.STOPPED ||  args.Type == TestRunEventType.TIMEDOUT)
                ThreadSafeUpdateProgressMessage(new object[] { testRunInfo.result().localizedName(), TestResultUtility.GetColorFromTestResult(testRunInfo.result()),
                TestResultUtility.GetImage16FromTestResult(testRunInfo.result()) , false});

            // The raw percentComplete value is passed on unchanged, and the conversion to int
            // happens in the update method.
            if (args.Type == TestRunEventType.PROGRESS)
                ThreadSafeUpdateProgressPercentage(new object[] { testRunInfo.percentComplete() });

            if (args.Type == TestRunEventType.MESSAGE)
                ThreadSafeUpdateProgressMessage(new object[] { testRunInfo.progressInformation(), TestResultUtility.GetColorFromTestResult(testRunInfo.result()), TestResultUtility.GetImage16FromTestResult(testRunInfo.result()) , true});
				}

				/// <summary>
				/// The args array is wrapped in another object[] when invoking, so that Invoke
				/// passes it as the single parameter instead of spreading its items as separate
				/// arguments.
				/// </summary>
				public void ThreadSafeUpdateProgressPercentage(object[] args)
				{
						// Invoke blocks the calling thread until the UI thread has run the same
						// method with the same array.
						if (this.InvokeRequired)
						{
								// It's on a different thread, so use Invoke.
								this.Invoke(new AsyncInvokeDelegate(ThreadSafeUpdateProgressPercentage), new object[] {args });

								// Returning here keeps the body below from touching controls off
								// the UI thread.
								return;
						}

						// It's on the same thread, no need for Invoke
						MainController.Instance.AssertIsMainUIThread();

						// args[0] is a percentage, so 42 shows the bar at 42 and the label as
						// "42%".
						this.progressBar.Value = Convert.ToInt32(Convert.ToInt32(args[0]));
						// The bar takes the converted integer but the label shows args[0] as
						// given, so 42.6 sets the bar to 43 while the label reads "42.6%".
						this.progressLabel.Text = args[0] + "%";
				}

				/// <summary>
				/// Uses the same marshalling pattern as the percentage method; args holds the text,
				/// then a Color, then further items.
				/// </summary>
				public void ThreadSafeUpdateProgressMessage(object[] args)
				{
						if (this.InvokeRequired)
						{
								// It's on a different thread, so use Invoke.
								this.Invoke(new AsyncInvokeDelegate(ThreadSafeUpdateProgressMessage), new object[] {args });

								return;
						}

						// It's on the same thread, no need for Invoke
						MainController.Instance.AssertIsMainUIThread();
            // A non-string args[0] leaves the label empty. args[1] must be a boxed Color or the
            // cast throws. Only the first two items are read here.
            messageLabel.Text = args[0] as string;
            messageLabel.SmartColor = (Color)args[1];

            // The message turns bold only on working areas wider than 1152 pixels.
            if (Screen.PrimaryScreen.WorkingArea.Size.Width > 1152)
            {
                // Because this check runs on every message update, a new bold font is assigned
                // each time on wide screens.
                messageLabel.SmartFont = new SmartFont(SmartFontStyle.BOLD);
            }
				}

				/// <summary>
				/// The base paint runs first so the background image is drawn before the dimming
				/// layer and the border go over it.
				/// </summary>
				protected override void OnPaint(PaintEventArgs e)
				{
						base.OnPaint(e);

            // A translucent layer of BackColor (alpha 175) dims the stretched device icon behind
            // the text.
            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(175, BackColor)),this.ClientRectangle);

            // The size is reduced by one because DrawRectangle covers one pixel more than the
            // given width and height.
            e.Graphics.DrawRectangle(new Pen(Color.Black),0,0, this.Width - 1, this.Height- 1);
				}

				/// <summary>
				/// Only the last row holds the message label (row 4 of 5), so the dark grey line
				/// separates it from the progress row.
				/// </summary>
				private void doubleBufferedTableLayoutPanel1_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
				{
						// This draws a separator along the top edge of the last row only.
						if (e.Row == doubleBufferedTableLayoutPanel1.RowCount - 1)
						{
								e.Graphics.DrawLine(new Pen(Color.FromArgb(51, 51, 51)), e.CellBounds.Left, e.CellBounds.Top,
								e.CellBounds.Right, e.CellBounds.Top);
						}
				}

				/// <summary>
				/// Fills a closed four-sided band at the panel's top-right corner with a gradient
				/// centred on the result colour.
				/// </summary>
				private void doubleBufferedTableLayoutPanel1_Paint(object sender, PaintEventArgs e)
				{
            // The path is built anew on every paint from the current client rectangle, so it
            // follows any resize.
            GraphicsPath path = new GraphicsPath();

            // With the designer's 149x301 client area at the origin, the band's corners are
            // (114,0), (149,110), (149,80) and (144,0). Width/2 truncates to 74.
            int borderOffset = 30;
            // This value moves the band's start right of the horizontal centre and raises its
            // right-edge points above the vertical middle.
            int offset = 40;

            path.AddLine(doubleBufferedTableLayoutPanel1.ClientRectangle.X + doubleBufferedTableLayoutPanel1.ClientRectangle.Width/2 + offset,
                doubleBufferedTableLayoutPanel1.ClientRectangle.Y, 
                doubleBufferedTableLayoutPanel1.ClientRectangle.Width + doubleBufferedTableLayoutPanel1.ClientRectangle.X,
                doubleBufferedTableLayoutPanel1.ClientRectangle.Height/2 + doubleBufferedTableLayoutPanel1.ClientRectangle.Y - offset);

            path.AddLine(doubleBufferedTableLayoutPanel1.ClientRectangle.X + doubleBufferedTableLayoutPanel1.ClientRectangle.Width,
                doubleBufferedTableLayoutPanel1.ClientRectangle.Height / 2 + doubleBufferedTableLayoutPanel1.ClientRectangle.Y - offset,
                doubleBufferedTableLayoutPanel1.ClientRectangle.X + doubleBufferedTableLayoutPanel1.ClientRectangle.Width,
                doubleBufferedTableLayoutPanel1.ClientRectangle.Height/2 + doubleBufferedTableLayoutPanel1.ClientRectangle.Y - borderOffset- offset);

            path.AddLine(doubleBufferedTableLayoutPanel1.ClientRectangle.X + doubleBufferedTableLayoutPanel1.ClientRectangle.Width,
                doubleBufferedTableLayoutPanel1.ClientRectangle.Height / 2 + doubleBufferedTableLayoutPanel1.ClientRectangle.Y - borderOffset- offset,
                doubleBufferedTableLayoutPanel1.ClientRectangle.X + doubleBufferedTableLayoutPanel1.ClientRectangle.Width/2 + borderOffset+ offset,
                doubleBufferedTableLayoutPanel1.ClientRectangle.Y);

            // Closing the figure joins the last point back to the first along the top edge.
            path.CloseFigure();


            // The result colour sits at the path's centre and fades to near-black at its edges.
            PathGradientBrush brush = new PathGradientBrush(path);
            brush.CenterColor = this.testResultColor;
            // A single surround colour applies to every point on the path's boundary.
            brush.SurroundColors = new Color[]{Color.FromArgb(255, 15, 15, 15)};

            e.Graphics.FillPath(brush, path);
				}

				/// <summary>
				/// Removing a new delegate built from the same target and method detaches the
				/// handler attached in the constructor.
				/// </summary>
				protected override void Dispose( bool disposing )
				{
						if( disposing )
						{
								if (testObserverWrapper != null)
								{
										testObserverWrapper.OnTestStateChanged -= new TestRunObserverEventHandlerDelegate(OnTestStateChanged);
								}
								if (components != null) 
								{
										components.Dispose();
								}
						}
						// The base call runs both when disposing and when called with false.
						base.Dispose( disposing );
				}

				#region Windows Form Designer generated code
				/// <summary>
				/// The panel has five rows: row 0 is empty, and rows 1 to 4 hold the device, test,
				/// progress label with bar, and message. Rows 1 and 4 share the leftover height at
				/// 50% each, which keeps the middle rows centred. AutoScaleMode None leaves all
				/// sizes unscaled.
				/// </summary>
				private void InitializeComponent()
				{
						this.components = new System.ComponentModel.Container();
						this.doubleBufferedTableLayoutPanel1 = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
						this.messageLabel = new meldanix.views.custom.controls.SmartLabel();
						this.progressLabel = new meldanix.views.custom.controls.SmartLabel();
						this.progressBar = new meldanix.views.custom.controls.SmartProgressBar();
						this.testLabel = new meldanix.views.custom.controls.SmartLabel();
						this.deviceLabel = new meldanix.views.custom.controls.SmartLabel();
						this.doubleBufferedTableLayoutPanel1.SuspendLayout();
						this.SuspendLayout();
						//
						// doubleBufferedTableLayoutPanel1
						//
						this.doubleBufferedTableLayoutPanel1.AutoSize = true;
						this.doubleBufferedTableLayoutPanel1.ColumnCount = 2;
						this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
						this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
						this.doubleBufferedTableLayoutPanel1.Controls.Add(this.messageLabel, 0, 4);
						this.doubleBufferedTableLayoutPanel1.Controls.Add(this.progressLabel, 0, 3);
						this.doubleBufferedTableLayoutPanel1.Controls.Add(this.progressBar, 1, 3);
						this.doubleBufferedTableLayoutPanel1.Controls.Add(this.testLabel, 0, 2);
						this.doubleBufferedTableLayoutPanel1.Controls.Add(this.deviceLabel, 0, 1);
						this.doubleBufferedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
						this.doubleBufferedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
						this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
						this.doubleBufferedTableLayoutPanel1.RowCount = 5;
						this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
						this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
						this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
						this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
						this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
						this.doubleBufferedTableLayoutPanel1.Size = new System.Drawing.Size(149, 301);
						this.doubleBufferedTableLayoutPanel1.TabIndex = 0;
						this.doubleBufferedTableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.doubleBufferedTableLayoutPanel1_Paint);
						this.doubleBufferedTableLayoutPanel1.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.doubleBufferedTableLayoutPanel1_CellPaint);
						//
						// messageLabel
						//
						this.messageLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right);
						this.messageLabel.ApplyDialogStyle = true;
						this.messageLabel.AutoSizeVertical = true;
						this.doubleBufferedTableLayoutPanel1.SetColumnSpan(this.messageLabel, 2);
						this.messageLabel.Location = new System.Drawing.Point(3, 174);
						this.messageLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
						this.messageLabel.Name = "messageLabel";
						this.messageLabel.Size = new System.Drawing.Size(143, 13);
						this.messageLabel.TabIndex = 3;
						this.messageLabel.Text = "messageLabel";
						//
						// progressLabel
						// 
						this.progressLabel.ApplyDialogStyle = true;
						this.progressLabel.AutoSize = true;
						this.progressLabel.Location = new System.Drawing.Point(3, 153);
						this.progressLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
						this.progressLabel.Name = "progressLabel";
						this.progressLabel.Size = new System.Drawing.Size(73, 13);
						this.progressLabel.TabIndex = 1;
						this.progressLabel.Text = "progressLabel";
						this.progressLabel.TitleStyle = true;
						//
						// progressBar
						//
						this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right);
						this.progressBar.Location = new System.Drawing.Point(82, 153);
						this.progressBar.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
						this.progressBar.Name = "progressBar";
						this.progressBar.Size = new System.Drawing.Size(64, 13);
						this.progressBar.TabIndex = 2;
						//
						// testLabel
						//
						this.testLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right);
						this.testLabel.ApplyDialogStyle = true;
						this.testLabel.AutoSizeVertical = true;
						this.doubleBufferedTableLayoutPanel1.SetColumnSpan(this.testLabel, 2);
						this.testLabel.Location = new System.Drawing.Point(3, 132);
						this.testLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
						this.testLabel.Name = "testLabel";
						this.testLabel.Size = new System.Drawing.Size(143, 13);
						this.testLabel.TabIndex = 0;
						this.testLabel.Text = "testLabel";
						//
						// deviceLabel
						//
						this.deviceLabel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
						this.deviceLabel.ApplyDialogStyle = true;
						this.deviceLabel.AutoSizeVertical = true;
						this.doubleBufferedTableLayoutPanel1.SetColumnSpan(this.deviceLabel, 2);
						this.deviceLabel.Location = new System.Drawing.Point(3, 54);
						this.deviceLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
						this.deviceLabel.Name = "deviceLabel";
						this.deviceLabel.Size = new System.Drawing.Size(143, 13);
						this.deviceLabel.TabIndex = 0;
						this.deviceLabel.Text = "deviceLabel";
						//
						// TestRunWindow
						//
						this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
						this.BackColor = System.Drawing.Color.White;
						this.ClientSize = new System.Drawing.Size(149, 301);
						this.ControlBox = false;
						this.Controls.Add(this.doubleBufferedTableLayoutPanel1);
						this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
						this.Name = "TestRunWindow";
						this.ShowInTaskbar = false;
						this.Text = "TestRunWindow";
						this.TopMost = true;
						this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
						this.doubleBufferedTableLayoutPanel1.PerformLayout();
						this.ResumeLayout(false);
						this.PerformLayout();
				
				}
				#endregion
				/// <summary>
				/// This container is disposed in Dispose when disposing is true.
				/// </summary>
				private System.ComponentModel.IContainer components;
				/// <summary>
				/// The constructor makes its background transparent so the form's dimmed icon shows
				/// through the cells.
				/// </summary>
				private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
				private meldanix.views.custom.controls.SmartLabel deviceLabel;
				private meldanix.views.custom.controls.SmartLabel progressLabel;
				private meldanix.views.custom.controls.SmartProgressBar progressBar;
				private meldanix.views.custom.controls.SmartLabel messageLabel;
				private meldanix.views.custom.controls.SmartLabel testLabel;
		}
}
