using System.Collections.Generic;
using meldanix.helpers.externalinterfaces;
using meldanix.models.properties;
using meldanix.models.scriptlet;
using meldanix.models.scriptlet.controller;
using meldanix.models.scriptlet.loader;

namespace meldanix.models.messages
{
	/// <summary>
	/// The messages of the home page: the scriptlets of the message categories as the scriptlet
	/// loader hands them on (the downloaded ones only while downloaded content may be shown), each
	/// as a PanelMessage. The critical messages (Category.Message) are the support messages; the
	/// messages of downloaded categories are the IMS messages. A callback given with a request is
	/// called once, at the next change of the messages (a category loaded, a message viewed,
	/// internet access allowed or refused).
	/// </summary>
	public class MessageCollection : MessageCollectionInterface
	{
		private static readonly MessageCollection instance_ = new MessageCollection();

		private readonly object mutex_ = new object();
		private readonly Dictionary<string, List<PanelMessage>> categories_ = new Dictionary<string, List<PanelMessage>>();
		private readonly List<string> loading_ = new List<string>();
		private readonly HashSet<string> watchedGroups_ = new HashSet<string>();
		private List<ExecuteOperationDelegate> observers_ = new List<ExecuteOperationDelegate>();
		private readonly Dictionary<string, List<ExecuteCategoryOperationDelegate>> categoryObservers_ = new Dictionary<string, List<ExecuteCategoryOperationDelegate>>();

		private MessageCollection()
		{
			InternetAccess.RegisterIsAllowedObserver( ReloadAll );
		}

		public static MessageCollection Instance
		{
			get { return instance_; }
		}

		/// <summary>
		/// Loads the category's messages (again, when it is loaded already); onLoaded is called
		/// once they are in.
		/// </summary>
		public void LoadCategory( Category category, ExecuteOperationDelegate onLoaded )
		{
			lock ( mutex_ )
			{
				if ( !loading_.Contains( category.Name ) )
				{
					loading_.Add( category.Name );
				}
			}
			ScriptletLoader.Instance.LoadCategory( category, delegate( List<ViewableScriptlet> scriptlets )
			{
				Loaded( category, scriptlets );
				if ( onLoaded != null )
				{
					onLoaded();
				}
				return null;
			} );
		}

		public bool IsCategoryLoaded( string categoryId )
		{
			lock ( mutex_ )
			{
				return categories_.ContainsKey( categoryId );
			}
		}

		/// <summary>
		/// The messages of the category; onChange is called with its id once it changes.
		/// </summary>
		public List<PanelMessage> GetPanelMessages( string categoryId, ExecuteCategoryOperationDelegate onChange )
		{
			lock ( mutex_ )
			{
				if ( onChange != null )
				{
					List<ExecuteCategoryOperationDelegate> list;
					if ( !categoryObservers_.TryGetValue( categoryId, out list ) )
					{
						categoryObservers_[categoryId] = list = new List<ExecuteCategoryOperationDelegate>();
					}
					list.Add( onChange );
				}
				List<PanelMessage> messages;
				return categories_.TryGetValue( categoryId, out messages ) ? new List<PanelMessage>( messages ) : new List<PanelMessage>();
			}
		}

		/// <summary>
		/// The alert messages (critical or alert) that the user has not dismissed.
		/// </summary>
		public List<PanelMessage> GetAlertMessages( ExecuteOperationDelegate onChange )
		{
			return All( onChange ).FindAll( message => message.AlertType != MessageAlertType.None && !IsDismissed( message ) );
		}

		public List<ISummarizableMessage> GetAllNewMessages( ExecuteOperationDelegate onReload )
		{
			return All( onReload ).FindAll( message => message.IsNew && !IsDismissed( message ) ).ConvertAll( message => (ISummarizableMessage)message );
		}

		public List<ISummarizableMessage> GetAllSupportMessages( ExecuteOperationDelegate onReload )
		{
			return All( onReload ).FindAll( message => message.CategoryId == Category.Message.Name && !IsDismissed( message ) )
				.ConvertAll( message => (ISummarizableMessage)message );
		}

