using System.Collections.Generic;

namespace PelviMex.AddOn
{
	/// <summary>
	/// The navigation links an add-on offers to a view.
	/// </summary>
	public interface IViewNavigationLinks : IEnumerable<IViewNavigationLink>
	{
	}
}
