using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using meldanix.views.custom.utilities;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// The program's label: the system monitor's SmartLabel (its height follows the wrapped text
	/// with AutoSizeVertical) that takes a SmartFont and a colour, a tooltip, anti-aliased text,
	/// the title look, a font that shrinks to fit its width, and the dialog style.
	/// </summary>
	public class SmartLabel : meldanix.systemmonitor.CustomControls.SmartLabel, IDialogStyleable
	{
		private SmartFont smartFont_ = new SmartFont();
		private Color smartColor_;
		private bool antialiased_;
		private bool highContrastAccessible_;
		private bool titleStyle_;
		private bool useDynamicFontSize_;

		public SmartFont SmartFont
		{
			get { return smartFont_; }
			set
			{
				smartFont_ = value;
				Font = value == null ? SmartFont.DefaultFont : value.Font;
			}
		}

		public Color SmartColor
		{
			get { return smartColor_; }
			set
			{
				smartColor_ = value;
				ForeColor = SmartControl.TextColor( value, highContrastAccessible_ );
			}
		}

		/// <summary>
		/// The text is drawn with GDI+ and anti-aliased.
		/// </summary>
		public bool Antialiased
		{
			get { return antialiased_; }
			set
			{
				antialiased_ = value;
				UseCompatibleTextRendering = value;
				Invalidate();
			}
		}

		public bool ApplyDialogStyle { get; set; }

		/// <summary>
		/// Under Windows' high contrast the text takes the system's text colour.
		/// </summary>
		public bool HighContrastAccessible
		{
			get { return highContrastAccessible_; }
			set
			{
				highContrastAccessible_ = value;
				if ( !smartColor_.IsEmpty )
				{
					ForeColor = SmartControl.TextColor( smartColor_, value );
				}
				else if ( value && SystemInformation.HighContrast )
				{
					ForeColor = SystemColors.WindowText;
				}
			}
		}

		/// <summary>
		/// After the label changes size, its parent lays its controls out again.
		/// </summary>
		public bool PostResizeParentLayout { get; set; }

		/// <summary>
		/// The label takes the title font (bold and large).
		/// </summary>
		public bool TitleStyle
		{
			get { return titleStyle_; }
			set
			{
				titleStyle_ = value;
				if ( value )
				{
					SmartFont = new SmartFont( SmartFontStyle.Title );
				}
			}
		}

		public string ToolTipText
		{
			get { return SmartControl.GetToolTip( this ); }
			set { SmartControl.SetToolTip( this, value ); }
		}

		/// <summary>
		/// The font shrinks from its SmartFont size until the text fits the label's width.
		/// </summary>
		public bool UseDynamicFontSize
		{
			get { return useDynamicFontSize_; }
			set
			{
				useDynamicFontSize_ = value;
				FitFont();
			}
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			if ( antialiased_ )
			{
				e.Graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
			}
			base.OnPaint( e );
		}

		protected override void OnResize( EventArgs e )
		{
			base.OnResize( e );
			FitFont();
			if ( PostResizeParentLayout && Parent != null )
			{
				SmartControl.PostParentLayout( this );
			}
		}

		protected override void OnTextChanged( EventArgs e )
		{
			base.OnTextChanged( e );
			FitFont();
		}

		private void FitFont()
		{
			if ( useDynamicFontSize_ && Width > 0 )
			{
				Font full = smartFont_ == null ? SmartFont.DefaultFont : smartFont_.Font;
				Font = SmartControl.FittingFont( Text, full, ClientSize.Width - Padding.Horizontal );
			}
		}
	}
}
