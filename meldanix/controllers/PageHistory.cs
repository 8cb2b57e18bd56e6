using System.Collections;
using System.Collections.Generic;
using PelviMex.Actions;

namespace meldanix.controllers
{
	/// <summary>
	/// The pages shown since the last home page, oldest first; the last entry is the page shown
	/// now. Running an action that is already in the history goes back to it: the entries after
	/// it are dropped.
	/// </summary>
	public class PageHistory : IEnumerable<IAction>
	{
		private readonly List<IAction> list_ = new List<IAction>();

		public List<IAction> List
		{
			get { return list_; }
		}

		public int Count
		{
			get { return list_.Count; }
		}

		public void Clear()
		{
			list_.Clear();
		}

		/// <summary>
		/// Records that executed ran, as stored (a copy for an action that can be cloned).
		/// </summary>
		internal void Add( IAction executed, IAction stored )
		{
			int index = list_.IndexOf( executed );
			if ( index >= 0 )
			{
				list_.RemoveRange( index, list_.Count - index );
			}
			list_.Add( stored );
		}

		/// <summary>
		/// Runs again the page before the current one; with no such page nothing happens.
		/// </summary>
		public void GotoPreviousPage()
		{
			if ( list_.Count > 1 )
			{
				MainController.Instance.ActionManager.Execute( list_[list_.Count - 2] );
			}
		}

		public IEnumerator<IAction> GetEnumerator()
		{
			return list_.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
