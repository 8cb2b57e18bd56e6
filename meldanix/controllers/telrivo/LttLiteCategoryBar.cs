using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using meldanix.helpers.externalinterfaces;
using meldanix.models.properties;
using meldanix.models.scriptlet;

namespace meldanix.controllers.telrivo
{
	/// <summary>
	/// The tabs of the LTT Lite home page, one a category of messages, drawn across its top, with
	/// an arrow on each side of the space below them that moves the page's coverflow. The tabs are
	/// the home tab (Category.Value, whose list holds the welcome panel) and the accessories; while
	/// downloaded content is shown, also the critical messages and the "messages" summary. Each
	/// tab's id is the name of its category, and every message of the page's collection belongs to
	/// one of them. Nothing is selected until SelectCategory is called.
	/// </summary>
	public class LttLiteCategoryBar : Control
	{
		/// <summary>
		/// The id of the tab that sums up the messages; it is no category's.
		/// </summary>
		public const string MessagesCategoryId = "messages";

		private const int TabPadding = 12;
		private const int ArrowWidth = 24;
		private const int ArrowHeight = 48;
		private const int ArrowMargin = 8;

		private readonly List<Pair<string, string>> categories_ = new List<Pair<string, string>>();
		private readonly Dictionary<string, int> numberOfNew_ = new Dictionary<string, int>();
		private string selectedCategoryId_ = "";
		private bool arrowsVisible_ = true;

		public event EventHandler SelectionChanged;
		public event EventHandler LeftArrowClicked;
		public event EventHandler RightArrowClicked;

		public LttLiteCategoryBar()
		{
			SetStyle( ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
				ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint, true );
		}

		/// <summary>
		/// Each tab's category id and its title.
		/// </summary>
		public List<Pair<string, string>> Categories
		{
			get { return categories_; }
		}

		/// <summary>
		/// The id of the selected tab; empty until one is selected.
		/// </summary>
		public string SelectedCategoryId
		{
			get { return selectedCategoryId_; }
		}

		public bool ArrowsVisible
		{
			get { return arrowsVisible_; }
			set
			{
				arrowsVisible_ = value;
				Invalidate();
			}
		}

		public void InitalizeCategories()
		{
			categories_.Clear();
			categories_.Add( new Pair<string, string>( Category.Value.Name, MeldanixLocalization.GetString( "CUIWindow.tablink.home" ) ) );
			categories_.Add( new Pair<string, string>( Category.Accessories.Name, MeldanixLocalization.GetString( "homepage.category.accessories" ) ) );
			if ( TelrivoSettings.Get.GlobalDisplayContent )
			{
				categories_.Add( new Pair<string, string>( Category.Message.Name, MeldanixLocalization.GetString( "CriticalMesssagePage.title" ) ) );
				categories_.Add( new Pair<string, string>( MessagesCategoryId, MeldanixLocalization.GetString( "SystemTools.HomePage.MyMessages" ) ) );
			}
			Invalidate();
		}

		/// <summary>
		/// Selects the tab of the id and raises SelectionChanged; an id that is no tab's, or the
		/// selected one, changes nothing.
		/// </summary>
		public void SelectCategory( string categoryId )
		{
			if ( categoryId == selectedCategoryId_ || categories_.Find( pair => pair.first == categoryId ) == null )
			{
				return;
			}
			selectedCategoryId_ = categoryId;
			Invalidate();
			Raise( SelectionChanged );
		}

		/// <summary>
		/// The number of new messages the tab shows beside its title; none when zero.
		/// </summary>
		public void SetNumberOfNew( string categoryId, int number )
		{
			numberOfNew_[categoryId] = number;
			Invalidate();
		}

		private string TabText( Pair<string, string> category )
		{
			int number;
			if ( numberOfNew_.TryGetValue( category.first, out number ) && number > 0 )
			{
				return category.second + " (" + number + ")";
			}
			return category.second;
		}

		private int TabHeight
		{
			get { return Font.Height + TabPadding; }
		}

		/// <summary>
		/// The tabs side by side, centred across the top.
		/// </summary>
		private List<Rectangle> TabBounds()
		{
			List<Rectangle> bounds = new List<Rectangle>();
			int total = 0;
			foreach ( Pair<string, string> category in categories_ )
			{
				int width = TextRenderer.MeasureText( TabText( category ), Font ).Width + 2 * TabPadding;
				bounds.Add( new Rectangle( total, 0, width, TabHeight ) );
				total += width;
			}
			int left = Math.Max( 0, ( Width - total ) / 2 );
			for ( int i = 0; i < bounds.Count; i++ )
			{
				bounds[i] = new Rectangle( bounds[i].X + left, 0, bounds[i].Width, bounds[i].Height );
			}
			return bounds;
		}

		private Rectangle LeftArrowBounds
		{
			get { return new Rectangle( ArrowMargin, TabHeight + ( Height - TabHeight - ArrowHeight ) / 2, ArrowWidth, ArrowHeight ); }
		}

		private Rectangle RightArrowBounds
		{
			get { return new Rectangle( Width - ArrowMargin - ArrowWidth, LeftArrowBounds.Y, ArrowWidth, ArrowHeight ); }
		}

		protected override void OnMouseClick( MouseEventArgs e )
		{
			base.OnMouseClick( e );
			if ( arrowsVisible_ && LeftArrowBounds.Contains( e.Location ) )
			{
				Raise( LeftArrowClicked );
				return;
			}
			if ( arrowsVisible_ && RightArrowBounds.Contains( e.Location ) )
			{
				Raise( RightArrowClicked );
				return;
			}
			List<Rectangle> bounds = TabBounds();
			for ( int i = 0; i < bounds.Count; i++ )
			{
				if ( bounds[i].Contains( e.Location ) )
				{
					SelectCategory( categories_[i].first );
					return;
				}
			}
		}

		private void Raise( EventHandler handler )
		{
			if ( handler != null )
			{
				handler( this, EventArgs.Empty );
			}
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			Graphics g = e.Graphics;
			Color text = Enabled ? ForeColor : SystemColors.GrayText;
			List<Rectangle> bounds = TabBounds();
			for ( int i = 0; i < bounds.Count; i++ )
			{
				bool selected = categories_[i].first == selectedCategoryId_;
				if ( selected )
				{
					g.FillRectangle( SystemBrushes.Highlight, bounds[i] );
				}
				TextRenderer.DrawText( g, TabText( categories_[i] ), Font, bounds[i], selected && Enabled ? SystemColors.HighlightText : text,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine );
			}
			if ( arrowsVisible_ )
			{
				using ( Brush brush = new SolidBrush( text ) )
				{
					Rectangle left = LeftArrowBounds;
					g.FillPolygon( brush, new Point[] {
						new Point( left.Right, left.Top ), new Point( left.Left, left.Top + left.Height / 2 ), new Point( left.Right, left.Bottom ) } );
					Rectangle right = RightArrowBounds;
					g.FillPolygon( brush, new Point[] {
						new Point( right.Left, right.Top ), new Point( right.Right, right.Top + right.Height / 2 ), new Point( right.Left, right.Bottom ) } );
				}
			}
			base.OnPaint( e );
		}
	}
}
