using System;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet;
using meldanix.models.scriptlet.actions;
using meldanix.models.scriptlet.controller;
using PelviMex.Actions;
using PelviMex.AddOn;

namespace meldanix.models.messages
{
	/// <summary>
	/// A scriptlet that found something (a health or security issue), summed up as a message: its
	/// title, its group (the view-group attribute, else its name) and, for a health scriptlet, the
	/// system-health image the summary shows. Clicking it shows the scriptlet.
	/// </summary>
	public class ScriptletMessage : ISummarizableMessage
	{
		private static string systemHealthImage_;

		private Scriptlet scriptlet_;

		public event EventHandler NewMessageViewed;

		public static bool IsSystemHealthImageSet
		{
			get { return systemHealthImage_ != null; }
		}

		public static string SystemHealthImage
		{
			get { return systemHealthImage_; }
			set { systemHealthImage_ = value; }
		}

		public void InitializeFromScriptlet( Scriptlet scriptlet )
		{
			scriptlet_ = scriptlet;
		}

		public string Name
		{
			get { return scriptlet_.Name; }
		}

		public string Title
		{
			get { return scriptlet_.Value( "title" ); }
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
			get { return 0; }
		}

		/// <summary>
		/// A critical finding is a high-priority alert, a recommendation a low-priority one.
		/// </summary>
		public MessageAlertType AlertType
		{
			get
			{
				if ( scriptlet_.Status == ActionItemStatus.Critical )
				{
					return MessageAlertType.HIGH_PRIORITY;
				}
				return scriptlet_.Status == ActionItemStatus.Recommended ? MessageAlertType.LOW_PRIORITY : MessageAlertType.REGULAR;
			}
		}

		public string SummaryBackgroundImage
		{
			get { return scriptlet_.Value( "summary-background-image" ); }
		}

		public string SummaryOverlayImage
		{
			get
			{
				string image = scriptlet_.Value( "summary-overlay-image" );
				if ( image.Length == 0 && scriptlet_.Category == Category.HealthActionItem && systemHealthImage_ != null )
				{
					return systemHealthImage_;
				}
				return image;
			}
		}

		public bool IsNew
		{
			get { return !ViewFlag.Get( Name, null ); }
		}

		public DateTime ReceivedDate
		{
			get { return Storage.GetMessageReceivedDate( Name ); }
		}

		public IAction ClickAction
		{
			get { return ActionFactoryManager.Get.CreateShowScriptlet( scriptlet_.Category, Name ); }
		}
	}
}
