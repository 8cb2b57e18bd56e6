// Part of the stand-in for the Internet Explorer web browser control (see PlainWebBrowser.cs):
// a loaded page, its scripts run on Jint, and the small DOM they see (document, elements, style,
// timers, window.external).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using HtmlAgilityPack;
using Jint;
using Jint.Native;
using meldanix.helpers.externalinterfaces;
using meldanix.views.custom.controls;

namespace meldanix.stubs.browser
{
	public class PlainHtmlDocument : IWebBrowserDocument, IDisposable
	{
		private static MeldanixLog LOG = MeldanixLog.GetLogger( typeof( PlainHtmlDocument ) );

		private PlainWebBrowser browser_;
		private HtmlAgilityPack.HtmlDocument html_ = new HtmlAgilityPack.HtmlDocument();
		private Engine engine_;
		private Uri url_;
		private Dictionary<int, Timer> timers_ = new Dictionary<int, Timer>();
		private int nextTimer_ = 1;
		private Dictionary<HtmlNode, JsValue> clickHandlers_ = new Dictionary<HtmlNode, JsValue>();
		private StringBuilder written_;
		private bool loaded_;
		private bool disposed_;
		private int version_;

		/// <summary>
		/// Raised when a script run after the page loaded (a timer, a click, InvokeScript) has
		/// changed the page.
		/// </summary>
		public event EventHandler Changed;

		internal PlainHtmlDocument( PlainWebBrowser browser, string html, Uri url )
		{
			browser_ = browser;
			url_ = url;
			html_.LoadHtml( html );
			engine_ = new Engine( options => options.CatchClrExceptions() );
			engine_.SetValue( "external", browser.ObjectForScripting );
			engine_.SetValue( "document", new DocumentObject( this ) );
			engine_.SetValue( "setTimeout", new Func<JsValue, JsValue, int>( delegate( JsValue handler, JsValue delay ) { return StartTimer( handler, delay, false ); } ) );
			engine_.SetValue( "setInterval", new Func<JsValue, JsValue, int>( delegate( JsValue handler, JsValue delay ) { return StartTimer( handler, delay, true ); } ) );
			engine_.SetValue( "clearTimeout", new Action<int>( StopTimer ) );
			engine_.SetValue( "clearInterval", new Action<int>( StopTimer ) );
			// alert only writes the message to the log; a browser shows a dialog and waits until
			// the user closes it.
			engine_.SetValue( "alert", new Action<string>( delegate( string message ) { LOG.Info( "Page alert: " + message ); } ) );
			engine_.Execute( "var window = this;" );
		}

		public Uri Url { get { return url_; } }
		internal int Version { get { return version_; } }
		internal Engine Engine { get { return engine_; } }

		/// <summary>
		/// The body, or the whole page when it has none.
		/// </summary>
		public HtmlNode Root
		{
			get { return html_.DocumentNode.SelectSingleNode( "//body" ) ?? html_.DocumentNode; }
		}

		public string Html
		{
			get { return html_.DocumentNode.OuterHtml; }
		}

		public Rectangle BodyScrollRectangle
		{
			// The rectangle always starts at the origin and has the control's display size,
			// whatever the page's content size or scroll position, whereas a browser reports the
			// size of the content and how far it is scrolled.
			get { return new Rectangle( Point.Empty, browser_.DisplayRectangle.Size ); }
		}

		public void Write( string html )
		{
			DocumentWrite( html );
		}

		public object InvokeScript( string scriptName, object[] args )
		{
			JsValue result = RunEntry( delegate { return engine_.Invoke( scriptName, args ?? new object[0] ); } );
			return result.ToObject();
		}

		/// <summary>
		/// Runs the page's scripts in the order they stand, each one's document.write output
		/// standing in its place, then the page's onload code.
		/// </summary>
		internal void RunScripts()
		{
			RunScriptsIn( html_.DocumentNode );
			loaded_ = true;
			HtmlNode body = html_.DocumentNode.SelectSingleNode( "//body" );
			if ( body != null && body.Attributes["onload"] != null )
			{
				RunCode( body.Attributes["onload"].Value );
			}
			JsValue onload = engine_.GetValue( "onload" );
			if ( !onload.IsUndefined() && !onload.IsNull() )
			{
				Call( onload );
			}
		}

