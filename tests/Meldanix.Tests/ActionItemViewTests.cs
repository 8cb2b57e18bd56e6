using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using meldanix.controllers;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet;
using meldanix.models.scriptlet.external;
using meldanix.models.scriptlet.loader;
using meldanix.views.pages.actionitemview;
using PelviMex.SystemInformation;
using Xunit;

namespace Meldanix.Tests
{
	/// <summary>
	/// The action-item view of a category: the action items of the PelviMex.AddOns add-ons of the category, with
	/// their status, above the category's scriptlets.
	/// </summary>
	public class ActionItemViewTests : IDisposable
	{
		/// <summary>
		/// The GUID in "N" format is 32 hex digits with no hyphens, so each instance gets a
		/// separate folder; Dispose deletes it recursively.
		/// </summary>
		private readonly string folder_ = Path.Combine( Path.GetTempPath(), "actionitems-" + Guid.NewGuid().ToString( "N" ) );
		/// <summary>
		/// Read when the field is initialised, before the constructor changes the directory, so
		/// Dispose can restore it.
		/// </summary>
		private readonly string oldDirectory_ = Environment.CurrentDirectory;

		public ActionItemViewTests()
		{
			Directory.CreateDirectory( folder_ );
			Environment.CurrentDirectory = folder_;
			// The loader reaches this controller, which reports the caller as the UI thread.
			MainControllerStorage.Set( new MainThread() );
		}

		public void Dispose()
		{
			// The snapshot lives on a shared instance, so it is cleared here or the next test
			// would see it.
			PelviMex.Core.Instance.SystemInformation = null;
			Environment.CurrentDirectory = oldDirectory_;
			Directory.Delete( folder_, true );
		}

		[Fact]
		public void TheHealthViewListsTheHealthAddOnsWithTheirStatus()
		{
			var devices = new Devices();
			devices.Add( "Battery", new Dictionary<string, string> { { "BatteryName", "Main battery" }, { "BatteryHealthInternal", "2" } } );
			devices.Add( "System", new Dictionary<string, string> { { "TotalMemory", "1536 MB" } } );
			PelviMex.Core.Instance.SystemInformation = new SystemInformationSnapshot( devices );
			// The view type is found by its full name in the controller's assembly.
			Type viewType = typeof( MainController ).Assembly.GetType( "formsview.views.pages.actionitemview.ActionItemView" );

			// The NonPublic flag lets CreateInstance find a non-public constructor that takes the
			// Category.
			using ( var view = (Control)Activator.CreateInstance( viewType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { Category.HealthActionItem }, null ) )
			{
				// ToDictionary throws on a repeated row name, so two rows with one Name fail the
				// test.
				Dictionary<string, string> rows = Rows( view ).ToDictionary( row => row.Name, row => row.Text );

				// Sorting the keys makes the row order in the view irrelevant; exactly these six
				// rows must exist.
				Assert.Equal( new[] { "BatteryStatusAddOn", "DefragmentHardDriveAddOn", "HardwareCheckAddOn", "MicrosoftSystemRestoreAddOn", "MicrosoftUpdateAddOn", "PerformanceAddOn" },
					rows.Keys.OrderBy( name => name ) );
				// Only the end of the text is checked; with BatteryHealthInternal "2" the battery
				// row must report a problem.
				Assert.EndsWith( ": Problem found", rows["BatteryStatusAddOn"] );
				// With 1536 MB of total memory, the performance row must ask for attention.
				Assert.EndsWith( ": Attention recommended", rows["PerformanceAddOn"] );
			}
		}

		private static IEnumerable<Expander> Rows( Control control )
		{
			foreach ( Control child in control.Controls )
			{
				// The exact type comparison skips Expander subclasses, and the loop below still
				// descends into a matched row, so nested rows are yielded too.
				if ( child.GetType() == typeof( Expander ) )
				{
					yield return (Expander)child;
				}
				foreach ( Expander row in Rows( child ) )
				{
					yield return row;
				}
			}
		}

		/// <summary>
		/// The main controller as the scriptlet loader reaches it: the test's thread.
		/// </summary>
		private class MainThread : MainControllerInterface
		{
			public void AssertIsMainUIThread() { }
			public bool IsMainUIThread { get { return true; } }
			public object DynamicCodeRunnerAsObject() { return null; }
			/// <summary>
			/// Runs the work synchronously on the calling thread; queued asynchronous work at the
			/// next line is dropped.
			/// </summary>
			public void Invoke( ExecuteOperationDelegate eod ) { eod(); }
			public void QueueAsynchronousProcess( ExecuteOperationDelegate eod ) { }
			public object ScriptletLoaderAsObject() { return ScriptletLoader.Instance; }
			public void RegisterAllOffersLoadedEventUnsafe( string source, ExecuteOperationWithArg evt ) { }
			public bool GetCommandLineOptionFromString( string option ) { return false; }
			public bool IsAppRunningInBackground() { return false; }
			public bool UseScriptlets1 { get { return true; } }
			public bool ExitInitiated { get { return false; } }
		}
	}
}
