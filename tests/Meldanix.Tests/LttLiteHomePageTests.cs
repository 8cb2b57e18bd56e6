/*
 * Tests the LTT Lite home page's category bar, its coverflow control and the layout of its
 * messages panel. The coverflow type and the page's private fields are reached through reflection.
 * The layout test runs inside the start-up helpers with a registry setting turned on and removes
 * that setting afterwards. It returns one string of yes/no checks, which the test compares as a
 * whole.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using meldanix.controllers.telrivo;
using meldanix.models.properties;
using meldanix.models.scriptlet.controller;
using Microsoft.Win32;
using Xunit;

namespace Meldanix.Tests
{
	/// <summary>
	/// The LTT Lite home page: its category bar of message tabs, and the messages panel of its last tab.
	/// </summary>
	public class LttLiteHomePageTests
	{
		[Fact]
		public void OnlyAnotherTabOfTheBarChangesTheSelection()
		{
			using ( var bar = new LttLiteCategoryBar() )
			{
				// The method name is spelled as declared.
				bar.InitalizeCategories();
				int changes = 0;
				bar.SelectionChanged += delegate { changes++; };

				// An unknown id leaves the selection empty and raises no event.
				bar.SelectCategory( "no such tab" );
				Assert.Equal( "", bar.SelectedCategoryId );
				bar.SelectCategory( "accessories" );
				// Selecting the same tab a second time raises no second event.
				bar.SelectCategory( "accessories" );

				Assert.Equal( "accessories", bar.SelectedCategoryId );
				Assert.Equal( 1, changes );
			}
		}

		[Fact]
		public void AMessageRemovedBeforeItsSlideIsCapturedLeavesTheCoverflowAsItWas()
		{
			// The coverflow type is loaded by name, and CreateInstance with true allows a
			// non-public constructor.
			Type coverflowType = typeof( LttLiteCategoryBar ).Assembly.GetType( "formsview.views.custom.controls.webbrowser.WebBrowserCoverflow" );
			using ( var coverflow = (Control)Activator.CreateInstance( coverflowType, true ) )
			{
				coverflowType.GetMethod( "SetNumberOfSlides" ).Invoke( coverflow, new object[] { 2 } );
				// Removes a slide before any slide has been captured; no child control is expected
				// afterwards.
				coverflowType.GetMethod( "RemoveAt" ).Invoke( coverflow, new object[] { 1 } );

				Assert.Empty( coverflow.Controls );
			}
		}

		[Fact]
		public void OnAPageSmallerThanDesignedTheMessagesPanelAndAfterADismissalItsLinkToShowThemAgainLieInside()
		{
			// The "smaller: " prefix shows that the page really was below its designed height when
			// the checks passed.
			Assert.Equal( "smaller: panel in page True, link in panel True, link at its text True", StartTests.ShownInTheStyle( "LTTLite", ShowTheMessagesTabAndDismiss ) );
		}

		private static void ShowTheMessagesTabAndDismiss()
		{
			// Turned on so that the page shows content; the finally block deletes the value again.
			new Setting( "TELRIVO_GLOBAL_DISPLAY_CONTENT" ).BoolValue = true;
			try
			{
				StartTests.StartInTheStyle( delegate {
					Control home = StartTests.Page();
					( (LttLiteCategoryBar)Field( home, "categoryBar" ) ).SelectCategory( "messages" );
					Control panel = (Control)Field( home, "summaryPanel" );
					// Dismissing a message makes the panel offer its link to show dismissed
					// messages.
					DismissFlag.Set( "AMessage", true );
					LinkLabel link = (LinkLabel)Field( panel, "showDismissedLink" );
					// The link's text is aligned right: its middle lies half the text's width from the right.
					int middle = link.Width - TextRenderer.MeasureText( link.Text, link.Font ).Width / 2;
					// PointInLink answers null when no link lies at the point, so non-null means
					// the text is clickable at its middle, 5 pixels from the top.
					object linkAtText = typeof( LinkLabel ).GetMethod( "PointInLink", BindingFlags.Instance | BindingFlags.NonPublic ).Invoke( link, new object[] { middle, 5 } );
					// Clears the dismissal so it does not carry over to other tests.
					DismissFlag.ResetAllDismissedFlags();
					// 416 is the height compared against to decide whether the page was smaller
					// than designed.
					return ( home.Height < 416 ? "smaller: " : "" ) + "panel in page " + home.ClientRectangle.Contains( panel.Bounds ) +
						", link in panel " + panel.ClientRectangle.Contains( link.Bounds ) + ", link at its text " + ( linkAtText != null );
				} );
			}
			finally
			{
				using ( RegistryKey key = Registry.LocalMachine.OpenSubKey( Setting.REGISTRY_KEY, true ) )
				{
					key.DeleteValue( "TELRIVO_GLOBAL_DISPLAY_CONTENT", false );
				}
			}
		}

		private static object Field( Control control, string name )
		{
			return control.GetType().GetField( name, BindingFlags.Instance | BindingFlags.NonPublic ).GetValue( control );
		}
	}
}
