using System.Collections;
using System.Collections.Generic;
using PelviMex.Actions;

namespace meldanix.views.helpers
{
	/// <summary>
	/// The views' name for PelviMex.GAPI.Forms.ActionableElementHelper: a page's actionable
	/// controls, in groups, that it registers with GAPI.
	/// </summary>
	public class ActionableElementHelper : PelviMex.GAPI.Forms.ActionableElementHelper
	{
		public ActionableElementHelper( IList actionableElements, List<List<IAction>> actionSequencesToBringIntoView )
			: base( actionableElements, actionSequencesToBringIntoView )
		{
		}
	}
}
