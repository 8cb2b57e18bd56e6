using System;
using System.Drawing;
using System.Windows.Forms;
using asapi;
using meldanix.views.custom.utilities;
using meldanix.models.properties;
using meldanix.models.test;

namespace formsview.views.pages.testing.scriptconfirmation {

	/// <summary>
	/// <para>Represents an individual TestConfirmationRow that is being displayed at the ready confirmation page</para>
	/// </summary>
	internal partial class TestConfirmationRow : UserControl, ITestNameHolder {
		private TestRunSpec tSpec;

		/// <summary>
		/// <para> Create an instance of the TestConfirmationRow </para>
		/// </summary>
		/// <param name="spec">
		/// <para>The TestRunSpec containing important information about the 
		/// specific Test this TestConfirmationRow is being generated for </para>
		/// </param>
		private TestConfirmationRow(TestRunSpec spec) {
			// AllPaintingInWmPaint only takes effect together with UserPaint. With DoubleBuffer,
			// these styles keep the row from flickering while it repaints.
			this.InitializeComponent();
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);

			// These four page styles turn PostResizeParentLayout off on the description label.
			// Every other style, FILM_STRIP included, turns it on.
			if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.BAR_3D ||
				AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.GLOW_UI ||
				AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.BAR_2D ||
				AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.BAR_4D) {

				this.testDescription.PostResizeParentLayout = false;
			} else {
				this.testDescription.PostResizeParentLayout = true;
			}
			// The tooltip is the test's description, a line break, then the localized next-step
			// hint.
			helpPictureBox.ToolTipText = spec.test().localizedDescription() + "\r\n" + MeldanixLocalization.GetString("TestResultsPage.nextStepToolTip");

			this.tSpec = spec;
			this.testName.Text = spec.test().localizedName();
			this.testDescription.Text = spec.test().localizedDescription();

			// FILM_STRIP uses the 24-pixel help icon with a 5-pixel margin. Other styles keep the
			// 16-pixel size the designer set.
			if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.FILM_STRIP) {
				helpPictureBox.Size = new System.Drawing.Size(24, 24);
				helpPictureBox.Image = AppSetting.IMAGES_TESTROW_HELP.Image24Value;
				helpPictureBox.Margin = new Padding(5);
			} else {
				helpPictureBox.Size = new System.Drawing.Size(16, 16);
				helpPictureBox.Image = AppSetting.IMAGES_TESTROW_HELP.Image16Value;
			}
		}

		/// <summary>
		/// <para> Create an instance of the TestConfirmationRow </para>
		/// </summary>
		/// <param name="spec">
		/// <para>The TestRunSpec containing important information about the 
		/// specific Test this TestConfirmationRow is being generated for </para>
		/// </param>
		/// <param name="AlternateRow">
		/// <para>Whether or not this row is an alternating/even-numbered row.</para>
		/// </param>
		public TestConfirmationRow(TestRunSpec spec, bool AlternateRow)
				: this(spec) {

			// AlternateRow picks the ALT color pair. The image constructor sets no colors and
			// keeps the designer's transparent back color.
			if (AlternateRow) {
				this.BackColor = AppSetting.COLOR_TESTROW_BACKCOLOR_ALT.ColorValue;
				this.ForeColor = AppSetting.COLOR_TESTROW_FORECOLOR_TEXT_ALT.ColorValue;
			} else {
				this.BackColor = AppSetting.COLOR_TESTROW_BACKCOLOR.ColorValue;
				this.ForeColor = AppSetting.COLOR_TESTROW_FORECOLOR_TEXT.ColorValue;
			}
		}

		/// <summary>
		/// <para> Create an instance of the TestConfirmationRow </para>
		/// </summary>
		/// <param name="spec">
		/// <para>The TestRunSpec containing important information about the 
		/// specific Test this TestConfirmationRow is being generated for </para>
		/// </param>
		/// <param name="backgroundImage">
		/// <para>the Image that this row will use for its background</para>
		/// </param>
		public TestConfirmationRow(TestRunSpec spec, Image backgroundImage)
				: this(spec) {

			// The designer's Stretch layout spreads this image over the whole row.
			this.BackgroundImage = backgroundImage;
		}

		/// <summary>
		/// Setting this changes only the label text. tSpec, and so the help that opens, stays the
		/// test given to the constructor.
		/// </summary>
		public string TestName {
			get { return this.testName.Text; }
			set { this.testName.Text = value; }
		}

		/// <summary>
		/// <para> Method fired the moment that the help photo is clicked </para>
		/// </summary>
		/// <param name="sender">
		/// <para>The object that sent off the click event</para>
		/// </param>
		/// <param name="e">
		/// <para>Any additional information sent to the method.</para>
		/// </param>
		private void helpPictureBox_Click(object sender, EventArgs e) {
			meldanix.controllers.MainController.Instance.ActionManager.Execute(new meldanix.controllers.actions.utility.ShowHelpWindow(tSpec.test()));
		}

		/// <summary>
		/// The page style is read again so the focused image has the same size the constructor
		/// chose.
		/// </summary>
		private void helpPictureBox_Enter(object sender, EventArgs e) {
			if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.FILM_STRIP) {
				helpPictureBox.Image = AppSetting.IMAGES_TESTROW_HELP_FOCUSED.Image24Value;
			} else {
				helpPictureBox.Image = AppSetting.IMAGES_TESTROW_HELP_FOCUSED.Image16Value;
			}
			helpPictureBox.Refresh();
		}

		private void helpPictureBox_Leave(object sender, EventArgs e) {
			if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.FILM_STRIP) {
				helpPictureBox.Image = AppSetting.IMAGES_TESTROW_HELP.Image24Value;
			} else {
				helpPictureBox.Image = AppSetting.IMAGES_TESTROW_HELP.Image16Value;
			}
			helpPictureBox.Refresh();
		}

		/// <summary>
		/// Enter is marked handled and opens help just as a click does. The click handler does not
		/// use its arguments.
		/// </summary>
		private void helpPictureBox_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Enter) {
				e.Handled = true;
				helpPictureBox_Click(null, EventArgs.Empty);
			}
		}
	}

}