		public List<ISummarizableMessage> GetAllIMSMessages( ExecuteOperationDelegate onChange )
		{
			return All( onChange ).FindAll( message => IsDownloaded( message.CategoryId ) && !IsDismissed( message ) )
				.ConvertAll( message => (ISummarizableMessage)message );
		}

		/// <summary>
		/// Every message of the loaded categories; the critical messages are loaded the first
		/// time.
		/// </summary>
		private List<PanelMessage> All( ExecuteOperationDelegate onChange )
		{
			bool load;
			List<PanelMessage> all = new List<PanelMessage>();
			lock ( mutex_ )
			{
				if ( onChange != null )
				{
					observers_.Add( onChange );
				}
				load = !loading_.Contains( Category.Message.Name );
				foreach ( List<PanelMessage> messages in categories_.Values )
				{
					all.AddRange( messages );
				}
			}
			if ( load )
			{
				LoadCategory( Category.Message, null );
			}
			return all;
		}

		/// <summary>
		/// Internet access changed, and with it the downloaded messages that may be shown: every
		/// loaded category is handed on again.
		/// </summary>
		private void ReloadAll()
		{
			List<string> loaded;
			lock ( mutex_ )
			{
				loaded = new List<string>( categories_.Keys );
			}
			foreach ( string name in loaded )
			{
				Category category = Category.Lookup( name );
				if ( category != null )
				{
					LoadCategory( category, null );
				}
			}
		}

		private void Loaded( Category category, List<ViewableScriptlet> scriptlets )
		{
			List<PanelMessage> replaced = new List<PanelMessage>();
			List<PanelMessage> messages = new List<PanelMessage>();
			lock ( mutex_ )
			{
				List<PanelMessage> old;
				categories_.TryGetValue( category.Name, out old );
				foreach ( ViewableScriptlet viewable in scriptlets )
				{
					PanelMessage message = old == null ? null : old.Find( m => m.Name == viewable.Name && m.Scriptlet == viewable.Scriptlet );
					if ( message == null )
					{
						message = new PanelMessage( viewable.Scriptlet );
						message.NewMessageViewed += delegate { Changed( null ); };
					}
					messages.Add( message );
				}
				if ( old != null )
				{
					replaced = old.FindAll( m => !messages.Contains( m ) );
				}
				categories_[category.Name] = messages;
			}
			foreach ( PanelMessage message in replaced )
			{
				message.OnReplaced();
			}
			Changed( category.Name );
		}

		private void Changed( string categoryId )
		{
			List<ExecuteOperationDelegate> observers;
			List<ExecuteCategoryOperationDelegate> categoryObservers = null;
			lock ( mutex_ )
			{
				observers = observers_;
				observers_ = new List<ExecuteOperationDelegate>();
				if ( categoryId != null && categoryObservers_.TryGetValue( categoryId, out categoryObservers ) )
				{
					categoryObservers_.Remove( categoryId );
				}
			}
			if ( categoryObservers != null )
			{
				foreach ( ExecuteCategoryOperationDelegate onChange in categoryObservers )
				{
					onChange( categoryId );
				}
			}
			foreach ( ExecuteOperationDelegate onChange in observers )
			{
				onChange();
			}
		}

		/// <summary>
		/// The user closed the message's group for now (for some days, or for good); dismissing
		/// it later (or showing it again) is a change of the messages, watched once for each group
		/// until it comes.
		/// </summary>
		private bool IsDismissed( PanelMessage message )
		{
			bool firstRead;
			lock ( mutex_ )
			{
				firstRead = watchedGroups_.Add( message.Group );
			}
			ExecuteOperationDelegate onChange = delegate
			{
				lock ( mutex_ )
				{
					watchedGroups_.Remove( message.Group );
				}
				Changed( null );
			};
			bool dismissed = DismissFlag.Get( message.Group, firstRead ? onChange : null );
			return DismissFlag.IsRemindMeLater( message.Group ) || dismissed;
		}

		private static bool IsDownloaded( string categoryId )
		{
			Category category = Category.Lookup( categoryId );
			return category != null && category.IsDownloadedContent;
		}
	}
}
