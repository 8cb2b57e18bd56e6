/*
 * Renders the log as one HTML string and shows it in a browser control with navigation and the
 * context menu turned off. Log walks the script's multi-pass test runs in index order and starts a
 * new heading and table whenever the device guid differs from the previous run's. Runs of one
 * device therefore share a table only when they are adjacent. Every text taken from the script or
 * the localization goes through E for HTML encoding, and every timestamp goes through Time.
 */
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;
using asapi;
using meldanix.models.properties;
using meldanix.views.custom.controls;

namespace meldanix.views.pages.testing.scriptresult
{
	/// <summary>
	/// The detailed log of a finished script, as a page in a window: the script and its overall
	/// result, then for each device its tests with the result of every pass, the pass's start and
	/// end, and the error code of a failed test.
	/// </summary>
	public class DetailedHTMLTestLogForm : Form
	{
		public DetailedHTMLTestLogForm( Script script, Device device )
		{
			Text = MeldanixLocalization.GetString( "TestResultsPage.helpCtrLogLink" );
			Size = new Size( 700, 500 );
			MinimizeBox = false;
			ShowInTaskbar = false;
			IWebBrowser browser = WebBrowserAdapaterFactory.CreateInstance();
			browser.Dock = DockStyle.Fill;
			browser.IsWebBrowserContextMenuEnabled = false;
			browser.AllowNavigation = false;
			browser.DocumentText = Log( script, device );
			Controls.Add( browser.GetControl() );
		}

		private static string Log( Script script, Device device )
		{
			StringBuilder html = new StringBuilder( "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"></head><body>" );
			// The heading is the device's name when a device is given, and the script's
			// description when it is null.
			html.Append( "<h2>" ).Append( E( device != null ? device.name() : script.description() ) ).Append( "</h2>" );
			html.Append( "<p>" ).Append( E( MeldanixLocalization.GetString( "overallResult" ) ) ).Append( ": <b>" )
				.Append( E( script.result().localizedName() ) ).Append( "</b></p>" );
			string lastDevice = null;
			for ( uint i = 0; i < script.multiPassTestRunCount(); i++ )
			{
				MultiPassTestRun run = script.multiPassTestRunAtIndex( i );
				TestRunSpec spec = run.testRunSpec();
				if ( spec.device().guid() != lastDevice )
				{
					// A table is closed before the next one opens; the first device has none to
					// close.
					if ( lastDevice != null )
					{
						html.Append( "</table>" );
					}
					lastDevice = spec.device().guid();
					html.Append( "<h3>" ).Append( E( spec.device().deviceType().localizedDescription() + " - " + spec.device().name() ) ).Append( "</h3><table border=\"1\" cellspacing=\"0\" cellpadding=\"3\">" );
				}
				for ( uint pass = 0; pass < run.passes(); pass++ )
				{
					TestResult result = run.resultForPass( pass );
					// Columns are test, 1-based pass number, result, start, end and error code.
					html.Append( "<tr><td>" ).Append( E( spec.test().localizedName() ) ).Append( "</td><td>" ).Append( pass + 1 )
						.Append( "</td><td>" ).Append( E( result.localizedName() ) ).Append( "</td><td>" )
						.Append( run.isPassNotStarted( pass ) ? "" : Time( run.startTimeForPass( pass ) ) ).Append( "</td><td>" )
						.Append( run.isPassCompleted( pass ) ? Time( run.endTimeForPass( pass ) ) : "" ).Append( "</td><td>" )
						.Append( result.operatorEquals( TestResult.FAIL() ) ? E( run.getErrorCode() ) : "" ).Append( "</td></tr>" );
				}
			}
			// Closes the last table; with no runs, no table was opened.
			if ( lastDevice != null )
			{
				html.Append( "</table>" );
			}
			return html.Append( "</body></html>" ).ToString();
		}

		private static string Time( uint unixTime )
		{
			// Counts seconds from the Unix epoch in UTC and shows them in local time in the
			// general "G" format; for example, 60 is one minute after midnight, 1 January 1970
			// UTC.
			return new System.DateTime( 1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc ).AddSeconds( unixTime ).ToLocalTime().ToString( "G" );
		}

		private static string E( string text )
		{
			return WebUtility.HtmlEncode( text );
		}
	}
}
