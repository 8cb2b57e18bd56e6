using System;

namespace PelviMex.Utilities.AddOn
{
	/// <summary>
	/// Marks an add-on class of which the loader makes exactly one instance.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public class SingletonAttribute : Attribute
	{
	}
}
