using meldanix.models.properties;
using PelviMex.Actions;

namespace meldanix.models.messages
{
	/// <summary>
	/// Shows the first new panel message of the home page; there is nothing to do when no message
	/// is new.
	/// </summary>
	public class NavigateToNewPanelMessage : IAction
	{
		public void Execute()
		{
			PanelMessage first = NewMessage();
			if ( first != null )
			{
				PanelMessage.NavigateTo( first );
			}
		}

		public string HeaderString
		{
			get
			{
				PanelMessage first = NewMessage();
				return first == null ? "" : first.Title;
			}
		}

		public bool CanExecute()
		{
			return NewMessage() != null;
		}

		private static PanelMessage NewMessage()
		{
			foreach ( object message in MessageCollection.Instance.GetAllNewMessages( null ) )
			{
				PanelMessage panel = message as PanelMessage;
				if ( panel != null )
				{
					return panel;
				}
			}
			return null;
		}
	}
}
