using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using PelviMex.Actions;
using PelviMex.View;

namespace PelviMex.GAPI
{
	/// <summary>
	/// Publishes element infos to the automation client (meldanix.gapi.Provider) as text: each
	/// element's id, its actions one a line, its bounds, its descriptions ("Type=Text" lines) and
	/// the action sequences that make it usable.
	/// </summary>
	public class ClientGAPIProvider : IGAPIProvider
	{
		public void RevokeRegisteredElements(IEnumerable<IUIElementInfo2> elements)
		{
			foreach (IUIElementInfo2 element in elements)
			{
				meldanix.gapi.Provider.RevokeRegisteredElement(element.UIPath);
			}
		}

		/// <summary>
		/// Bracketed so the client applies all the updates as one batch.
		/// </summary>
		public void UpdateRegisteredElements(IEnumerable<IUIElementInfo2> elements)
		{
			meldanix.gapi.Provider.BeginRegistrationTransaction("GAPIProvider.UpdateRegisteredElements");
			RegisterElements(elements);
			meldanix.gapi.Provider.EndRegistrationTransaction("GAPIProvider.UpdateRegisteredElements");
		}

		public void BeginRegistrationTransaction(object instance, string methodOrEventDesc)
		{
			meldanix.gapi.Provider.BeginRegistrationTransaction(TransactionDescription(instance, methodOrEventDesc));
		}

		public void EndRegistrationTransaction(object instance, string methodOrEventDesc)
		{
			meldanix.gapi.Provider.EndRegistrationTransaction(TransactionDescription(instance, methodOrEventDesc));
		}

		public void RegisterElements(IEnumerable<IUIElementInfo2> elements)
		{
			foreach (IUIElementInfo2 info in elements)
			{
				var actions = new StringBuilder();
				var scriptletElement = info as ScriptletElementInfo;
				if (scriptletElement != null)
				{
					actions.Append(ActionText(scriptletElement.ScriptletElement)).Append("\n");
				}
				else if (info.Actions != null)
				{
					// A control whose action is not set (a link its style leaves without one) has none.
					foreach (IAction action in info.Actions.Where(a => a != null))
					{
						actions.Append(ActionText(action)).Append("\n");
					}
				}

				var descriptions = new StringBuilder();
				foreach (IDescription d in info.Descriptions)
				{
					descriptions.Append(d.Type.Name).Append("=").Append(d.Text).Append("\n");
				}

				// Sequences are separated by a blank line; an element usable as it is has none.
				var makeUseable = new StringBuilder();
				List<IEnumerable<IAction>> sequences = info.ActionSequencesToMakeUseable.ToList();
				for (int i = 0; i < sequences.Count; i++)
				{
					if (i > 0)
					{
						makeUseable.Append("\n");
					}
					foreach (IAction action in sequences[i])
					{
						makeUseable.Append(ActionText(action)).Append("\n");
					}
				}

				IPositionedRectangle b = info.Bounds;
				meldanix.gapi.Provider.RegisterElement(info.UIPath, actions.ToString(),
					"X=" + b.X + ", Y=" + b.Y + ", W=" + b.Width + ", H=" + b.Height,
					descriptions.ToString(), makeUseable.ToString());
			}
		}

		/// <summary>
		/// "ChangeType,Reflection,Module.dll,Namespace.Type(args)": a page action changes the Page,
		/// a subpage action the Subpage, anything else a HardwareTestResult, unless the action
		/// states its own change type. The arguments are the action's own (Partial) when it gives
		/// them, none when it has a parameterless constructor, and "???" otherwise.
		/// </summary>
		public static string ActionText(IAction action)
		{
			bool changesPage = action is IPageAction;
			bool changesSubpage = action is ISubpageAction;
			if (changesPage && changesSubpage)
			{
				throw new Exception("One action changing both the page and the subpages is currently not supported.");
			}
			ActionChangeTypes changeType = action is IActionChangeType ? (action as IActionChangeType).ActionChangeType
				: changesPage ? ActionChangeTypes.Page
				: changesSubpage ? ActionChangeTypes.Subpage
				: ActionChangeTypes.HardwareTestResult;

			Type type = action.GetType();
			string arguments = action is IActionConstructorParametersAsStrings ? (action as IActionConstructorParametersAsStrings).Partial
				: type.GetConstructor(Type.EmptyTypes) != null ? "" : null;
			return changeType + ",Reflection," + type.Module.Name + "," + type.FullName + (arguments != null ? "(" + arguments + ")" : "(???)");
		}

		/// <summary>
		/// An element drawn by a scriptlet runs in the client's page: "None,ScriptletSpecified,
		/// Scriptlet,Action", or "None,ScriptletUnspecified,Action" when no scriptlet is named.
		/// </summary>
		public static string ActionText(meldanix.helpers.externalinterfaces.gapi.GapiDataInterface scriptletElement)
		{
			return string.IsNullOrEmpty(scriptletElement.Scriptlet)
				? ActionChangeTypes.None + ",ScriptletUnspecified," + scriptletElement.Action
				: ActionChangeTypes.None + ",ScriptletSpecified," + scriptletElement.Scriptlet + "," + scriptletElement.Action;
		}

		/// <summary>
		/// The same instance and text give the same description, so a Begin and its End match.
		/// </summary>
		private static string TransactionDescription(object instance, string methodOrEventDesc)
		{
			PropertyInfo nameProperty = instance.GetType().GetProperty("Name");
			string name = nameProperty != null ? nameProperty.GetValue(instance, null) as string : null;
			return "Instance Type: " + instance.GetType() + " Method or event description: " + methodOrEventDesc
				+ (name == null ? "" : " Instance Name: " + name);
		}
	}
}
