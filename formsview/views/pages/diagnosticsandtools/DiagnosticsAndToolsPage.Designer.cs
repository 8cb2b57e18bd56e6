namespace formsview.views.pages.diagnosticsandtools
{
    internal partial class DiagnosticsAndToolsPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.itemsTablePanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.SuspendLayout();
            // 
            // itemsTablePanel
            // 
            this.itemsTablePanel.ColumnCount = 3;
            this.itemsTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.itemsTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.itemsTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.itemsTablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemsTablePanel.Location = new System.Drawing.Point(0, 0);
            this.itemsTablePanel.Name = "itemsTablePanel";
            this.itemsTablePanel.RowCount = 2;
            this.itemsTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.itemsTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.itemsTablePanel.Size = new System.Drawing.Size(782, 594);
            this.itemsTablePanel.TabIndex = 0;
            // 
            // DiagnosticsAndToolsPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.itemsTablePanel);
            this.Name = "DiagnosticsAndToolsPage";
            this.Size = new System.Drawing.Size(782, 594);
            this.ResumeLayout(false);

        }

        #endregion

        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel itemsTablePanel;
    }

}
