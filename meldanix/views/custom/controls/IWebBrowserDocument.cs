using System.Drawing;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// The page an IWebBrowser shows: its HTML, the size of its body, writing to it and calling
	/// one of its script functions.
	/// </summary>
	public interface IWebBrowserDocument
	{
		string Html { get; }
		Rectangle BodyScrollRectangle { get; }
		void Write( string html );
		object InvokeScript( string scriptName, object[] args );
	}
}