		private void RunScriptsIn( HtmlNode node )
		{
			HtmlNode child = node.FirstChild;
			while ( child != null )
			{
				HtmlNode next;
				if ( child.Name == "script" )
				{
					next = ExecuteScript( child );
				}
				else
				{
					RunScriptsIn( child );
					next = child.NextSibling;
				}
				child = next;
			}
		}

		/// <summary>
		/// Runs one script and puts what it wrote after it; returns the node to go on with, the
		/// first one written if any, so that scripts written are run too.
		/// </summary>
		private HtmlNode ExecuteScript( HtmlNode script )
		{
			string code = script.InnerHtml;
			string src = script.GetAttributeValue( "src", "" );
			if ( src.Length > 0 )
			{
				Uri source;
				// A src that does not name an existing local file runs as empty code, where a
				// browser would fetch the script over the network.
				code = Uri.TryCreate( url_, src, out source ) && source.IsFile && File.Exists( source.LocalPath )
					? File.ReadAllText( source.LocalPath ) : "";
			}
			written_ = new StringBuilder();
			RunCode( code );
			string written = written_.ToString();
			written_ = null;
			HtmlNode after = script;
			if ( written.Length > 0 )
			{
				HtmlNode holder = html_.CreateElement( "div" );
				holder.InnerHtml = written;
				foreach ( HtmlNode node in new List<HtmlNode>( holder.ChildNodes ) )
				{
					node.Remove();
					script.ParentNode.InsertAfter( node, after );
					after = node;
				}
			}
			return script.NextSibling;
		}

		/// <summary>
		/// While a script of the page is running, what it writes stands in its place; later, it
		/// is added to the end of the body.
		/// </summary>
		internal void DocumentWrite( string html )
		{
			if ( written_ != null )
			{
				written_.Append( html );
				return;
			}
			// When a browser's document.write is called after the page has loaded, it opens a new
			// document and clears the page first; this stub keeps the page and only adds to it.
			HtmlNode holder = html_.CreateElement( "div" );
			holder.InnerHtml = html;
			foreach ( HtmlNode node in new List<HtmlNode>( holder.ChildNodes ) )
			{
				node.Remove();
				Root.AppendChild( node );
			}
			Touch();
		}

		internal JsValue RunCode( string code )
		{
			try
			{
				return engine_.Evaluate( code );
			}
			catch ( Exception e )
			{
				LOG.Error( "Script error on " + url_ + ": " + e.Message );
				return JsValue.Undefined;
			}
		}

		private JsValue Call( JsValue handler )
		{
			if ( handler.IsString() )
			{
				return RunCode( handler.AsString() );
			}
			try
			{
				return engine_.Invoke( handler );
			}
			catch ( Exception e )
			{
				LOG.Error( "Script error on " + url_ + ": " + e.Message );
				return JsValue.Undefined;
			}
		}

		/// <summary>
		/// Runs script from outside the page's own loading, then says whether the page changed.
		/// </summary>
		private JsValue RunEntry( Func<JsValue> run )
		{
			int before = version_;
			JsValue result;
			try
			{
				result = run();
			}
			catch ( Exception e )
			{
				LOG.Error( "Script error on " + url_ + ": " + e.Message );
				result = JsValue.Undefined;
			}
			if ( version_ != before && loaded_ && Changed != null )
			{
				Changed( this, EventArgs.Empty );
			}
			return result;
		}

		internal void Touch()
		{
			version_++;
		}

		private int StartTimer( JsValue handler, JsValue delay, bool repeat )
		{
			int id = nextTimer_++;
			Timer timer = new Timer();
			timer.Interval = Math.Max( 1, delay.IsNumber() ? (int)delay.AsNumber() : 1 );
			timer.Tick += delegate
			{
				if ( !repeat )
				{
					StopTimer( id );
				}
				if ( !disposed_ )
				{
					RunEntry( delegate { return Call( handler ); } );
				}
			};
			timers_[id] = timer;
			timer.Start();
			return id;
		}

		private void StopTimer( int id )
		{
			Timer timer;
			if ( timers_.TryGetValue( id, out timer ) )
			{
				timers_.Remove( id );
				timer.Stop();
				timer.Dispose();
			}
		}

