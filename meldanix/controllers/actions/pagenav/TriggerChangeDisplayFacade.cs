using System.Drawing;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet;
using meldanix.models.scriptlet.loader;

namespace meldanix.controllers.actions.pagenav
{
	/// <summary>
	/// The displayer a page gives the scriptlet loader when it shows the scriptlets itself: a
	/// scriptlet's trigger change goes to the page's delegate, everything else to the displayer
	/// behind it (none: styles are unknown and nothing is displayed there).
	/// </summary>
	public class TriggerChangeDisplayFacade : ScriptletDisplayer
	{
		private readonly ScriptletDisplayer displayer_;
		private readonly TriggerValueChangeDelegate onTriggerChange_;

		public TriggerChangeDisplayFacade( ScriptletDisplayer displayer, TriggerValueChangeDelegate onTriggerChange )
		{
			displayer_ = displayer;
			onTriggerChange_ = onTriggerChange;
		}

		public void ScriptletTriggerValueChanged( object scriptlet, bool newValue )
		{
			Scriptlet s = scriptlet as Scriptlet;
			if ( s != null )
			{
				onTriggerChange_( s, newValue );
			}
		}

		public string GetStyleName( string scriptletName )
		{
			return displayer_ == null ? null : displayer_.GetStyleName( scriptletName );
		}

		public void SetStyleName( string scriptletName, string styleName )
		{
			if ( displayer_ != null )
			{
				displayer_.SetStyleName( scriptletName, styleName );
			}
		}

		public void DisplayScriptlet( object scriptlet )
		{
			if ( displayer_ != null )
			{
				displayer_.DisplayScriptlet( scriptlet );
			}
		}

		public JavaScriptQueueInterface JavaScriptQueue
		{
			get { return displayer_ == null ? null : displayer_.JavaScriptQueue; }
		}

		public string GetWebPageContentsForDebugging()
		{
			return displayer_ == null ? "" : displayer_.GetWebPageContentsForDebugging();
		}

		public Point PointToScreen( Point point )
		{
			return displayer_ == null ? point : displayer_.PointToScreen( point );
		}
	}
}
