/*
 * Builds a three-row form: instructions, a multiline box for the user's text, and Save and Cancel.
 * Save asks for a file, writes the report to it and closes the form with OK. Report gathers the
 * system information by running a SysinfoForLogIterator into a text handler, then puts the program
 * title and version, the current time and the description above it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using meldanix.models.properties;
using meldanix.models.sysinfo.log;
using meldanix.models.version;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;

namespace formsview.views.windows.errorreportform
{
	/// <summary>
	/// The error report the user gives support in place of remote assistance: the user describes
	/// the problem, and Save writes to the text file chosen the program and its version, the time,
	/// the description and the system information of every device. Cancel closes without a report.
	/// </summary>
	class ErrorReportForm : Form
	{
		/// <summary>
		/// A field so that Report can read the user's text long after the constructor has run.
		/// </summary>
		private readonly TextBox descriptionBox = new TextBox();

		public ErrorReportForm()
		{
			Text = MeldanixLocalization.GetString("ErrorReport.title");
			Font = SmartFont.DefaultFont;
			StartPosition = FormStartPosition.CenterScreen;
			MinimizeBox = false;
			ShowInTaskbar = false;
			Size = new Size(500, 400);

			DoubleBufferedTableLayoutPanel table = new DoubleBufferedTableLayoutPanel();
			table.Dock = DockStyle.Fill;
			table.Padding = new Padding(10);
			table.ColumnCount = 2;
			table.RowCount = 3;
			table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			table.ColumnStyles.Add(new ColumnStyle());
			table.RowStyles.Add(new RowStyle());
			// Only the middle row is a percent row, so the description box takes all the extra
			// height when the form is resized.
			table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			table.RowStyles.Add(new RowStyle());

			SmartLabel description = new SmartLabel();
			description.AutoSize = true;
			// A maximum width of 460 with height 0 wraps the instructions to fit the 500-wide form
			// without limiting their height.
			description.MaximumSize = new Size(460, 0);
			description.Text = MeldanixLocalization.GetString("ErrorReport.description");
			table.Controls.Add(description, 0, 0);
			table.SetColumnSpan(description, 2);

			descriptionBox.Name = "descriptionBox";
			descriptionBox.Multiline = true;
			descriptionBox.ScrollBars = ScrollBars.Vertical;
			descriptionBox.Dock = DockStyle.Fill;
			table.Controls.Add(descriptionBox, 0, 1);
			table.SetColumnSpan(descriptionBox, 2);

			SmartButton save = new SmartButton();
			save.Text = MeldanixLocalization.GetString("TestResultsPage.save");
			save.AutoSize = true;
			save.Anchor = AnchorStyles.Right;
			// Save has no DialogResult of its own; Save() sets OK only after a file is written, so
			// dismissing the file dialog leaves the form open.
			save.Click += delegate { Save(); };
			table.Controls.Add(save, 0, 2);

			SmartButton cancel = new SmartButton();
			cancel.Text = MeldanixLocalization.GetString("cancel");
			cancel.AutoSize = true;
			// As both a Cancel-result button and the CancelButton, it closes a modal form with
			// Cancel whether it is clicked or Esc is pressed.
			cancel.DialogResult = DialogResult.Cancel;
			table.Controls.Add(cancel, 1, 2);
			CancelButton = cancel;

			Controls.Add(table);
		}

		private void Save()
		{
			using (SaveFileDialog saveFileDialog = new SaveFileDialog())
			{
				saveFileDialog.RestoreDirectory = true;
				saveFileDialog.AddExtension = true;
				saveFileDialog.DefaultExt = "txt";
				saveFileDialog.Filter = "Text Files(*.txt)|*.txt";
				// One DateTime value fills both placeholders, so the date and time in the name
				// come from the same instant; AddExtension appends .txt.
				saveFileDialog.FileName = String.Format("ErrorReport_{0:yyyyMMdd}_{0:HHmmss}", DateTime.Now);
				if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				// The wait cursor also covers Report(), which gathers the system information
				// before the file is written.
				Cursor = Cursors.WaitCursor;
				File.WriteAllText(saveFileDialog.FileName, Report());
				Cursor = Cursors.Default;
			}
			DialogResult = DialogResult.OK;
		}

		private string Report()
		{
			TextSysinfoForLogHandler sysinfo = new TextSysinfoForLogHandler();
			// Iterate must complete before sysinfo.ToString is read below, since it fills the
			// handler.
			new SysinfoForLogIterator(sysinfo).Iterate();

			StringBuilder report = new StringBuilder();
			report.AppendLine(MeldanixLocalization.GetString("title") + " " + VersionUtility.GetMajorMinorBuildIDRevision());
			report.AppendLine(DateTime.Now.ToString("G"));
			report.AppendLine();
			report.AppendLine(descriptionBox.Text);
			report.AppendLine();
			report.AppendLine(sysinfo.ToString());
			return report.ToString();
		}
	}
}
