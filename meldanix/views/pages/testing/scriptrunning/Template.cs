using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace meldanix.views.pages.testing.scriptrunning
{
	/// <summary>
	/// An HTML template file beside the program, filled in from a Context: {{name}} is the value's
	/// text (HTML-escaped), {{#name}}...{{/name}} is the part repeated for each entry of a list,
	/// whose own names come first, or kept only when a yes/no value is yes.
	/// </summary>
	public class Template
	{
		private static readonly Regex Section = new Regex( @"\{\{#(\w+)\}\}(.*?)\{\{/\1\}\}", RegexOptions.Singleline );
		private static readonly Regex Value = new Regex( @"\{\{(\w+)\}\}" );

		private readonly string text_;
		private Context last_;

		public Template( string file )
		{
			text_ = File.ReadAllText( Path.Combine( AppDomain.CurrentDomain.BaseDirectory, file ) );
		}

		public string Render( Context context )
		{
			last_ = context;
			return Fill( text_, context, null );
		}

		/// <summary>The object the rendered page's scripts reach as window.external: the context it was rendered from.</summary>
		public object GetScriptingListenerFromLastRender()
		{
			return last_;
		}

		private static string Fill( string text, Context context, ContextDictionary entry )
		{
			text = Section.Replace( text, m =>
			{
				object value;
				context.TryGetValue( m.Groups[1].Value, out value );
				ContextList list = value as ContextList;
				ContextBoolean flag = value as ContextBoolean;
				StringBuilder result = new StringBuilder();
				if ( list != null )
				{
					foreach ( ContextDictionary item in list )
					{
						result.Append( Fill( m.Groups[2].Value, context, item ) );
					}
				}
				else if ( flag != null && flag.Value )
				{
					result.Append( Fill( m.Groups[2].Value, context, entry ) );
				}
				return result.ToString();
			} );
			return Value.Replace( text, m =>
			{
				string name = m.Groups[1].Value;
				string itemValue;
				object value;
				if ( entry != null && entry.TryGetValue( name, out itemValue ) )
				{
					return WebUtility.HtmlEncode( itemValue );
				}
				return context.TryGetValue( name, out value ) && value is string ? WebUtility.HtmlEncode( (string)value ) : "";
			} );
		}
	}
}
