using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using meldanix.helpers.externalinterfaces.gapi;
using PelviMex.Actions;
using PelviMex.View;

namespace PelviMex.GAPI
{
	/// <summary>
	/// An element a scriptlet draws in its page, as its script reports it (position relative to
	/// the control that shows the page). It has no action of its own: the client runs the
	/// scriptlet's action in the page.
	/// </summary>
	public class ScriptletElementInfo : IUIElementInfo2
	{
		private readonly List<IDescription> descriptions;
		private readonly List<IEnumerable<IAction>> actionSequencesToMakeUseable = new List<IEnumerable<IAction>>();

		/// <summary>
		/// An element of no size gets the sequences that bring it into view, as other elements do.
		/// </summary>
		public ScriptletElementInfo(GapiDataInterface scriptletElement, Control container, List<List<IAction>> actionSequencesToBringIntoView)
		{
			ScriptletElement = scriptletElement;
			UIPath = GAPIProvider.FullIdFromParentAndShortId(container, scriptletElement.Type + ":" + scriptletElement.Id);
			Point location = container.PointToScreen(new Point(scriptletElement.X, scriptletElement.Y));
			Bounds = new PositionedRectangle(location.X, location.Y, scriptletElement.Width, scriptletElement.Height);
			descriptions = GAPIProvider.DescriptionListFromInstanceAndDisplayedText(scriptletElement, scriptletElement.Text).Cast<IDescription>().ToList();
			if (scriptletElement.Width == 0 && scriptletElement.Height == 0 && actionSequencesToBringIntoView != null)
			{
				actionSequencesToMakeUseable.AddRange(actionSequencesToBringIntoView);
			}
		}

		public GapiDataInterface ScriptletElement { get; private set; }

		public string UIPath { get; private set; }

		public IPositionedRectangle Bounds { get; private set; }

		public IEnumerable<IAction> Actions
		{
			get { return Enumerable.Empty<IAction>(); }
		}

		public IEnumerable<IEnumerable<IAction>> ActionSequencesToMakeUseable
		{
			get { return actionSequencesToMakeUseable; }
		}

		public IEnumerable<IDescription> Descriptions
		{
			get { return descriptions; }
		}

		public string Id
		{
			get { return UIPath; }
		}

		public string Name
		{
			get { return ScriptletElement.Id; }
		}

		public object Element
		{
			get { return ScriptletElement; }
		}

		public UIElementSignificance Significance
		{
			get { return UIElementSignificance.detail; }
		}

		public ITypeProvider AddOn
		{
			get { return null; }
		}
	}
}
