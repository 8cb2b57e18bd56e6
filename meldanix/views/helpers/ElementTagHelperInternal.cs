using System.Windows.Forms;
using PelviMex.AddOn;
using meldanix.controllers;

namespace meldanix.views.helpers
{
	/// <summary>
	/// Runs the action tagged on a control (an ElementTagHelper in its Tag).
	/// </summary>
	public static class ElementTagHelperInternal
	{
		public static void ExecuteActionOfTaggedElement( Control element )
		{
			MainController.Instance.ActionManager.Execute( ElementTagHelper.IActionFromTaggedElement( element ) );
		}
	}
}
