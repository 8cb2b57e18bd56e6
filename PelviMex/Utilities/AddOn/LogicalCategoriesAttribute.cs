using System;

namespace PelviMex.Utilities.AddOn
{
	/// <summary>
	/// Names the logical categories (LogicalCategory&lt;T&gt; types) an add-on belongs to, so that
	/// the loader can find it and hand it to the pages of those categories.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public class LogicalCategoriesAttribute : Attribute
	{
		public LogicalCategoriesAttribute(params Type[] categories)
		{
			Categories = categories;
		}

		public Type[] Categories { get; private set; }
	}
}
