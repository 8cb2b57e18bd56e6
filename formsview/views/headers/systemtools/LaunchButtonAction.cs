/*
 * Wraps another action, running a supplied callback first and then handing the wrapped action to
 * the main controller's action manager; header text and availability come from the wrapped action.
 */
using meldanix.controllers;
using PelviMex.Actions;

namespace formsview.views.headers.systemtools {
	class LaunchButtonAction : IActionConstructorParametersAsStrings, IAction {
		public delegate void AdditionalAction();
		AdditionalAction additional_;
		IAction subAction_;
		public LaunchButtonAction( IAction subAction, AdditionalAction additional ) {
			subAction_ = subAction;
			additional_ = additional;
		}
		
		public void Execute() {
			// The callback runs before the wrapped action is dispatched.
			additional_();
			MainController.Instance.ActionManager.Execute( subAction_ );
		}
		public string HeaderString { get { return subAction_.HeaderString; } }
		public bool CanExecute() { return subAction_.CanExecute(); }

		public string Full {
			get { return null; }
		}
		/// <summary>
		/// Gives the wrapped action's runtime type name followed by ",...".
		/// </summary>
		public string Partial { get { return subAction_.GetType().ToString() + ",..."; } }
	}
}
