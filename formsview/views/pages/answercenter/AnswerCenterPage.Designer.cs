namespace formsview.views.pages.answercenter
{
    partial class AnswerCenterPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelAnswerCenter = new meldanix.views.custom.controls.DoubleBufferedPanel(this.components);
            this.mainTable = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.mcpGettingHelp = new meldanix.views.custom.controls.MultiColorCompositePanel();
            this.mcpComputingTasks = new meldanix.views.custom.controls.MultiColorCompositePanel();
            this.mcpTroubleShooting = new meldanix.views.custom.controls.MultiColorCompositePanel();
            this.panelAnswerCenter.SuspendLayout();
            this.mainTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelAnswerCenter
            // 
            this.panelAnswerCenter.Controls.Add(this.mainTable);
            this.panelAnswerCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAnswerCenter.Location = new System.Drawing.Point(0, 0);
            this.panelAnswerCenter.Name = "panelAnswerCenter";
            this.panelAnswerCenter.Size = new System.Drawing.Size(900, 450);
            this.panelAnswerCenter.TabIndex = 0;
            // 
            // mainTable
            // 
            this.mainTable.ColumnCount = 1;
            this.mainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTable.Controls.Add(this.mcpGettingHelp, 0, 0);
            this.mainTable.Controls.Add(this.mcpComputingTasks, 0, 1);
            this.mainTable.Controls.Add(this.mcpTroubleShooting, 0, 2);
            this.mainTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTable.Location = new System.Drawing.Point(0, 0);
            this.mainTable.Name = "mainTable";
            this.mainTable.RowCount = 3;
            this.mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTable.Size = new System.Drawing.Size(900, 450);
            this.mainTable.TabIndex = 0;
            // 
            // mcpGettingHelp
            // 
            this.mcpGettingHelp.CollapeBody = false;
            this.mcpGettingHelp.Location = new System.Drawing.Point(0, 0);
            this.mcpGettingHelp.Margin = new System.Windows.Forms.Padding(0);
            this.mcpGettingHelp.Name = "mcpGettingHelp";
            this.mcpGettingHelp.Size = new System.Drawing.Size(900, 140);
            this.mcpGettingHelp.TabIndex = 1;
            // 
            // mcpComputingTasks
            // 
            this.mcpComputingTasks.CollapeBody = false;
            this.mcpComputingTasks.Location = new System.Drawing.Point(0, 140);
            this.mcpComputingTasks.Margin = new System.Windows.Forms.Padding(0);
            this.mcpComputingTasks.Name = "mcpComputingTasks";
            this.mcpComputingTasks.Size = new System.Drawing.Size(900, 130);
            this.mcpComputingTasks.TabIndex = 2;
            // 
            // mcpTroubleShooting
            // 
            this.mcpTroubleShooting.CollapeBody = false;
            this.mcpTroubleShooting.Location = new System.Drawing.Point(0, 270);
            this.mcpTroubleShooting.Margin = new System.Windows.Forms.Padding(0);
            this.mcpTroubleShooting.Name = "mcpTroubleShooting";
            this.mcpTroubleShooting.Size = new System.Drawing.Size(900, 243);
            this.mcpTroubleShooting.TabIndex = 3;
            // 
            // AnswerCenterPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelAnswerCenter);
            this.Name = "AnswerCenterPage";
            this.Size = new System.Drawing.Size(900, 450);
            this.panelAnswerCenter.ResumeLayout(false);
            this.mainTable.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private meldanix.views.custom.controls.DoubleBufferedPanel panelAnswerCenter;
        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel mainTable;
        private meldanix.views.custom.controls.MultiColorCompositePanel mcpGettingHelp;
        private meldanix.views.custom.controls.MultiColorCompositePanel mcpComputingTasks;
        private meldanix.views.custom.controls.MultiColorCompositePanel mcpTroubleShooting;
    }
}
