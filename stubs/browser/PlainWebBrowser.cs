// Stands in for the Internet Explorer web browser control (System.Windows.Forms.WebBrowser) that
// shows the scriptlet pages: no renderer is rebuilt. The page is parsed with HtmlAgilityPack, its
// scripts run on Jint with ObjectForScripting as window.external over a small DOM of the parsed
// page (PlainHtmlDocument), and the control shows the page's text, with its links and buttons as
// links that run their onclick code or follow their href.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using HtmlAgilityPack;

namespace meldanix.stubs.browser
{
	public class PlainWebBrowser : Panel
	{
		// A label a line: Mono's LinkLabel cannot measure more than 32 pieces of text at once.
		private FlowLayoutPanel view_ = new FlowLayoutPanel();
		private string text_ = "";
		private PlainHtmlDocument document_;
		private Timer loadTimer_ = new Timer();
		private string pendingHtml_;
		private Uri pendingUrl_;
		private int renderedVersion_ = -1;

		public PlainWebBrowser()
		{
			view_.AutoSize = true;
			view_.Location = new Point( 0, 0 );
			view_.FlowDirection = FlowDirection.TopDown;
			view_.WrapContents = false;
			Controls.Add( view_ );
			AutoScroll = true;
			// Like the control it stands in for, the page is drawn on its own, not on what the
			// control lies on: black on white, as a page that sets no colours shows.
			BackColor = Color.White;
			ForeColor = Color.Black;
			ScrollBarsEnabled = true;
			AllowNavigation = true;
			// Like the control it stands in for, a page is loaded after the call that asks for it
			// returns, so the scripting object can be set in between.
			loadTimer_.Interval = 1;
			loadTimer_.Tick += delegate { loadTimer_.Stop(); LoadNow(); };
		}

		public bool AllowNavigation { get; set; }
		public bool AllowWebBrowserDrop { get; set; }
		public bool IsWebBrowserContextMenuEnabled { get; set; }
		public bool ScriptErrorsSuppressed { get; set; }
		public bool WebBrowserShortcutsEnabled { get; set; }
		public object ObjectForScripting { get; set; }

		public bool ScrollBarsEnabled
		{
			get { return AutoScroll; }
			set { AutoScroll = value; }
		}

		public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;

		/// <summary>
		/// The page shown; null until the first page has loaded.
		/// </summary>
		public PlainHtmlDocument Document
		{
			get { return document_; }
		}

		/// <summary>
		/// The text the page shows, as it is now.
		/// </summary>
		public string PageText
		{
			get { return text_; }
		}

		public string DocumentText
		{
			get { return pendingHtml_ ?? ( document_ == null ? "" : document_.Html ); }
			set { Load( value ?? "", new Uri( "about:blank" ) ); }
		}

		/// <summary>
		/// Loads a page from a file; there is no network, so any other address shows only itself.
		/// </summary>
		public void Navigate( Uri url )
		{
			if ( url.IsFile )
			{
				Load( File.ReadAllText( url.LocalPath ), url );
			}
			else
			{
				Load( "<html><body><p>" + HtmlEntity.Entitize( url.ToString() ) + "</p></body></html>", url );
			}
		}

		/// <summary>
		/// Runs a click on a link or button of the page, as a user's click does.
		/// </summary>
		public void ClickLink( HtmlNode node )
		{
			if ( document_ == null )
			{
				return;
			}
			string href = document_.Click( node );
			if ( href != null && AllowNavigation )
			{
				Uri target;
				if ( Uri.TryCreate( document_.Url, href, out target ) )
				{
					Navigate( target );
				}
			}
			Render();
		}

		public void ShowPrintDialog()
		{
			using ( PrintDocument print = new PrintDocument() )
			using ( PrintDialog dialog = new PrintDialog() )
			{
				print.PrintPage += delegate( object sender, PrintPageEventArgs e )
				{
					e.Graphics.DrawString( text_, Font, Brushes.Black, e.MarginBounds );
				};
				dialog.Document = print;
				if ( dialog.ShowDialog() == DialogResult.OK )
				{
					print.Print();
				}
			}
		}

		protected override void OnResize( EventArgs eventargs )
		{
			base.OnResize( eventargs );
			foreach ( Control line in view_.Controls )
			{
				line.MaximumSize = new Size( Math.Max( 1, ClientSize.Width ), 0 );
			}
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				loadTimer_.Dispose();
				if ( document_ != null )
				{
					document_.Dispose();
					document_ = null;
				}
			}
			base.Dispose( disposing );
		}

		private void Load( string html, Uri url )
		{
			pendingHtml_ = html;
			pendingUrl_ = url;
			loadTimer_.Stop();
			loadTimer_.Start();
		}

		private void LoadNow()
		{
			string html = pendingHtml_;
			Uri url = pendingUrl_;
			pendingHtml_ = null;
			if ( html == null )
			{
				return;
			}
			if ( document_ != null )
			{
				document_.Dispose();
			}
			document_ = new PlainHtmlDocument( this, html, url );
			document_.Changed += delegate { Render(); };
			document_.RunScripts();
			Render();
			if ( DocumentCompleted != null )
			{
				DocumentCompleted( this, new WebBrowserDocumentCompletedEventArgs( url ) );
			}
		}

