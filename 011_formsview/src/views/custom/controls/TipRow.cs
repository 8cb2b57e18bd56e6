using System;
using System.Drawing;
using System.Windows.Forms;
using asapi;
using meldanix.helpers.externalinterfaces;

namespace formsview.views.custom.controls
{
    class TipRow : UserControl
    {
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(TipRow));
        private System.ComponentModel.IContainer components;

        [Obsolete("Use specific tip rows directly. This generic object is deprecated")]
        public TipRow(Tip tip)
            :base()
        {
            // Construction always throws, so no instance can exist; the Obsolete attribute also
            // flags any call to this constructor at compile time.
            throw new ApplicationException("This object should not be created, and will be deprecated");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TipRow
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.Name = "TipRow";
            this.Size = new Size(429, 25);
            this.ResumeLayout(false);
        }

    }
}
