using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PelviMex.Actions;
using PelviMex.GAPI;
using IUIElementInfo2 = PelviMex.View.IUIElementInfo2;
using PelviMex.GAPI.Forms;
using meldanix.views.custom.controls;
using meldanix.controllers.actions.pagenav;

namespace meldanix.views.pages.actionitemview
{
	/// <summary>
	/// A header line with a +/- box, and under it the content, shown only while the expander is
	/// expanded. A click on the header (when IsExpandable) expands or collapses it, raising
	/// Expanded or Collapsed. The header takes the colour ExpanderColor names. For GAPI the
	/// expander is one element, with the action of a click on its header, whose group, named
	/// after it, holds the elements of its content.
	/// </summary>
	public class Expander : UserControl, IElementInfoGroupContainer, ISingleActionContainer
	{
		/// <summary>
		/// The header colours: a test result's (green, yellow, red), a light green for changes,
		/// and white for nothing to show.
		/// </summary>
		public enum ExpanderColors
		{
			White,
			Green,
			GreenLightHeader,
			Yellow,
			Red
		}

		private const int BOX = 9;

		private readonly Label header_ = new Label();
		private readonly DoubleBufferedPanel content_ = new DoubleBufferedPanel();
		private bool isExpanded_ = true;
		private bool isExpandable_ = true;
		private ExpanderColors expanderColor_ = ExpanderColors.White;

		public event EventHandler Expanded;
		public event EventHandler Collapsed;

		public Expander()
		{
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			header_.Dock = DockStyle.Top;
			header_.AutoSize = false;
			header_.Height = 24;
			header_.Padding = new Padding( BOX + 10, 0, 0, 0 );
			header_.TextAlign = ContentAlignment.MiddleLeft;
			header_.Cursor = Cursors.Hand;
			header_.Click += delegate { if ( isExpandable_ ) IsExpanded = !isExpanded_; };
			header_.Paint += OnHeaderPaint;
			content_.Dock = DockStyle.Top;
			content_.AutoSize = true;
			content_.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			Controls.Add( content_ );
			Controls.Add( header_ );
			ShowColor();
		}

		/// <summary>
		/// Makes an expander of the name, docked in a new auto-sized row at the end of the table.
		/// </summary>
		public static Expander AddToTable( TableLayoutPanel table, string name )
		{
			Expander expander = new Expander();
			expander.Name = name;
			expander.Dock = DockStyle.Fill;
			table.RowStyles.Add( new RowStyle( SizeType.AutoSize ) );
			table.Controls.Add( expander, 0, table.RowCount++ );
			return expander;
		}

		/// <summary>
		/// As AddToTable(table, name), for an expander on the given page.
		/// </summary>
		public static Expander AddToTable( TableLayoutPanel table, string name, Control page )
		{
			return AddToTable( table, name );
		}

		/// <summary>
		/// The controls shown under the header.
		/// </summary>
		public Control.ControlCollection Content
		{
			get { return content_.Controls; }
		}

		public override string Text
		{
			get { return header_.Text; }
			set { header_.Text = value; }
		}

		public bool IsExpanded
		{
			get { return isExpanded_; }
			set
			{
				bool expand = value && isExpandable_;
				if ( expand == isExpanded_ )
				{
					return;
				}
				isExpanded_ = expand;
				content_.Visible = expand;
				header_.Invalidate();
				EventHandler handler = expand ? Expanded : Collapsed;
				if ( handler != null )
				{
					handler( this, EventArgs.Empty );
				}
			}
		}

		/// <summary>
		/// False leaves the expander collapsed, with no box, and a click does nothing.
		/// </summary>
		public bool IsExpandable
		{
			get { return isExpandable_; }
			set
			{
				isExpandable_ = value;
				header_.Cursor = value ? Cursors.Hand : Cursors.Default;
				if ( !value )
				{
					IsExpanded = false;
				}
				header_.Invalidate();
			}
		}

		public ExpanderColors ExpanderColor
		{
			get { return expanderColor_; }
			set
			{
				expanderColor_ = value;
				ShowColor();
			}
		}

		public string ElementInfoGroupName
		{
			get { return Name; }
		}

		/// <summary>
		/// What a click on the header does: expands the expander, or collapses it when it is
		/// expanded.
		/// </summary>
		public IAction Action
		{
			get { return new SubpageSimple( Name, isExpanded_ ? SubpageUpdates.Collapse : SubpageUpdates.Expand, Text ); }
		}

		public IUIElementInfo2 GetGAPIProviderElementInfo( List<List<IAction>> actionSequencesToBringIntoView )
		{
			return GAPIProviderHelper.CreateUIElementInfo( this, null, actionSequencesToBringIntoView );
		}

		private void ShowColor()
		{
			switch ( expanderColor_ )
			{
				case ExpanderColors.Green:
					header_.BackColor = Color.FromArgb( 0x4C, 0xA6, 0x4C );
					header_.ForeColor = Color.White;
					break;
				case ExpanderColors.GreenLightHeader:
					header_.BackColor = Color.FromArgb( 0xD8, 0xEF, 0xD8 );
					header_.ForeColor = Color.Black;
					break;
				case ExpanderColors.Yellow:
					header_.BackColor = Color.FromArgb( 0xF5, 0xD0, 0x4C );
					header_.ForeColor = Color.Black;
					break;
				case ExpanderColors.Red:
					header_.BackColor = Color.FromArgb( 0xC8, 0x32, 0x32 );
					header_.ForeColor = Color.White;
					break;
				default:
					header_.BackColor = Color.White;
					header_.ForeColor = Color.Black;
					break;
			}
		}

		private void OnHeaderPaint( object sender, PaintEventArgs e )
		{
			if ( !isExpandable_ )
			{
				return;
			}
			int top = ( header_.Height - BOX ) / 2;
			Rectangle box = new Rectangle( 5, top, BOX - 1, BOX - 1 );
			using ( var pen = new Pen( header_.ForeColor ) )
			{
				e.Graphics.DrawRectangle( pen, box );
				int middle = top + BOX / 2;
				e.Graphics.DrawLine( pen, box.Left + 2, middle, box.Right - 2, middle );
				if ( !isExpanded_ )
				{
					e.Graphics.DrawLine( pen, box.Left + BOX / 2, box.Top + 2, box.Left + BOX / 2, box.Bottom - 2 );
				}
			}
		}
	}
}
