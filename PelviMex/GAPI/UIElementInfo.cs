/*
 * Holds a fixed snapshot of one UI element: its path, actions, screen bounds, descriptions and the
 * action sequences that would make it usable. Identity and equality rest only on the path string,
 * so two snapshots of the same element compare equal whatever their bounds. The other
 * IUIElementInfo2 members return null, Unknown or default values.
 */
using System;
using System.Collections.Generic;
using PelviMex.View;

namespace PelviMex.GAPI
{
	class UIElementInfo : IUIElementInfo2
	{
		public UIElementInfo(string id, PositionedRectangle bounds, List<UIElementDescription> descriptions, List<List<Actions.IAction>> actionSequencesToEnable, List<List<Actions.IAction>> actionSequencesToBringIntoView)
		{
			this.Id = id;
			this.Bounds = bounds;
			foreach (var desc in descriptions)
			{
				this.descriptions.Add(desc);
			}
            // Copies the caller's list so the AddRange below does not change it.
            var newActions = actionSequencesToEnable != null ? new List<List<Actions.IAction>>(actionSequencesToEnable) : null;
			// A zero-size box is how GAPIProviderHelper marks an element clipped out of its scroll
			// area, so only then are the bring-into-view sequences appended after the enable
			// sequences. For example, two enable sequences plus one bring-into-view sequence give
			// three entries, with the enable ones first.
			if (Bounds.Height == 0 && Bounds.Width == 0 && actionSequencesToBringIntoView != null)
			{
                if(newActions == null){
                    newActions = new List<List<Actions.IAction>>(actionSequencesToBringIntoView);
                }else{
                    newActions.AddRange(actionSequencesToBringIntoView);
                }
			}
            if (newActions != null)
            {
                foreach (var actionSequence in newActions)
                {
                    this.actionSequencesToMakeUseable.Add(actionSequence);
                }
            }
        }
        /// <summary>
        /// Only this overload sets Actions; the other constructor leaves it null.
        /// </summary>
        public UIElementInfo(string id, List<Actions.IAction> actions, PositionedRectangle bounds, List<UIElementDescription> descriptions, List<List<Actions.IAction>> actionSequencesToEnable, List<List<Actions.IAction>> actionSequencesToBringIntoView) : this(id, bounds, descriptions, actionSequencesToEnable, actionSequencesToBringIntoView)
        {
            this.Actions = actions;
        }

		/// <summary>
		/// Only Id is compared, and it is read from both operands, so a null operand on either side
		/// throws.
		/// </summary>
		public static bool operator ==(UIElementInfo lhs, UIElementInfo rhs)
		{
			return lhs.Id == rhs.Id;
		}
		public static bool operator !=(UIElementInfo lhs, UIElementInfo rhs)
		{
			return lhs.Id != rhs.Id;
		}

		/// <summary>
		/// Matches this Id against the other object's UIPath, which for a UIElementInfo is the same
		/// string.
		/// </summary>
		public static bool operator ==(UIElementInfo lhs, IUIElementInfo2 rhs)
		{
			return lhs.Id == rhs.UIPath;
		}
		public static bool operator !=(UIElementInfo lhs, IUIElementInfo2 rhs)
		{
			return lhs.Id != rhs.UIPath;
		}

		/// <summary>
		/// GetHashCode and Equals both use Id only, which keeps them consistent for use as keys in
		/// dictionaries and sets.
		/// </summary>
		public override int GetHashCode()
		{
			return this.Id.GetHashCode();
		}
		public override bool Equals(object obj)
		{
			return obj is UIElementInfo && ((UIElementInfo)obj).Id == this.Id;
		}

		#region IUIElementInfo2 Members

		public object Element
		{
			get { return null; }
		}

		public UIElementSignificance Significance
		{
			get { return default(UIElementSignificance); }
		}

		public PelviMex.ITypeProvider AddOn
		{
			get
			{
				return null;
			}
		}

		public IUIElementInfo Parent
		{
			get
			{
				return null;
			}
		}

		public UIElementType Type
		{
			get
			{
				return UIElementType.Unknown;
			}
		}

		public string Name
		{
			get { return null; }
		}

		/// <summary>
		/// Exposed both through the explicit IProcessUniqueIdentification.Id and through UIPath.
		/// </summary>
		private readonly string Id;
		string IProcessUniqueIdentification.Id
		{
			get
			{
				return this.Id;
			}
		}

		public string UIPath
		{
			get
			{
				return this.Id;
			}
		}

		private readonly List<Actions.IAction> Actions;
		IEnumerable<Actions.IAction> IUIElementInfo2.Actions
		{
			get { return this.Actions; }
		}

		private readonly PositionedRectangle Bounds;
		IPositionedRectangle IUIElementInfo2.Bounds
		{
			get { return this.Bounds; }
		}

		/// <summary>
		/// Filled once in the constructor from the enable and bring-into-view sequences.
		/// </summary>
		private readonly List<IEnumerable<Actions.IAction>> actionSequencesToMakeUseable = new List<IEnumerable<Actions.IAction>>();
		IEnumerable<IEnumerable<Actions.IAction>> IUIElementInfo2.ActionSequencesToMakeUseable
		{
			get { return this.actionSequencesToMakeUseable; }
		}

		private readonly List<IDescription> descriptions = new List<IDescription>();
		IEnumerable<IDescription> IDescribed.Descriptions
		{
			get { return this.descriptions; }
		}
		#endregion
	}
}
