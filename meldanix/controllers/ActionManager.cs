using System;
using System.Threading;
using meldanix.helpers.externalinterfaces;
using meldanix.views.layouts;
using PelviMex.Actions;

namespace meldanix.controllers
{
	/// <summary>
	/// Runs every user command. A page action becomes the current action as it runs, then is
	/// recorded in the page history (when it asks), sets the link panel and footer as it needs, and
	/// is announced to the headers and panels through OnPageActionExecuted.
	/// </summary>
	public class ActionManager
	{
		private static readonly MeldanixLog LOG = MeldanixLog.GetLogger( typeof(ActionManager) );

		private readonly PageHistory pageHistory_ = new PageHistory();
		private IPageAction currentAction_;

		public event EventHandler<PageActionExecutedEvtArgs> OnPageActionExecuted;

		public PageHistory PageHistory
		{
			get { return pageHistory_; }
		}

		/// <summary>
		/// The page action run last, or null before the first.
		/// </summary>
		public IPageAction CurrentAction
		{
			get { return currentAction_; }
		}

		public void Execute( IAction action )
		{
			if ( !action.CanExecute() )
			{
				LOG.Debug( "Action refused to run: " + action.GetType().Name );
				return;
			}
			IPageAction pageAction = action as IPageAction;
			// A page reads the action that opens it (its title) while it is built.
			if ( pageAction != null )
			{
				currentAction_ = pageAction;
			}
			action.Execute();

			if ( pageAction == null )
			{
				return;
			}
			if ( pageAction.RecordInHistory )
			{
				// A cloneable action keeps state of its run; the history keeps a copy of it as it
				// is now, which runs afresh when the user comes back.
				ICloneable cloneable = action as ICloneable;
				pageHistory_.Add( action, cloneable != null ? (IAction)cloneable.Clone() : action );
			}

			MainController.Instance.ViewController.SetLinkPanelVisibility( pageAction.NeedsLinkPanelHidden ? PanelVisibility.HIDDEN : PanelVisibility.VISIBLE );
			MainController.Instance.ViewController.SetFooterVisibility( pageAction.NeedsFooterHidden ? PanelVisibility.HIDDEN : PanelVisibility.VISIBLE );

			EventHandler<PageActionExecutedEvtArgs> handler = OnPageActionExecuted;
			if ( handler != null )
			{
				handler( this, new PageActionExecutedEvtArgs( pageAction ) );
			}
		}

		/// <summary>
		/// Runs the action on a worker thread, outside the page history.
		/// </summary>
		public void ExecuteAsBackgroundWork( IAction action )
		{
			ThreadPool.QueueUserWorkItem( delegate {
				if ( action.CanExecute() )
				{
					action.Execute();
				}
			} );
		}
	}
}