		/// <summary>
		/// A click on an element: its onclick handler runs with the element as this; unless it
		/// returned false, a "javascript:" href runs too. Returns the href to follow, if any.
		/// </summary>
		internal string Click( HtmlNode node )
		{
			string follow = null;
			RunEntry( delegate
			{
				JsValue result = JsValue.Undefined;
				JsValue handler;
				Element element = new Element( this, node );
				if ( clickHandlers_.TryGetValue( node, out handler ) )
				{
					result = engine_.Invoke( handler, element, new object[0] );
				}
				else if ( node.Attributes["onclick"] != null )
				{
					engine_.SetValue( "__clicked", element );
					result = RunCode( "(function() {\n" + node.Attributes["onclick"].Value + "\n}).call(__clicked)" );
				}
				string href = node.GetAttributeValue( "href", "" );
				if ( ( result.IsBoolean() && !result.AsBoolean() ) || href.Length == 0 || href == "#" )
				{
					return result;
				}
				if ( href.StartsWith( "javascript:" ) )
				{
					return RunCode( Uri.UnescapeDataString( href.Substring( "javascript:".Length ) ) );
				}
				follow = href;
				return result;
			} );
			return follow;
		}

		internal void SetClickHandler( HtmlNode node, JsValue handler )
		{
			if ( handler == null || handler.IsUndefined() || handler.IsNull() )
			{
				clickHandlers_.Remove( node );
			}
			else
			{
				clickHandlers_[node] = handler;
			}
		}

		internal JsValue GetClickHandler( HtmlNode node )
		{
			JsValue handler;
			return clickHandlers_.TryGetValue( node, out handler ) ? handler : JsValue.Null;
		}

		internal HtmlNode FindById( string id )
		{
			foreach ( HtmlNode node in html_.DocumentNode.Descendants() )
			{
				if ( node.NodeType == HtmlNodeType.Element && node.GetAttributeValue( "id", null ) == id )
				{
					return node;
				}
			}
			return null;
		}

		internal HtmlNode CreateElement( string tag )
		{
			return html_.CreateElement( tag.ToLower() );
		}

		internal HtmlNode DocumentElement
		{
			get { return html_.DocumentNode.SelectSingleNode( "//html" ) ?? html_.DocumentNode; }
		}

		public void Dispose()
		{
			disposed_ = true;
			foreach ( int id in new List<int>( timers_.Keys ) )
			{
				StopTimer( id );
			}
			engine_.Dispose();
		}
	}

	/// <summary>
	/// The page's document object as its scripts see it.
	/// </summary>
	public class DocumentObject
	{
		private PlainHtmlDocument document_;

		internal DocumentObject( PlainHtmlDocument document )
		{
			document_ = document;
		}

		/// <summary>
		/// Each read makes a new wrapper, so document.body === document.body is false in this stub,
		/// while a browser gives the same object both times.
		/// </summary>
		public Element body { get { return new Element( document_, document_.Root ); } }
		public Element documentElement { get { return new Element( document_, document_.DocumentElement ); } }

		public string title
		{
			get
			{
				HtmlNode title = document_.DocumentElement.SelectSingleNode( "//title" );
				return title == null ? "" : HtmlEntity.DeEntitize( title.InnerText );
			}
		}

		public Element getElementById( string id )
		{
			HtmlNode node = document_.FindById( id );
			return node == null ? null : new Element( document_, node );
		}

		public Element createElement( string tag )
		{
			return new Element( document_, document_.CreateElement( tag ) );
		}

		public void write( string html )
		{
			document_.DocumentWrite( html );
		}

		public void writeln( string html )
		{
			document_.DocumentWrite( html + "\n" );
		}
	}

	/// <summary>
	/// An element of the page as its scripts see it.
	/// </summary>
	public class Element
	{
		private PlainHtmlDocument document_;
		private HtmlNode node_;

		internal Element( PlainHtmlDocument document, HtmlNode node )
		{
			document_ = document;
			node_ = node;
		}

		internal HtmlNode Node { get { return node_; } }

