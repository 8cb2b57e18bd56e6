namespace formsview.views.footers.systemtools
{
    partial class SystemToolsTelrivoFooter
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpTelrivoFootTable = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel( this.components );
            this.SuspendLayout();
            // 
            // tlpTelrivoFootTable
            // 
            this.tlpTelrivoFootTable.AutoSize = true;
            this.tlpTelrivoFootTable.ColumnCount = 6;
            this.tlpTelrivoFootTable.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tlpTelrivoFootTable.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tlpTelrivoFootTable.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tlpTelrivoFootTable.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tlpTelrivoFootTable.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tlpTelrivoFootTable.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tlpTelrivoFootTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTelrivoFootTable.Location = new System.Drawing.Point( 0, 0 );
            this.tlpTelrivoFootTable.Margin = new System.Windows.Forms.Padding( 0 );
            this.tlpTelrivoFootTable.Name = "tlpTelrivoFootTable";
            this.tlpTelrivoFootTable.RowCount = 1;
            this.tlpTelrivoFootTable.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tlpTelrivoFootTable.Size = new System.Drawing.Size( 699, 32 );
            this.tlpTelrivoFootTable.TabIndex = 0;
            // 
            // SystemToolsTelrivoFooter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add( this.tlpTelrivoFootTable );
            this.Margin = new System.Windows.Forms.Padding( 0 );
            this.Name = "SystemToolsTelrivoFooter";
            this.Size = new System.Drawing.Size( 699, 32 );
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel tlpTelrivoFootTable;
    }
}
