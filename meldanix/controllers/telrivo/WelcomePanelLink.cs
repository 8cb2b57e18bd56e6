using System.Collections.Generic;
using meldanix.models.messages;
using meldanix.models.properties;
using meldanix.models.scriptlet;
using meldanix.models.scriptlet.actions;

namespace meldanix.controllers.telrivo
{
	/// <summary>
	/// A link of the footer of the LTT Lite home page's welcome panel, which shows them in turn,
	/// each for TimerDelay milliseconds. The first tells the time of the last hardware scan (its
	/// text holds "{Time}") and opens the scan history; the others open a tab of the home page:
	/// the accessories, and while downloaded content is shown the messages.
	/// </summary>
	public class WelcomePanelLink
	{
		private static readonly List<ExecuteCategoryOperationDelegate> tabNavigators_ = new List<ExecuteCategoryOperationDelegate>();

		private readonly string text_;
		private readonly string categoryId_;

		private WelcomePanelLink( string text, string categoryId )
		{
			text_ = text;
			categoryId_ = categoryId;
		}

		public static double TimerDelay
		{
			get { return 10000; }
		}

		public static List<WelcomePanelLink> Load()
		{
			List<WelcomePanelLink> links = new List<WelcomePanelLink>();
			links.Add( new WelcomePanelLink( MeldanixLocalization.GetString( "Homebutton.systemscan.scandate" ) + ": {Time}", null ) );
			links.Add( new WelcomePanelLink( MeldanixLocalization.GetString( "homepage.welcome.link.accessories" ), Category.Accessories.Name ) );
			if ( TelrivoSettings.Get.GlobalDisplayContent )
			{
				links.Add( new WelcomePanelLink( MeldanixLocalization.GetString( "homepage.welcome.link.messages" ), LttLiteCategoryBar.MessagesCategoryId ) );
			}
			return links;
		}

		/// <summary>
		/// The home page's way to open one of its tabs, given the tab's category id.
		/// </summary>
		public static void RegisterForTabNavigation( ExecuteCategoryOperationDelegate navigate )
		{
			lock ( tabNavigators_ )
			{
				tabNavigators_.Add( navigate );
			}
		}

		public string Text
		{
			get { return text_; }
		}

		public bool IsLastScan
		{
			get { return categoryId_ == null; }
		}

		public void Launch()
		{
			if ( IsLastScan )
			{
				MainController.Instance.ActionManager.Execute( ActionFactoryManager.Get.CreateShowScanHistoryReportPage() );
				return;
			}
			List<ExecuteCategoryOperationDelegate> navigators;
			lock ( tabNavigators_ )
			{
				navigators = new List<ExecuteCategoryOperationDelegate>( tabNavigators_ );
			}
			foreach ( ExecuteCategoryOperationDelegate navigate in navigators )
			{
				navigate( categoryId_ );
			}
		}
	}
}