		/// <summary>
		/// When the attribute is absent, id and className give null here, where a browser gives an
		/// empty string.
		/// </summary>
		public string id { get { return getAttribute( "id" ); } set { setAttribute( "id", value ); } }
		public string tagName { get { return node_.Name.ToUpper(); } }
		public string className { get { return getAttribute( "class" ); } set { setAttribute( "class", value ); } }
		/// <summary>
		/// href gives the attribute as written, where a browser gives a link's URL resolved against
		/// the page's address.
		/// </summary>
		public string href { get { return getAttribute( "href" ); } set { setAttribute( "href", value ); } }
		public string src { get { return getAttribute( "src" ); } set { setAttribute( "src", value ); } }
		public string value { get { return getAttribute( "value" ); } set { setAttribute( "value", value ); } }
		public Style style { get { return new Style( this ); } }

		public Element parentNode
		{
			get { return node_.ParentNode == null ? null : new Element( document_, node_.ParentNode ); }
		}

		public string innerHTML
		{
			get { return node_.InnerHtml; }
			set { node_.InnerHtml = value ?? ""; document_.Touch(); }
		}

		public string innerText
		{
			get { return HtmlEntity.DeEntitize( node_.InnerText ); }
			set
			{
				node_.RemoveAllChildren();
				node_.AppendChild( node_.OwnerDocument.CreateTextNode( HtmlEntity.Entitize( value ?? "" ) ) );
				document_.Touch();
			}
		}

		public string textContent
		{
			get { return innerText; }
			set { innerText = value; }
		}

		public JsValue onclick
		{
			get { return document_.GetClickHandler( node_ ); }
			set { document_.SetClickHandler( node_, value ); }
		}

		public string getAttribute( string name )
		{
			return node_.GetAttributeValue( name, null );
		}

		public void setAttribute( string name, string value )
		{
			node_.SetAttributeValue( name, value );
			document_.Touch();
		}

		public void removeAttribute( string name )
		{
			node_.Attributes.Remove( name );
			document_.Touch();
		}

		/// <summary>
		/// appendChild returns nothing here, so a script sees undefined; a browser returns the
		/// appended node.
		/// </summary>
		public void appendChild( Element child )
		{
			child.node_.Remove();
			node_.AppendChild( child.node_ );
			document_.Touch();
		}

		/// <summary>
		/// removeChild neither checks that the child belongs to this element nor returns it; a
		/// browser throws when it is not a child and otherwise returns the removed node.
		/// </summary>
		public void removeChild( Element child )
		{
			child.node_.Remove();
			document_.Touch();
		}

		public void click()
		{
			document_.Click( node_ );
		}

		/// <summary>
		/// Text shows no focus.
		/// </summary>
		public void focus()
		{
		}
	}

	/// <summary>
	/// The inline style of an element as its scripts see it.
	/// </summary>
	public class Style
	{
		private Element element_;

		internal Style( Element element )
		{
			element_ = element;
		}

		/// <summary>
		/// Only these six properties read and write the style attribute in this stub; a browser's
		/// style object has one for every CSS property.
		/// </summary>
		public string display { get { return Get( "display" ); } set { Set( "display", value ); } }
		public string visibility { get { return Get( "visibility" ); } set { Set( "visibility", value ); } }
		public string width { get { return Get( "width" ); } set { Set( "width", value ); } }
		public string height { get { return Get( "height" ); } set { Set( "height", value ); } }
		public string color { get { return Get( "color" ); } set { Set( "color", value ); } }
		public string backgroundColor { get { return Get( "background-color" ); } set { Set( "background-color", value ); } }

		private Dictionary<string, string> Read()
		{
			Dictionary<string, string> result = new Dictionary<string, string>();
			foreach ( string part in ( element_.getAttribute( "style" ) ?? "" ).Split( ';' ) )
			{
				int colon = part.IndexOf( ':' );
				if ( colon > 0 )
				{
					result[part.Substring( 0, colon ).Trim().ToLower()] = part.Substring( colon + 1 ).Trim();
				}
			}
			return result;
		}

		private string Get( string name )
		{
			string value;
			return Read().TryGetValue( name, out value ) ? value : "";
		}

		private void Set( string name, string value )
		{
			Dictionary<string, string> style = Read();
			if ( string.IsNullOrEmpty( value ) )
			{
				style.Remove( name );
			}
			else
			{
				style[name] = value;
			}
			StringBuilder text = new StringBuilder();
			foreach ( KeyValuePair<string, string> entry in style )
			{
				text.Append( entry.Key ).Append( ':' ).Append( entry.Value ).Append( ';' );
			}
			element_.setAttribute( "style", text.ToString() );
		}
	}
}
