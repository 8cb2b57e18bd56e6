using System;
using System.Drawing;
using System.Windows.Forms;
using meldanix.controllers;
using meldanix.models.properties;

namespace formsview.views.custom.controls.carecenter
{
	/// <summary>
	/// The frame the Care Center styles put a page in: a title bar over the page, with a back
	/// link when asked. The title is the header of the page action that shows the frame.
	/// </summary>
	public class CareCenterPage : UserControl
	{
		public enum ShowBackButton
		{
			No,
			Yes
		}

		private readonly Label titleLabel_ = new Label();
		private readonly LinkLabel backLink_ = new LinkLabel();

		public CareCenterPage( UserControl page ) : this( page, ShowBackButton.No )
		{
		}

		public CareCenterPage( UserControl page, ShowBackButton showBackButton )
		{
			Panel titleBar = new Panel();
			titleBar.Dock = DockStyle.Top;
			titleBar.Height = 32;
			titleBar.Padding = new Padding( 10, 0, 10, 0 );

			titleLabel_.Dock = DockStyle.Fill;
			titleLabel_.TextAlign = ContentAlignment.MiddleLeft;
			titleLabel_.Font = new Font( Font.FontFamily, 12f, FontStyle.Bold );
			titleBar.Controls.Add( titleLabel_ );

			if ( showBackButton == ShowBackButton.Yes )
			{
				backLink_.Text = MeldanixLocalization.GetString( "back" );
				backLink_.Dock = MeldanixLocalization.IsRTLLanguage ? DockStyle.Left : DockStyle.Right;
				backLink_.AutoSize = true;
				backLink_.TextAlign = ContentAlignment.MiddleCenter;
				backLink_.LinkClicked += delegate {
					MainController.Instance.ActionManager.PageHistory.GotoPreviousPage();
				};
				titleBar.Controls.Add( backLink_ );
			}

			page.Dock = DockStyle.Fill;
			Controls.Add( page );
			Controls.Add( titleBar );

			MainController.Instance.ActionManager.OnPageActionExecuted += ActionManager_OnPageActionExecuted;
		}

		/// <summary>
		/// The first page action run after the frame is made is the one that shows it.
		/// </summary>
		private void ActionManager_OnPageActionExecuted( object sender, PageActionExecutedEvtArgs e )
		{
			MainController.Instance.ActionManager.OnPageActionExecuted -= ActionManager_OnPageActionExecuted;
			titleLabel_.Text = e.PageAction.HeaderString;
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				MainController.Instance.ActionManager.OnPageActionExecuted -= ActionManager_OnPageActionExecuted;
			}
			base.Dispose( disposing );
		}
	}
}
