using System;
using System.Drawing;
using System.Windows.Forms;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// A SmartButton drawn black with white text, whose border glows while the pointer is over
	/// it; with IgnoreBlackButtonBehavior it is an ordinary button. It holds the action its owner
	/// runs on a click.
	/// </summary>
	public class BlackGlowingButton : SmartButton, PelviMex.GAPI.ISingleActionContainer
	{
		private static readonly Color GLOW = Color.FromArgb( 0x33, 0x99, 0xFF );

		private bool ignoreBlackButtonBehavior_;

		public BlackGlowingButton()
		{
			ShowBehavior();
		}

		public PelviMex.Actions.IAction Action { get; set; }

		public bool IgnoreBlackButtonBehavior
		{
			get { return ignoreBlackButtonBehavior_; }
			set
			{
				ignoreBlackButtonBehavior_ = value;
				ShowBehavior();
			}
		}

		protected override void OnMouseEnter( EventArgs e )
		{
			base.OnMouseEnter( e );
			if ( !ignoreBlackButtonBehavior_ )
			{
				FlatAppearance.BorderColor = GLOW;
			}
		}

		protected override void OnMouseLeave( EventArgs e )
		{
			base.OnMouseLeave( e );
			if ( !ignoreBlackButtonBehavior_ )
			{
				FlatAppearance.BorderColor = Color.DimGray;
			}
		}

		private void ShowBehavior()
		{
			if ( ignoreBlackButtonBehavior_ )
			{
				FlatStyle = FlatStyle.Standard;
				BackColor = SystemColors.Control;
				ForeColor = SystemColors.ControlText;
				UseVisualStyleBackColor = true;
			}
			else
			{
				FlatStyle = FlatStyle.Flat;
				BackColor = Color.Black;
				ForeColor = Color.White;
				FlatAppearance.BorderColor = Color.DimGray;
				FlatAppearance.BorderSize = 2;
			}
		}
	}
}
