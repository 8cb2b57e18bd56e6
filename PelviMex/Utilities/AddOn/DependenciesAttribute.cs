using System;

namespace PelviMex.Utilities.AddOn
{
	/// <summary>
	/// Names the goals a method waits for: the loader calls it only once each is reached. A goal is
	/// SystemInformationGathered or another add-on's type (reached when that add-on has loaded).
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class DependenciesAttribute : Attribute
	{
		public DependenciesAttribute(params Type[] goals)
		{
			Goals = goals;
		}

		public Type[] Goals { get; private set; }
	}
}
