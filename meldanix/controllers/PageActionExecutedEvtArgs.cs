using System;
using PelviMex.Actions;

namespace meldanix.controllers
{
	/// <summary>
	/// The page action that ActionManager has just run.
	/// </summary>
	public class PageActionExecutedEvtArgs : EventArgs
	{
		private readonly IPageAction pageAction_;

		public PageActionExecutedEvtArgs( IPageAction pageAction )
		{
			pageAction_ = pageAction;
		}

		public IPageAction PageAction
		{
			get { return pageAction_; }
		}
	}
}
