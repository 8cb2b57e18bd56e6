using System;
using System.Collections.Generic;
using System.Globalization;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet;
using meldanix.models.scriptlet.controller;
using PelviMex.Actions;

namespace meldanix.models.messages
{
	/// <summary>
	/// A message shown as a panel of the home page, read from the attributes of its scriptlet:
	/// title, body, background-image, summary-background-image, summary-overlay-image, marketing,
	/// view-group (its group, the scriptlet's name when absent), alert-type ("critical", "alert"
	/// or none) and its buttons, button.1.text and button.1.action, button.2.text... It is new
	/// until the user has viewed it.
	/// </summary>
	public class PanelMessage : ISummarizableMessage
	{
		private static readonly List<ExecuteMessageOperationDelegate> navigators_ = new List<ExecuteMessageOperationDelegate>();

		private readonly Scriptlet scriptlet_;

		public event EventHandler Replaced;
		public event EventHandler NewMessageViewed;

		public PanelMessage( Scriptlet scriptlet )
		{
			scriptlet_ = scriptlet;
		}

		/// <summary>
		/// The pages that show a message when it is asked for (by its summary, or as the next new
		/// one).
		/// </summary>
		public static void RegisterForNavigation( ExecuteMessageOperationDelegate navigate )
		{
			lock ( navigators_ )
			{
				navigators_.Add( navigate );
			}
		}

		internal static void NavigateTo( PanelMessage message )
		{
			List<ExecuteMessageOperationDelegate> navigators;
			lock ( navigators_ )
			{
				navigators = new List<ExecuteMessageOperationDelegate>( navigators_ );
			}
			foreach ( ExecuteMessageOperationDelegate navigate in navigators )
			{
				navigate( message );
			}
		}

		public string Name
		{
			get { return scriptlet_.Name; }
		}

		internal Scriptlet Scriptlet
		{
			get { return scriptlet_; }
		}

		public string CategoryId
		{
			get { return scriptlet_.Category == null ? "" : scriptlet_.Category.Name; }
		}

		public string Title
		{
			get { return scriptlet_.Value( "title" ); }
		}

		public string Body
		{
			get { return scriptlet_.Value( "body" ); }
		}

		public string BackgroundImage
		{
			get { return scriptlet_.Value( "background-image" ); }
		}

		public string SummaryBackgroundImage
		{
			get { return scriptlet_.Value( "summary-background-image" ); }
		}

		public string SummaryOverlayImage
		{
			get { return scriptlet_.Value( "summary-overlay-image" ); }
		}

		public string Group
		{
			get
			{
				string group = scriptlet_.Value( "view-group" );
				return group.Length == 0 ? Name : group;
			}
		}

		public double Priority
		{
			get { return scriptlet_.Priority; }
		}

		public double Marketing
		{
			get
			{
				double marketing;
				return double.TryParse( scriptlet_.Value( "marketing" ), NumberStyles.Float, CultureInfo.InvariantCulture, out marketing ) ? marketing : 0;
			}
		}

		public MessageAlertType AlertType
		{
			get
			{
				switch ( scriptlet_.Value( "alert-type" ).ToLowerInvariant() )
				{
					case "critical": return MessageAlertType.Critical;
					case "alert": return MessageAlertType.Alert;
					default: return MessageAlertType.None;
				}
			}
		}

		/// <summary>
		/// Each button's text and the action it launches.
		/// </summary>
		public List<Pair<string, string>> Buttons
		{
			get
			{
				List<Pair<string, string>> buttons = new List<Pair<string, string>>();
				for ( int i = 1; scriptlet_.Values.ContainsKey( "button." + i + ".text" ); i++ )
				{
					buttons.Add( new Pair<string, string>( scriptlet_.Value( "button." + i + ".text" ), scriptlet_.Value( "button." + i + ".action" ) ) );
				}
				return buttons;
			}
		}

		public DateTime ReceivedDate
		{
			get { return Storage.GetMessageReceivedDate( Name ); }
		}

		public bool IsNew
		{
			get { return !ViewFlag.Get( Name, null ); }
		}

		/// <summary>
		/// Shows this message.
		/// </summary>
		public IAction ClickAction
		{
			get { return new ShowPanelMessage( this ); }
		}

		/// <summary>
		/// The user has seen the message.
		/// </summary>
		public void Viewed()
		{
			bool wasNew = IsNew;
			ViewFlag.Set( Name, true );
			EventHandler viewed = NewMessageViewed;
			if ( wasNew && viewed != null )
			{
				viewed( this, EventArgs.Empty );
			}
		}

		/// <summary>
		/// Runs a button's action (a scriptlet address: a page, a program, a web page...).
		/// </summary>
		public void Launch( string action )
		{
			ActionFactoryInterface factory = meldanix.models.scriptlet.actions.ActionFactoryManager.Get;
			factory.ExecuteAction( factory.CreateExecuteScriptletUrl( action ) );
		}

		internal void OnReplaced()
		{
			EventHandler replaced = Replaced;
			if ( replaced != null )
			{
				replaced( this, EventArgs.Empty );
			}
		}

		private class ShowPanelMessage : IAction
		{
			private readonly PanelMessage message_;

			public ShowPanelMessage( PanelMessage message )
			{
				message_ = message;
			}

			public void Execute()
			{
				NavigateTo( message_ );
			}

			public string HeaderString
			{
				get { return message_.Title; }
			}

			public bool CanExecute()
			{
				return true;
			}
		}
	}
}
