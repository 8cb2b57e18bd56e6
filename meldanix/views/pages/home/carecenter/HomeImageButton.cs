/*
 * Owner-draws a Button: OnPaint stacks the image, the title and the message downward from the top
 * margin. The optional link is a child control that PlaceLink keeps centred at the bottom whenever
 * the size, its text or its visibility changes. The image, label and message setters only
 * invalidate, so a change shows on the next paint. A click on the button and a click on the link
 * both go through RunAction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using meldanix.controllers;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;

namespace meldanix.views.pages.home.carecenter
{
	/// <summary>
	/// A large home-page button: its image (ButtonImage) over its title (ButtonLabel) and a
	/// message of its state (ButtonMessage), and, with ShowFixLink, a link (LinkLabel) under
	/// them. A click on the button or the link runs its Action.
	/// </summary>
	public class HomeImageButton : Button, PelviMex.GAPI.ISingleActionContainer
	{
		/// <summary>
		/// Spacing in pixels around the edges and between the drawn parts.
		/// </summary>
		private const int MARGIN = 8;

		private readonly SmartLinkLabel fixLink_ = new SmartLinkLabel();
		private Image buttonImage_;
		private string buttonLabel_ = "";
		private string buttonMessage_ = "";

		public HomeImageButton()
		{
			fixLink_.AutoSize = true;
			fixLink_.Visible = false;
			fixLink_.Anchor = AnchorStyles.Bottom;
			// The link calls RunAction directly rather than going through the button's OnClick.
			fixLink_.LinkClicked += delegate { RunAction(); };
			Controls.Add( fixLink_ );
		}

		public PelviMex.Actions.IAction Action { get; set; }

		public Image ButtonImage
		{
			get { return buttonImage_; }
			set
			{
				buttonImage_ = value;
				Invalidate();
			}
		}

		public string ButtonLabel
		{
			get { return buttonLabel_; }
			set
			{
				buttonLabel_ = value;
				Invalidate();
			}
		}

		public string ButtonMessage
		{
			get { return buttonMessage_; }
			set
			{
				buttonMessage_ = value;
				Invalidate();
			}
		}

		public string LinkLabel
		{
			get { return fixLink_.Text; }
			set
			{
				fixLink_.Text = value;
				// A new text resizes the auto-sized link, so it has to be centred again.
				PlaceLink();
			}
		}

		public bool ShowFixLink
		{
			get { return fixLink_.Visible; }
			set
			{
				fixLink_.Visible = value;
				PlaceLink();
			}
		}

		protected override void OnClick( EventArgs e )
		{
			base.OnClick( e );
			RunAction();
		}

		protected override void OnResize( EventArgs e )
		{
			base.OnResize( e );
			PlaceLink();
		}

		protected override void OnPaint( PaintEventArgs pevent )
		{
			base.OnPaint( pevent );
			Graphics g = pevent.Graphics;
			int y = MARGIN;
			if ( buttonImage_ != null )
			{
				// Drawn at its own size and centred: a 64-pixel image on a 200-pixel button starts
				// at x 68.
				g.DrawImage( buttonImage_, ( Width - buttonImage_.Width ) / 2, y, buttonImage_.Width, buttonImage_.Height );
				y += buttonImage_.Height + MARGIN;
			}
			// The text stands out from the button's own background: white over a dark one, such
			// as the black home page's.
			Color text = BackColor.GetBrightness() < 0.5f ? Color.White : ForeColor;
			// A new 12-point bold SmartFont is built on each paint.
			Font title = new SmartFont( SmartFontSize.Large, SmartFontStyle.Bold ).Font;
			Size titleSize = TextRenderer.MeasureText( buttonLabel_, title );
			TextRenderer.DrawText( g, buttonLabel_, title, new Rectangle( MARGIN, y, Width - 2 * MARGIN, titleSize.Height ), text, TextFormatFlags.HorizontalCenter );
			y += titleSize.Height + MARGIN / 2;
			// The message ends above the link when the link shows, and otherwise a margin above
			// the bottom. Math.Max keeps the height from going below zero when the image and title
			// fill the button.
			int bottom = fixLink_.Visible ? fixLink_.Top : Height - MARGIN;
			// Uses the button's own Font, wraps at word breaks, and ends text that does not fit
			// with an ellipsis.
			TextRenderer.DrawText( g, buttonMessage_, Font, new Rectangle( MARGIN, y, Width - 2 * MARGIN, Math.Max( 0, bottom - y ) ), text,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis );
		}

		private void PlaceLink()
		{
			// For example, a 200×150 button with a 60×15 link puts the link at (70, 127).
			fixLink_.Location = new Point( ( Width - fixLink_.Width ) / 2, Height - fixLink_.Height - MARGIN );
			Invalidate();
		}

		private void RunAction()
		{
			// With no Action set, a click does nothing beyond the base Button behaviour.
			if ( Action != null )
			{
				MainController.Instance.ActionManager.Execute( Action );
			}
		}
	}
}