		private void Render()
		{
			if ( document_ == null || document_.Version == renderedVersion_ )
			{
				return;
			}
			renderedVersion_ = document_.Version;
			List<KeyValuePair<int, HtmlNode>> links = new List<KeyValuePair<int, HtmlNode>>();
			List<int> lengths = new List<int>();
			string text = PageTextWriter.Write( document_.Root, links, lengths );
			text_ = text;
			view_.SuspendLayout();
			while ( view_.Controls.Count > 0 )
			{
				view_.Controls[0].Dispose();
			}
			int start = 0;
			foreach ( string line in text.Split( '\n' ) )
			{
				LinkLabel label = new LinkLabel();
				label.AutoSize = true;
				label.MaximumSize = new Size( Math.Max( 1, ClientSize.Width ), 0 );
				label.LinkBehavior = LinkBehavior.HoverUnderline;
				label.LinkClicked += OnLinkClicked;
				label.Text = line;
				label.Links.Clear();
				for ( int i = 0; i < links.Count; i++ )
				{
					if ( links[i].Key >= start && links[i].Key + lengths[i] <= start + line.Length )
					{
						label.Links.Add( links[i].Key - start, lengths[i], links[i].Value );
					}
				}
				view_.Controls.Add( label );
				start += line.Length + 1;
			}
			view_.ResumeLayout();
		}

		private void OnLinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
		{
			ClickLink( (HtmlNode)e.Link.LinkData );
		}
	}

	/// <summary>
	/// The text a page shows: the text of its body without scripts, styles and hidden elements,
	/// a line for each block, with the spans of its links and buttons.
	/// </summary>
	internal static class PageTextWriter
	{
		private static readonly HashSet<string> skipped_ = new HashSet<string> { "script", "style", "head", "title", "noscript", "#comment" };
		private static readonly HashSet<string> blocks_ = new HashSet<string> { "p", "div", "table", "tr", "ul", "ol", "li", "h1", "h2", "h3", "h4", "h5", "h6", "form", "center", "dl", "dt", "dd", "blockquote", "hr" };

		public static string Write( HtmlNode root, List<KeyValuePair<int, HtmlNode>> links, List<int> lengths )
		{
			StringBuilder text = new StringBuilder();
			Walk( root, text, links, lengths );
			return text.ToString().Trim();
		}

		internal static bool IsLink( HtmlNode node )
		{
			string type = node.GetAttributeValue( "type", "" ).ToLower();
			return node.Name == "a" || node.Name == "button"
				|| ( node.Name == "input" && ( type == "button" || type == "submit" ) )
				|| node.Attributes["onclick"] != null;
		}

		private static bool IsHidden( HtmlNode node )
		{
			string style = node.GetAttributeValue( "style", "" ).Replace( " ", "" ).ToLower();
			return style.Contains( "display:none" ) || style.Contains( "visibility:hidden" )
				|| ( node.Name == "input" && node.GetAttributeValue( "type", "" ).ToLower() == "hidden" );
		}

		private static void Walk( HtmlNode node, StringBuilder text, List<KeyValuePair<int, HtmlNode>> links, List<int> lengths )
		{
			foreach ( HtmlNode child in node.ChildNodes )
			{
				if ( child.NodeType == HtmlNodeType.Text )
				{
					AppendText( text, HtmlEntity.DeEntitize( child.InnerText ) );
					continue;
				}
				if ( child.NodeType != HtmlNodeType.Element || skipped_.Contains( child.Name ) || IsHidden( child ) )
				{
					continue;
				}
				bool block = blocks_.Contains( child.Name );
				if ( block || child.Name == "br" )
				{
					NewLine( text );
				}
				int start = text.Length;
				if ( child.Name == "input" )
				{
					AppendText( text, " " + child.GetAttributeValue( "value", "" ) + " " );
				}
				else if ( child.Name == "img" && child.GetAttributeValue( "alt", "" ).Length > 0 )
				{
					AppendText( text, child.GetAttributeValue( "alt", "" ) );
				}
				else
				{
					Walk( child, text, links, lengths );
				}
				if ( IsLink( child ) )
				{
					// The link is the text the element added, less the spaces around it.
					while ( start < text.Length && char.IsWhiteSpace( text[start] ) )
					{
						start++;
					}
					int end = text.Length;
					while ( end > start && char.IsWhiteSpace( text[end - 1] ) )
					{
						end--;
					}
					// A link inside another keeps its own span; the outer one is left out.
					if ( end > start && !links.Exists( delegate( KeyValuePair<int, HtmlNode> l ) { return l.Key >= start && l.Key < end; } ) )
					{
						links.Add( new KeyValuePair<int, HtmlNode>( start, child ) );
						lengths.Add( end - start );
					}
				}
				if ( block )
				{
					NewLine( text );
				}
			}
		}

		private static void AppendText( StringBuilder text, string value )
		{
			foreach ( char c in value )
			{
				if ( char.IsWhiteSpace( c ) )
				{
					if ( text.Length > 0 && text[text.Length - 1] != ' ' && text[text.Length - 1] != '\n' )
					{
						text.Append( ' ' );
					}
				}
				else
				{
					text.Append( c );
				}
			}
		}

		private static void NewLine( StringBuilder text )
		{
			while ( text.Length > 0 && text[text.Length - 1] == ' ' )
			{
				text.Length--;
			}
			if ( text.Length > 0 && text[text.Length - 1] != '\n' )
			{
				text.Append( '\n' );
			}
		}
	}
}
