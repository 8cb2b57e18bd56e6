/*
 * Opens a new ErrorReportForm modally and blocks until it is closed; CacheAction reports false and
 * CanExecute always reports true.
 */
using System;
using PelviMex.Actions;
using formsview.views.windows.errorreportform;

namespace formsview.controllers.actions.utility
{
	class ShowErrorReportForm : IAction
	{
		#region IAction Members
		public void Execute()
		{
			ErrorReportForm frm = new ErrorReportForm();
			frm.ShowDialog();
		}

		public Boolean CacheAction()
		{
			return false;
		}

		public String HeaderString
		{
			get { return "Error Report Form"; }
		}

		public Boolean CanExecute()
		{
			return true;
		}
		#endregion

	}
}
