/*
 * Builds System.Drawing fonts from the program's size, style and family enums. The constructors
 * only record the three values. The Font property creates the Font the first time it is read and
 * keeps it, using the size's enum value as points, the style and family as FontStyle flags, and
 * the family as a typeface name. SetSmartFontSize and SetSmartFontStyle return a new instance that
 * keeps the other two values and has no Font built yet.
 */
using System.Drawing;

namespace meldanix.views.custom.utilities
{
	/// <summary>
	/// A font of the program's, made of a size, a style and a typeface. It does not change:
	/// SetSmartFontSize and SetSmartFontStyle answer a new one.
	/// </summary>
	public class SmartFont
	{
		private const string DEFAULT_FAMILY = "Segoe UI";

		/// <summary>
		/// One shared regular font at the Normal size (9 points), created once with the class and
		/// handed out by DefaultFont.
		/// </summary>
		private static readonly Font defaultFont_ = new Font( DEFAULT_FAMILY, (float)SmartFontSize.Normal );

		private readonly SmartFontSize size_;
		private readonly SmartFontStyle style_;
		private readonly SmartFontFamily family_;
		/// <summary>
		/// Null until Font is first read, which is why it cannot be readonly like the other fields.
		/// </summary>
		private Font font_;

		public SmartFont() : this( SmartFontSize.Normal, SmartFontStyle.Regular, SmartFontFamily.THEME )
		{
		}

		/// <summary>
		/// The size comes from the style through SizeOf: Title gives Large (12 points),
		/// max_pull_bold_10 gives Medium (10), and any other style gives Normal (9).
		/// </summary>
		public SmartFont( SmartFontStyle style ) : this( SizeOf( style ), style, SmartFontFamily.THEME )
		{
		}

		public SmartFont( SmartFontSize size ) : this( size, SmartFontStyle.Regular, SmartFontFamily.THEME )
		{
		}

		public SmartFont( SmartFontSize size, SmartFontStyle style ) : this( size, style, SmartFontFamily.THEME )
		{
		}

		public SmartFont( SmartFontSize size, SmartFontFamily family ) : this( size, SmartFontStyle.Regular, family )
		{
		}

		public SmartFont( SmartFontSize size, SmartFontStyle style, SmartFontFamily family )
		{
			size_ = size;
			style_ = style;
			family_ = family;
		}

		/// <summary>
		/// The program's font at the normal size.
		/// </summary>
		public static Font DefaultFont
		{
			get { return defaultFont_; }
		}

		public Font Font
		{
			get
			{
				if ( font_ == null )
				{
					// Casting the enum gives the point size directly, so SmartFontSize.Large
					// becomes 12f.
					font_ = new Font( FamilyName( family_ ), (float)size_, FontStyleOf( style_, family_ ) );
				}
				return font_;
			}
		}

		public SmartFont SetSmartFontSize( SmartFontSize size )
		{
			return new SmartFont( size, style_, family_ );
		}

		public SmartFont SetSmartFontStyle( SmartFontStyle style )
		{
			return new SmartFont( size_, style, family_ );
		}

		private static SmartFontSize SizeOf( SmartFontStyle style )
		{
			switch ( style )
			{
				case SmartFontStyle.Title:
					return SmartFontSize.Large;
				case SmartFontStyle.max_pull_bold_10:
					return SmartFontSize.Medium;
				default:
					return SmartFontSize.Normal;
			}
		}

		private static FontStyle FontStyleOf( SmartFontStyle style, SmartFontFamily family )
		{
			FontStyle fontStyle;
			switch ( style )
			{
				case SmartFontStyle.Bold:
				case SmartFontStyle.Title:
				case SmartFontStyle.max_pull_bold_10:
					fontStyle = FontStyle.Bold;
					break;
				case SmartFontStyle.Italic:
					fontStyle = FontStyle.Italic;
					break;
				case SmartFontStyle.BoldUnderline:
					fontStyle = FontStyle.Bold | FontStyle.Underline;
					break;
				default:
					fontStyle = FontStyle.Regular;
					break;
			}
			// The BOLD family adds Bold to whatever the style gave, so Italic with BOLD is Bold |
			// Italic. FamilyName maps BOLD to the default typeface, so its boldness comes only
			// from this flag.
			return family == SmartFontFamily.BOLD ? fontStyle | FontStyle.Bold : fontStyle;
		}

		private static string FamilyName( SmartFontFamily family )
		{
			switch ( family )
			{
				case SmartFontFamily.Courier:
					return "Courier New";
				case SmartFontFamily.Evritra:
					return "Arial";
				// THEME, REGULAR, BOLD and Segoe all land here.
				default:
					return DEFAULT_FAMILY;
			}
		}
	}
}
