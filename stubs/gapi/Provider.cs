// Stand-in for the outside automation client (a test driver such as GTE, in another process)
// that receives what GAPI publishes: meldanix.gapi.Provider, the client connection GAPI calls.
// No client runs here, so HasClient is false and every call is dropped until a caller attaches
// one with Connect. An attached client keeps the elements registered with it by id; the changes
// made inside registration transactions reach it together, when no begun transaction is left open.
using System;
using System.Collections.Generic;

namespace meldanix.gapi
{
	public static class Provider
	{
		/// <summary>
		/// One element as the client holds it: the texts GAPI sent.
		/// </summary>
		public class Element
		{
			public string Id;
			public string Actions;
			public string Bounds;
			public string Descriptions;
			public string ActionSequencesToMakeUseable;
		}

		private static readonly object sync = new object();
		private static bool connected;
		private static readonly Dictionary<string, Element> elements = new Dictionary<string, Element>();
		private static readonly List<string> transactions = new List<string>();
		private static readonly List<Action> pending = new List<Action>();

		/// <summary>
		/// A client attaches, with no element known to it.
		/// </summary>
		public static void Connect()
		{
			lock (sync)
			{
				connected = true;
				elements.Clear();
				transactions.Clear();
				pending.Clear();
			}
		}

		public static void Disconnect()
		{
			lock (sync)
			{
				connected = false;
			}
		}

		public static bool HasClient()
		{
			lock (sync)
			{
				return connected;
			}
		}

		/// <summary>
		/// The elements the client holds now, by id.
		/// </summary>
		public static Dictionary<string, Element> Elements
		{
			get
			{
				lock (sync)
				{
					return new Dictionary<string, Element>(elements);
				}
			}
		}

		/// <summary>
		/// Registering an id again replaces what the client held for it.
		/// </summary>
		public static void RegisterElement(string id, string actions, string bounds, string descriptions, string actionSequencesToMakeUseable)
		{
			var element = new Element { Id = id, Actions = actions, Bounds = bounds, Descriptions = descriptions, ActionSequencesToMakeUseable = actionSequencesToMakeUseable };
			Apply(() => elements[id] = element);
		}

		public static void RevokeRegisteredElement(string id)
		{
			Apply(() => elements.Remove(id));
		}

		public static void BeginRegistrationTransaction(string description)
		{
			lock (sync)
			{
				if (connected)
				{
					transactions.Add(description);
				}
			}
		}

		/// <summary>
		/// Ends a begun transaction of the same description, the latest one; transactions may end
		/// in another order than they began (an expander's update ends after the page's expand-all
		/// that began it).
		/// </summary>
		public static void EndRegistrationTransaction(string description)
		{
			lock (sync)
			{
				if (!connected)
				{
					return;
				}
				int begun = transactions.LastIndexOf(description);
				if (begun < 0)
				{
					throw new InvalidOperationException("Registration transaction ended that was not begun: " + description);
				}
				transactions.RemoveAt(begun);
				if (transactions.Count == 0)
				{
					foreach (Action change in pending)
					{
						change();
					}
					pending.Clear();
				}
			}
		}

		private static void Apply(Action change)
		{
			lock (sync)
			{
				if (!connected)
				{
					return;
				}
				if (transactions.Count > 0)
				{
					pending.Add(change);
				}
				else
				{
					change();
				}
			}
		}
	}
}
