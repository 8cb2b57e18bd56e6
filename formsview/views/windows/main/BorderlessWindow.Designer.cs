namespace formsview.views.windows.main {
    partial class BorderlessWindow {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BorderlessWindow));
            this.bodyLayoutPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.headerTablePanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.minimizeButton = new meldanix.views.custom.controls.DynamicPictureBox();
            this.restoreButton = new meldanix.views.custom.controls.DynamicPictureBox();
            this.closeButton = new meldanix.views.custom.controls.DynamicPictureBox();
            this.mainPanel = new meldanix.views.custom.controls.DoubleBufferedPanel(this.components);
            this.bodyLayoutPanel.SuspendLayout();
            this.headerTablePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bodyLayoutPanel
            // 
            this.bodyLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.bodyLayoutPanel.ColumnCount = 1;
            this.bodyLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.bodyLayoutPanel.Controls.Add(this.headerTablePanel, 0, 0);
            this.bodyLayoutPanel.Controls.Add(this.mainPanel, 0, 1);
            this.bodyLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bodyLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.bodyLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.bodyLayoutPanel.Name = "bodyLayoutPanel";
            this.bodyLayoutPanel.RowCount = 2;
            this.bodyLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.bodyLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.bodyLayoutPanel.Size = new System.Drawing.Size(896, 701);
            this.bodyLayoutPanel.TabIndex = 0;
            // 
            // headerTablePanel
            // 
            this.headerTablePanel.ColumnCount = 4;
            this.headerTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.headerTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.headerTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.headerTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.headerTablePanel.Controls.Add(this.minimizeButton, 1, 0);
            this.headerTablePanel.Controls.Add(this.restoreButton, 2, 0);
            this.headerTablePanel.Controls.Add(this.closeButton, 3, 0);
            this.headerTablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerTablePanel.Location = new System.Drawing.Point(0, 0);
            this.headerTablePanel.Margin = new System.Windows.Forms.Padding(0);
            this.headerTablePanel.Name = "headerTablePanel";
            this.headerTablePanel.RowCount = 1;
            this.headerTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.headerTablePanel.Size = new System.Drawing.Size(896, 25);
            this.headerTablePanel.TabIndex = 0;
            this.headerTablePanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.headerTablePanel_MouseUp);
            this.headerTablePanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.headerTablePanel_MouseDown);
            this.headerTablePanel.DoubleClick += new System.EventHandler(this.restoreButton_Click);
            this.headerTablePanel.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.headerTablePanel_CellPaint);
            this.headerTablePanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.headerTablePanel_MouseMove);
            // 
            // minimizeButton
            // 
            this.minimizeButton.AnimationInterval = 25;
            this.minimizeButton.BackColor = System.Drawing.Color.Transparent;
            this.minimizeButton.CurrentStep = 0;
            this.minimizeButton.Image = null;
            this.minimizeButton.Location = new System.Drawing.Point(833, 3);
            this.minimizeButton.Name = "minimizeButton";
            this.minimizeButton.PercentageFinal = 100D;
            this.minimizeButton.PercentageInitial = 80D;
            this.minimizeButton.PictureAlignment = meldanix.views.custom.controls.PictureAlignments.TopLeft;
            this.minimizeButton.Size = new System.Drawing.Size(16, 16);
            this.minimizeButton.TabIndex = 0;
            this.minimizeButton.Text = "dynamicPictureBox1";
            this.minimizeButton.TimeToFinishAnimation = 0.2D;
            this.minimizeButton.ToolTipText = "";
            this.minimizeButton.Click += new System.EventHandler(this.minimizeButton_Click);
            this.minimizeButton.MouseEnter += new System.EventHandler(this.PictureBox_MouseEnter);
            this.minimizeButton.MouseLeave += new System.EventHandler(this.PictureBox_MouseLeave);
            // 
            // restoreButton
            // 
            this.restoreButton.AnimationInterval = 25;
            this.restoreButton.BackColor = System.Drawing.Color.Transparent;
            this.restoreButton.CurrentStep = 0;
            this.restoreButton.Image = null;
            this.restoreButton.Location = new System.Drawing.Point(855, 3);
            this.restoreButton.Name = "restoreButton";
            this.restoreButton.PercentageFinal = 100D;
            this.restoreButton.PercentageInitial = 80D;
            this.restoreButton.PictureAlignment = meldanix.views.custom.controls.PictureAlignments.TopLeft;
            this.restoreButton.Size = new System.Drawing.Size(16, 16);
            this.restoreButton.TabIndex = 1;
            this.restoreButton.Text = "dynamicPictureBox2";
            this.restoreButton.TimeToFinishAnimation = 0.2D;
            this.restoreButton.ToolTipText = "";
            this.restoreButton.Click += new System.EventHandler(this.restoreButton_Click);
            this.restoreButton.MouseEnter += new System.EventHandler(this.PictureBox_MouseEnter);
            this.restoreButton.MouseLeave += new System.EventHandler(this.PictureBox_MouseLeave);
            // 
            // closeButton
            // 
            this.closeButton.AnimationInterval = 25;
            this.closeButton.BackColor = System.Drawing.Color.Transparent;
            this.closeButton.CurrentStep = 0;
            this.closeButton.Image = null;
            this.closeButton.Location = new System.Drawing.Point(877, 3);
            this.closeButton.Name = "closeButton";
            this.closeButton.PercentageFinal = 100D;
            this.closeButton.PercentageInitial = 80D;
            this.closeButton.PictureAlignment = meldanix.views.custom.controls.PictureAlignments.TopLeft;
            this.closeButton.Size = new System.Drawing.Size(16, 16);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "dynamicPictureBox3";
            this.closeButton.TimeToFinishAnimation = 0.2D;
            this.closeButton.ToolTipText = "";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            this.closeButton.MouseEnter += new System.EventHandler(this.PictureBox_MouseEnter);
            this.closeButton.MouseLeave += new System.EventHandler(this.PictureBox_MouseLeave);
            // 
            // mainPanel
            // 
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(3, 28);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(890, 670);
            this.mainPanel.TabIndex = 1;
            this.mainPanel.ThisThumbScroll = true;
            // 
            // BorderlessWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(896, 701);
            this.Controls.Add(this.bodyLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "BorderlessWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BorderlessWindow";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BorderlessWindow_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BorderlessWindow_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BorderlessWindow_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BorderlessWindow_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BorderlessWindow_MouseUp);
            this.DoubleClick += new System.EventHandler(this.BorderlessWindow_DoubleClick);
            this.Move += new System.EventHandler(this.BorderlessWindow_Move);
            this.bodyLayoutPanel.ResumeLayout(false);
            this.headerTablePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel bodyLayoutPanel;
        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel headerTablePanel;
        private meldanix.views.custom.controls.DoubleBufferedPanel mainPanel;
        private meldanix.views.custom.controls.DynamicPictureBox minimizeButton;
        private meldanix.views.custom.controls.DynamicPictureBox restoreButton;
        private meldanix.views.custom.controls.DynamicPictureBox closeButton;

        System.Drawing.Point meldanix.views.windows.main.IMainWindow.Location {
            get { return this.Location; }
            set { this.Location = value; }
        }

        System.Drawing.Size meldanix.views.windows.main.IMainWindow.Size {
            get { return this.Size; }
            set { this.Size = value; }
        }

        int meldanix.views.windows.main.IMainWindow.Width {
            get { return this.Width; }
            set { this.Width = value; }
        }

        int meldanix.views.windows.main.IMainWindow.Height {
            get { return this.Height; }
            set { this.Height = value; }
        }

        System.Windows.Forms.FormWindowState meldanix.views.windows.main.IMainWindow.WindowState {
            get { return this.WindowState; }
            set { this.WindowState = value; }
        }

        System.Windows.Forms.Padding meldanix.views.windows.main.IMainWindow.Margin {
            get { return this.Margin; }
            set { this.Margin = value; }
        }

        System.Windows.Forms.FormStartPosition meldanix.views.windows.main.IMainWindow.StartPosition {
            get { return this.StartPosition; }
            set { this.StartPosition = value; }
        }

        event System.EventHandler meldanix.views.windows.main.IMainWindow.Load {
            add { this.Load += value; }
            remove { this.Load -= value; }
        }
        
    }
}
