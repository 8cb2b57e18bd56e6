using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using meldanix.views.custom.utilities;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// The program's link: a LinkLabel that takes a SmartFont and a colour, holds the action its
	/// owner runs on a click, grows in height to its wrapped text (AutoSizeVertical), and can look
	/// and act disabled while it keeps its place and tooltip (PrettyEnabled).
	/// </summary>
	public class SmartLinkLabel : LinkLabel, IDialogStyleable, PelviMex.GAPI.ISingleActionContainer
	{
		private SmartFont smartFont_ = new SmartFont();
		private Color smartColor_;
		private bool antialiased_;
		private bool autoSizeVertical_;
		private bool highContrastAccessible_;
		private bool prettyEnabled_ = true;
		private bool titleStyle_;
		private SmartLinkLabelBehavior behavior_ = SmartLinkLabelBehavior.Normal;
		private readonly Color[] defaultColors_;
		private static readonly bool onMono_ = Type.GetType( "Mono.Runtime" ) != null;

		public SmartLinkLabel()
		{
			defaultColors_ = new Color[] { LinkColor, ActiveLinkColor, VisitedLinkColor };
		}

		/// <summary>
		/// The action the owner runs when the link is clicked.
		/// </summary>
		public PelviMex.Actions.IAction Action { get; set; }

		public SmartFont SmartFont
		{
			get { return smartFont_; }
			set
			{
				smartFont_ = value;
				Font = value == null ? SmartFont.DefaultFont : value.Font;
			}
		}

		/// <summary>
		/// The colour of the text and of the link in each of its states.
		/// </summary>
		public Color SmartColor
		{
			get { return smartColor_; }
			set
			{
				smartColor_ = value;
				ShowColor();
			}
		}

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

		public bool AutoSizeVertical
		{
			get { return autoSizeVertical_; }
			set
			{
				autoSizeVertical_ = value;
				FitHeight();
			}
		}

		public bool HighContrastAccessible
		{
			get { return highContrastAccessible_; }
			set
			{
				highContrastAccessible_ = value;
				ShowColor();
			}
		}

		public bool PostResizeParentLayout { get; set; }

		/// <summary>
		/// False shows the link in the disabled colour and ignores clicks on it.
		/// </summary>
		public bool PrettyEnabled
		{
			get { return prettyEnabled_; }
			set
			{
				prettyEnabled_ = value;
				Cursor = value ? Cursors.Hand : Cursors.Default;
				ShowColor();
			}
		}

		public SmartLinkLabelBehavior SmartLinkLabelBehavior
		{
			get { return behavior_; }
			set
			{
				behavior_ = value;
				switch ( value )
				{
					case SmartLinkLabelBehavior.AnchorText:
					case SmartLinkLabelBehavior.BottomLine:
						LinkBehavior = LinkBehavior.AlwaysUnderline;
						break;
					case SmartLinkLabelBehavior.HoverUnderline:
					case SmartLinkLabelBehavior.ShellLink:
						LinkBehavior = LinkBehavior.HoverUnderline;
						break;
					default:
						LinkBehavior = LinkBehavior.SystemDefault;
						break;
				}
			}
		}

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

		/// <summary>
		/// Mono's LinkLabel moves the measured text of its links by the alignment a second time, so
		/// a link not aligned top left is drawn, and answers clicks, beside its text; there it
		/// reads as top left, while its text keeps the alignment that was set.
		/// </summary>
		public override ContentAlignment TextAlign
		{
			get { return onMono_ ? ContentAlignment.TopLeft : base.TextAlign; }
			set { base.TextAlign = value; }
		}

		public string ToolTipText
		{
			get { return SmartControl.GetToolTip( this ); }
			set { SmartControl.SetToolTip( this, value ); }
		}

		protected override void OnLinkClicked( LinkLabelLinkClickedEventArgs e )
		{
			if ( prettyEnabled_ )
			{
				base.OnLinkClicked( e );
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
			FitHeight();
			if ( PostResizeParentLayout && Parent != null )
			{
				SmartControl.PostParentLayout( this );
			}
		}

		protected override void OnTextChanged( EventArgs e )
		{
			base.OnTextChanged( e );
			FitHeight();
		}

		protected override void OnFontChanged( EventArgs e )
		{
			base.OnFontChanged( e );
			FitHeight();
		}

		private void FitHeight()
		{
			if ( autoSizeVertical_ && Width > 0 )
			{
				Height = SmartControl.WrappedHeight( this, ClientSize.Width - Padding.Horizontal ) + Padding.Vertical;
			}
		}

		private void ShowColor()
		{
			if ( !prettyEnabled_ )
			{
				LinkColor = ActiveLinkColor = VisitedLinkColor = DisabledLinkColor;
			}
			else if ( !smartColor_.IsEmpty || ( highContrastAccessible_ && SystemInformation.HighContrast ) )
			{
				Color color = SmartControl.TextColor( smartColor_, highContrastAccessible_ );
				ForeColor = LinkColor = ActiveLinkColor = VisitedLinkColor = color;
			}
			else
			{
				LinkColor = defaultColors_[0];
				ActiveLinkColor = defaultColors_[1];
				VisitedLinkColor = defaultColors_[2];
			}
		}
	}
}
