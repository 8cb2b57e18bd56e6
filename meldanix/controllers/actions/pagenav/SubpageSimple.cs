using PelviMex.Actions;

namespace meldanix.controllers.actions.pagenav
{
	/// <summary>
	/// The action of a link that changes part of its page (expand all, collapse all): the page
	/// makes the change itself when the link is clicked; the action names the link and the
	/// change (Update) for the action manager and for an automation client.
	/// </summary>
	public class SubpageSimple : ISubpageAction
	{
		private readonly object update_;
		private readonly string text_;

		/// <summary>
		/// name is the link's; the page finds its link by it.
		/// </summary>
		public SubpageSimple( string name, object update, string text )
		{
			update_ = update;
			text_ = text;
		}

		public object Update
		{
			get { return update_; }
		}

		public void Execute()
		{
		}

		public string HeaderString
		{
			get { return text_; }
		}

		public bool CanExecute()
		{
			return true;
		}
	}
}
