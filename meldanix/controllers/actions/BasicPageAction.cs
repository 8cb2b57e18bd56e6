using PelviMex.Actions;

namespace meldanix.controllers.actions
{
	/// <summary>
	/// A page action recorded in the page history that keeps the footer and the link panel as
	/// they are, unless a subclass asks to hide them.
	/// </summary>
	public abstract class BasicPageAction : IPageAction
	{
		public abstract void Execute();

		public abstract string HeaderString { get; }

		public virtual bool CanExecute()
		{
			return true;
		}

		public virtual bool RecordInHistory
		{
			get { return true; }
		}

		public virtual bool NeedsFooterHidden
		{
			get { return false; }
		}

		public virtual bool NeedsLinkPanelHidden
		{
			get { return false; }
		}
	}
}
