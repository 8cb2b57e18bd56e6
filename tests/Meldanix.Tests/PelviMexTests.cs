/*
 * Tests the PelviMex add-on loader on a given system information snapshot and GAPI's publishing of
 * page elements. Add-ons load on a snapshot of hand-built devices placed in the shared
 * PelviMex.Core instance, and their statuses are read by the add-on's type name. Loading needs
 * metadata first and the add-ons second. The GAPI tests connect meldanix.gapi.Provider, register
 * elements through element containers and read the published text from the provider's element
 * table, then disconnect in finally. Dispose clears the shared system information and the firewall
 * registry key, so that one test's state does not reach the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.GAPI;
using PelviMex.Loader;
using PelviMex.SystemInformation;
using PelviMex.Utilities.AddOn;
using Xunit;

namespace Meldanix.Tests
{
	/// <summary>
	/// The PelviMex add-on runtime (the loader and the PelviMex.AddOns add-ons on the system information given)
	/// and GAPI, which publishes the pages' actionable elements to the automation client.
	/// </summary>
	public class PelviMexTests : IDisposable
	{
		private const string FirewallKey = @"SYSTEM\CurrentControlSet\Services\SharedAccess\Parameters\FirewallPolicy\StandardProfile";

		public void Dispose()
		{
			// SystemInformation is shared through the Core singleton, so it is reset after each
			// test.
			PelviMex.Core.Instance.SystemInformation = null;
			Registry.LocalMachine.DeleteSubKeyTree( FirewallKey, false );
		}

		/// <summary>
		/// Loads the PelviMex.AddOns add-ons on a machine whose devices are the ones given (section, properties).
		/// </summary>
		private static AddOnLoader LoadOn( params KeyValuePair<string, Dictionary<string, string>>[] devices )
		{
			// Builds the snapshot first, because the add-ons read it while loading.
			var gathered = new Devices();
			foreach ( var device in devices )
			{
				gathered.Add( device.Key, device.Value );
			}
			PelviMex.Core.Instance.SystemInformation = new SystemInformationSnapshot( gathered );
			var loader = new AddOnLoader();
			// Metadata is loaded before the add-ons, the order every test here keeps.
			loader.BeginLoadingMetadataFromAssemblies();
			loader.BeginLoadingAddOns();
			return loader;
		}

		/// <summary>
		/// Takes names and values in pairs; Device("Battery", "BatteryName", "Main battery",
		/// "BatteryHealthInternal", "0") gives two properties, and an odd count throws at i + 1.
		/// </summary>
		private static KeyValuePair<string, Dictionary<string, string>> Device( string section, params string[] namesAndValues )
		{
			var properties = new Dictionary<string, string>();
			for ( int i = 0; i < namesAndValues.Length; i += 2 )
			{
				properties[namesAndValues[i]] = namesAndValues[i + 1];
			}
			return new KeyValuePair<string, Dictionary<string, string>>( section, properties );
		}

		private static ActionItemStatus StatusOf<TCategory>( AddOnLoader loader, string addOn )
		{
			// Single requires exactly one item of that type name in the category.
			return loader.GetActionItems( typeof(TCategory) ).Single( item => item.GetType().Name == addOn ).Status;
		}

		[Fact]
		public void TheLoaderFindsTheAddOnsByTheirAttributes()
		{
			var loader = new AddOnLoader();

			loader.BeginLoadingMetadataFromAssemblies();

			// The list does not include the three add-ons declared at the end of this file; only a
			// loader given this test assembly finds those.
			Assert.Equal( new[] {
				"AntiVirusAddOn", "BatteryStatusAddOn", "DefragmentHardDriveAddOn", "DisabledDeviceAlertsAddOn",
				"DriveSpaceManagerAddOn", "FileSharingAddOn", "FirewallAddOn", "HardwareCheckAddOn",
				"MicrosoftSystemRestoreAddOn", "MicrosoftUpdateAddOn", "NetworkAddOn", "PasswordsAddOn",
				"PerfAndConfigurationAddOn", "PerformanceAddOn", "PrinterSharingAddOn", "ScreenSaverAddOn",
				"SystemInformationAddOn", "TestADeviceAddOn" }, loader.AddOnTypes.Select( t => t.Name ).OrderBy( n => n ) );
		}

		[Fact]
		public void AddOnsThatWaitForTheSystemInformationLoadAfterItIsGathered()
		{
			// No snapshot is set, so the loader has to gather the system information itself.
			PelviMex.Core.Instance.SystemInformation = null;
			var loader = new AddOnLoader();
			var order = new List<string>();
			bool gatheredFirst = true;
			loader.AddOnLoaded += addOn => {
				var item = addOn.ProvideType<SingletonActionItemBase>();
				order.Add( item.GetType().Name );
				// Checks, for each add-on whose OnAfterLoaded declares dependencies, whether the
				// system information already exists when it loads.
				if ( item.GetType().GetMethod( "OnAfterLoaded" ).IsDefined( typeof(DependenciesAttribute), true ) )
				{
					gatheredFirst &= PelviMex.Core.Instance.SystemInformation != null;
				}
			};
			loader.BeginLoadingMetadataFromAssemblies();

			loader.BeginLoadingAddOns();

			Assert.Equal( 18, order.Count );
			// The first three are compared sorted, because the order among them is not fixed.
			Assert.Equal( new[] { "DefragmentHardDriveAddOn", "DriveSpaceManagerAddOn", "TestADeviceAddOn" }, order.Take( 3 ).OrderBy( n => n ) );
			Assert.True( gatheredFirst );
			Assert.Equal( new[] { "DisabledDeviceAlertsAddOn", "TestADeviceAddOn", "SystemInformationAddOn" },
				loader.GetActionItems( typeof(DiagnosticsCategoryType) ).Select( item => item.GetType().Name ) );
		}

		[Fact]
		public void AnAddOnWaitsForTheAddOnsItDependsOnAndOneWhoseGoalIsNeverReachedDoesNotLoad()
		{
			// Given this test assembly, the loader sees only the three add-ons below.
			var loader = new AddOnLoader( typeof(PelviMexTests).Assembly );
			var order = new List<string>();
			loader.AddOnLoaded += addOn => order.Add( addOn.ProvideType<SingletonActionItemBase>().GetType().Name );
			loader.BeginLoadingMetadataFromAssemblies();

			loader.BeginLoadingAddOns();

			// StrandedAddOn depends on string, which no add-on provides, so it never loads;
			// LaterAddOn waits for EarlierAddOn.
			Assert.Equal( new[] { "EarlierAddOn", "LaterAddOn" }, order );
		}

		[Theory]
		[InlineData( "0", ActionItemStatus.Pass )]
		[InlineData( "1", ActionItemStatus.Warning )]
		[InlineData( "2", ActionItemStatus.Fail )]
		public void TheBatteryStatusFollowsTheBatterysHealth( string health, ActionItemStatus status )
		{
			// Health 0, 1 and 2 map to pass, warning and fail.
			var loader = LoadOn( Device( "Battery", "BatteryName", "Main battery", "BatteryHealthInternal", health ) );

			Assert.Equal( status, StatusOf<HealthCategoryType>( loader, "BatteryStatusAddOn" ) );
		}

		[Fact]
		public void ASecondBatteryInRedFailsTheStatus()
		{
			// The worst battery decides, so a second battery at 2 fails the status.
			var loader = LoadOn( Device( "Battery", "BatteryName", "Main battery", "BatteryHealthInternal", "0" ),
				Device( "Battery", "BatteryName", "Second battery", "BatteryHealthInternal", "2" ) );

			Assert.Equal( ActionItemStatus.Fail, StatusOf<HealthCategoryType>( loader, "BatteryStatusAddOn" ) );
		}

		[Fact]
		public void ABatteryThatTellsNothingOfItselfFails()
		{
			// A battery without a name fails even with a good health value.
			var loader = LoadOn( Device( "Battery", "BatteryHealthInternal", "0" ) );

			Assert.Equal( ActionItemStatus.Fail, StatusOf<HealthCategoryType>( loader, "BatteryStatusAddOn" ) );
		}

		[Fact]
		public void TheMemoryStatusWarnsBelowTwoGigabytes()
		{
			// One value is given with an MB suffix and one as a bare number; both forms must be
			// read.
			Assert.Equal( ActionItemStatus.Warning, StatusOf<HealthCategoryType>( LoadOn( Device( "System", "TotalMemory", "1536 MB" ) ), "PerformanceAddOn" ) );
			Assert.Equal( ActionItemStatus.Pass, StatusOf<HealthCategoryType>( LoadOn( Device( "System", "TotalMemory", "4294967296" ) ), "PerformanceAddOn" ) );
		}

		[Fact]
		public void TheFirewallPassesOnlyWhenTheRegistryEnablesIt()
		{
			// Without the firewall key, the firewall add-on fails.
			Assert.Equal( ActionItemStatus.Fail, StatusOf<SecurityCategoryType>( LoadOn(), "FirewallAddOn" ) );

			using ( RegistryKey key = Registry.LocalMachine.CreateSubKey( FirewallKey ) )
			{
				key.SetValue( "EnableFirewall", 1 );
			}

			Assert.Equal( ActionItemStatus.Pass, StatusOf<SecurityCategoryType>( LoadOn(), "FirewallAddOn" ) );
		}

		[Fact]
		public void GapiPublishesAPagesElementAndRevokesItWhenTheTransactionEnds()
		{
			// The program starts without an automation client, so the pages leave GAPI alone (a
			// client attached later still receives what the provider publishes).
			Assert.False( GAPIProvider.IsEnabled );
			// Connecting attaches the automation client that receives what the provider publishes.
			meldanix.gapi.Provider.Connect();
			try
			{
				var page = new UserControl { Name = "page" };
				var button = new Button { Name = "ok", Text = "OK", Tag = new ElementTagHelper( new ElementTagWithAction( new OkAction() ) ) };
				page.Controls.Add( button );
				// Declared first so the lambda can refer to the container it is passed to.
				ElementContainer container = null;
				container = new ElementContainer( () => container.AddElementInfo( PelviMex.GAPI.Forms.GAPIProviderHelper.CreateUIElementInfo( button ) ) );
				// The id is the path of type:name pairs from the page down to the button.
				string id = "System.Windows.Forms.UserControl:page/Button:ok";

				GAPIProvider.BeginRegistrationTransaction( page, "ShowPage" );
				container.InitAndRegisterElementInfos();
				// The element is published only when the transaction ends.
				GAPIProvider.EndRegistrationTransaction( page, "ShowPage" );

				meldanix.gapi.Provider.Element element = meldanix.gapi.Provider.Elements[id];
				Assert.Equal( "HardwareTestResult,Reflection," + typeof(OkAction).Module.Name + "," + typeof(OkAction).FullName + "()\n", element.Actions );
				Assert.Equal( "DisplayedText=OK\n", element.Descriptions );

				GAPIProvider.BeginRegistrationTransaction( page, "HidePage" );
				container.RevokeElementInfos();
				// Revoking inside a transaction leaves the element published until the transaction
				// ends.
				Assert.True( meldanix.gapi.Provider.Elements.ContainsKey( id ) );
				GAPIProvider.EndRegistrationTransaction( page, "HidePage" );

				Assert.False( meldanix.gapi.Provider.Elements.ContainsKey( id ) );
			}
			finally
			{
				meldanix.gapi.Provider.Disconnect();
			}
		}

		[Fact]
		public void AnElementAScriptletDrawsInAnExpanderIsPublishedWithTheScriptletsAction()
		{
			Assert.False( GAPIProvider.IsEnabled );
			meldanix.gapi.Provider.Connect();
			try
			{
				var page = new UserControl { Name = "page" };
				var expander = new Expander { Name = "battery", Tag = new ElementTagHelper( new ElementTagWithAction( new OkAction() ) ) };
				page.Controls.Add( expander );
				var drawn = new ScriptletElement { Id = "run", Type = "Button", Text = "Run", Scriptlet = "Battery", Action = "runTest()", X = 10, Y = 20, Width = 50, Height = 15 };
				// The helper starts with no controls; the expander is added as a type group.
				var helper = new PelviMex.GAPI.Forms.ActionableElementHelper( new List<Control>(), null );
				helper.AddActionableElementToTypeGroup( expander );
				// Replaces the elements of the expander's group, named by its Name, with the
				// element the scriptlet drew.
				helper.ReplaceActionableElementsToGroup( expander.Name, new[] { new ScriptletElementHolder( drawn, expander ) }, typeof(Expander).FullName );
				ElementContainer container = null;
				container = new ElementContainer( () => helper.AddElementInfosToContainer( container ) );

				container.InitAndRegisterElementInfos();

				// The scriptlet element's id continues the path through the expander.
				var element = meldanix.gapi.Provider.Elements[typeof(UserControl).FullName + ":page/" + typeof(Expander).FullName + ":battery/Button:run"];
				// The actions name the scriptlet and its action call instead of a reflected type.
				Assert.Equal( "None,ScriptletSpecified,Battery,runTest()\n", element.Actions );
				// Only width and height are compared; the position part of the bounds is left out.
				Assert.Equal( "W=50, H=15", element.Bounds.Substring( element.Bounds.IndexOf( "W=" ) ) );
			}
			finally
			{
				meldanix.gapi.Provider.Disconnect();
			}
		}

		[Fact]
		public void APageActionIsPublishedAsAPageChangeWithTheArgumentsItGives()
		{
			// The page action's Partial text is used as the argument in the published action.
			Assert.Equal( "Page,Reflection," + typeof(ShowNamedPage).Module.Name + "," + typeof(ShowNamedPage).FullName + "(\"Health\")",
				ClientGAPIProvider.ActionText( new ShowNamedPage() ) );
		}

		/// <summary>
		/// An expander as the action item pages have: its element infos form the group of its name.
		/// </summary>
		public class Expander : Panel, IElementInfoGroupContainer
		{
			public PelviMex.View.IUIElementInfo2 GetGAPIProviderElementInfo( List<List<IAction>> actionSequencesToBringIntoView )
			{
				return PelviMex.GAPI.Forms.GAPIProviderHelper.CreateUIElementInfo( this, null, actionSequencesToBringIntoView );
			}

			/// <summary>
			/// The group is named after the control, which is how the group is found by
			/// expander.Name.
			/// </summary>
			public string ElementInfoGroupName
			{
				get { return Name; }
			}
		}

		/// <summary>
		/// Holds an element a scriptlet drew in an expander, as the action item pages hold them.
		/// </summary>
		public class ScriptletElementHolder : IElementInfoGroupContainer
		{
			private readonly meldanix.helpers.externalinterfaces.gapi.GapiDataInterface drawn;
			private readonly Control expander;

			public ScriptletElementHolder( meldanix.helpers.externalinterfaces.gapi.GapiDataInterface drawn, Control expander )
			{
				this.drawn = drawn;
				this.expander = expander;
			}

			public PelviMex.View.IUIElementInfo2 GetGAPIProviderElementInfo( List<List<IAction>> actionSequencesToBringIntoView )
			{
				return new ScriptletElementInfo( drawn, expander, actionSequencesToBringIntoView );
			}

			public string ElementInfoGroupName
			{
				// Null because the holder belongs to the expander's group instead of forming one
				// of its own.
				get { return null; }
			}
		}

		public class ScriptletElement : meldanix.helpers.externalinterfaces.gapi.GapiDataInterface
		{
			public int X { get; set; }
			public int Y { get; set; }
			public int Width { get; set; }
			public int Height { get; set; }
			public string Text { get; set; }
			public string Id { get; set; }
			public string Type { get; set; }
			public string Action { get; set; }
			public string Scriptlet { get; set; }
		}

		/// <summary>
		/// An action that does nothing and can always run, used where only its type matters.
		/// </summary>
		public class OkAction : IAction
		{
			public void Execute()
			{
			}

			public string HeaderString
			{
				get { return "OK"; }
			}

			public bool CanExecute()
			{
				return true;
			}
		}

		public class ShowNamedPage : OkAction, IPageAction, IActionConstructorParametersAsStrings
		{
			public bool RecordInHistory
			{
				get { return true; }
			}

			public bool NeedsFooterHidden
			{
				get { return false; }
			}

			public bool NeedsLinkPanelHidden
			{
				get { return false; }
			}

			public string Partial
			{
				// The argument text that appears inside the parentheses of the published action.
				get { return "\"Health\""; }
			}

			public string Full
			{
				get { return null; }
			}
		}
	}

	[Singleton]
	internal class LaterAddOn : SingletonActionItemBase
	{
		/// <summary>
		/// LaterAddOn must not load before EarlierAddOn has.
		/// </summary>
		[Dependencies( typeof(EarlierAddOn) )]
		public override void OnAfterLoaded()
		{
		}
	}

	[Singleton]
	internal class EarlierAddOn : SingletonActionItemBase
	{
	}

	[Singleton]
	internal class StrandedAddOn : SingletonActionItemBase
	{
		/// <summary>
		/// string is no add-on, so this dependency is never met and Status is never set here.
		/// </summary>
		[Dependencies( typeof(string) )]
		public override void OnAfterLoaded()
		{
			Status = ActionItemStatus.Pass;
		}
	}
}
