/*
 * Builds the contact page. The designer code stacks three rows: an icon-and-title header sized to
 * its content, a fixed separator, and a browser control in a percent-sized row that takes the
 * remaining height. The constructor then sets the title's font, localized text and style colour,
 * loads the icon, and fills the browser from a file under the application's base directory.
 */
using System.Text;
using meldanix.models.properties;
using System.ComponentModel;
using System.Windows.Forms;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using meldanix.views.custom;
using System.IO;

namespace formsview.views.pages.contact
{
    /// <summary>
    /// Page that shows a localized title and renders a local file's contents in a browser control.
    /// </summary>
    internal class ContactUsPage : UserControl
    {
        /// <summary>
        /// Both table layout panels are constructed with this container, and Dispose disposes it
        /// when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
        private DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel2;
        private SeparatorLine separatorLine1;
        private System.Windows.Forms.PictureBox titlePictureBox;
        private SmartLabel titleLabel;
        /// <summary>
        /// Only an interface is held here; the factory supplies the instance, and GetControl
        /// returns the WinForms control that goes into row 2 of the outer table.
        /// </summary>
        private IWebBrowser webBrowser1;

        /*
         * Construct this page
         */
        public ContactUsPage()
        {
            // Must run first, because it creates titleLabel, titlePictureBox and webBrowser1,
            // which the following lines use.
            InitializeComponent();

            titleLabel.SmartFont = new SmartFont(SmartFontSize.H2);
            titleLabel.Text = MeldanixLocalization.GetString("Contact.Us");

            // On the Quantum page style the title is forced to white.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Quantum)
            {
                // For any other page style, SmartColor is left as it is.
                titleLabel.SmartColor = System.Drawing.Color.White;
            }

            this.titlePictureBox.Image = ImageManagerFactory.GetImage48("system_information");

            // The relative path resolves against the executable's folder. A missing file
            // leaves the page with an empty document.
            string contactPath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Configuration\\contact.properties");
            string source = File.Exists(contactPath) ? System.IO.File.ReadAllText(contactPath) : string.Empty;
            // The file text is rendered as an HTML document. The assignment must follow
            // InitializeComponent, which creates webBrowser1.
            webBrowser1.DocumentText = source;
        }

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
            // Runs whether or not disposing is true; the base Control disposal also disposes child
            // controls in Controls.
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
            this.doubleBufferedTableLayoutPanel1 = new DoubleBufferedTableLayoutPanel(this.components);
            this.doubleBufferedTableLayoutPanel2 = new DoubleBufferedTableLayoutPanel(this.components);
            this.titlePictureBox = new System.Windows.Forms.PictureBox();
            this.titleLabel = new SmartLabel();
            this.separatorLine1 = new SeparatorLine();
            this.webBrowser1 = WebBrowserAdapaterFactory.CreateInstance();
            this.doubleBufferedTableLayoutPanel1.SuspendLayout();
            this.doubleBufferedTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // doubleBufferedTableLayoutPanel1
            // 
            this.doubleBufferedTableLayoutPanel1.ColumnCount = 1;
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.doubleBufferedTableLayoutPanel2, 0, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.separatorLine1, 0, 1);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.webBrowser1.GetControl(), 0, 2);
            this.doubleBufferedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            this.doubleBufferedTableLayoutPanel1.RowCount = 3;
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel1.Size = new System.Drawing.Size(507, 491);
            this.doubleBufferedTableLayoutPanel1.TabIndex = 0;
            // 
            // doubleBufferedTableLayoutPanel2
            // 
            this.doubleBufferedTableLayoutPanel2.AutoSize = true;
            this.doubleBufferedTableLayoutPanel2.ColumnCount = 2;
            this.doubleBufferedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.doubleBufferedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.titlePictureBox, 0, 0);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.titleLabel, 1, 0);
            this.doubleBufferedTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferedTableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.doubleBufferedTableLayoutPanel2.Name = "doubleBufferedTableLayoutPanel2";
            this.doubleBufferedTableLayoutPanel2.RowCount = 1;
            this.doubleBufferedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel2.Size = new System.Drawing.Size(501, 54);
            this.doubleBufferedTableLayoutPanel2.TabIndex = 0;
            // 
            // titlePictureBox
            // 
            this.titlePictureBox.Location = new System.Drawing.Point(3, 3);
            this.titlePictureBox.Name = "titlePictureBox";
            this.titlePictureBox.Size = new System.Drawing.Size(48, 48);
            this.titlePictureBox.TabIndex = 0;
            this.titlePictureBox.TabStop = false;
            // 
            // titleLabel
            // 
            this.titleLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.titleLabel.AutoSize = true;
            this.titleLabel.Location = new System.Drawing.Point(69, 15);
            this.titleLabel.Margin = new System.Windows.Forms.Padding(15, 0, 3, 0);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(60, 24);
            this.titleLabel.TabIndex = 1;
            this.titleLabel.Text = "label1";
            // 
            // separatorLine1
            // 
            this.separatorLine1.AutoSize = true;
            this.separatorLine1.BackColor = System.Drawing.Color.Transparent;
            this.separatorLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.separatorLine1.ForeColor = System.Drawing.Color.Transparent;
            this.separatorLine1.Location = new System.Drawing.Point(0, 60);
            this.separatorLine1.Margin = new System.Windows.Forms.Padding(0);
            this.separatorLine1.MinimumSize = new System.Drawing.Size(0, 3);
            this.separatorLine1.Name = "separatorLine1";
            this.separatorLine1.Size = new System.Drawing.Size(507, 3);
            this.separatorLine1.TabIndex = 1;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Location = new System.Drawing.Point(3, 66);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(501, 422);
            this.webBrowser1.TabIndex = 2;
            this.webBrowser1.WebBrowserShortcutsEnabled = false;
            // 
            // ContactUsPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.doubleBufferedTableLayoutPanel1);
            this.Name = "ContactUsPage";
            this.Size = new System.Drawing.Size(507, 491);
            this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel1.PerformLayout();
            this.doubleBufferedTableLayoutPanel2.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
