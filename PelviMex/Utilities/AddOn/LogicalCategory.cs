namespace PelviMex.Utilities.AddOn
{
	/// <summary>
	/// A logical category of add-ons, named by its type argument (HealthCategoryType...).
	/// </summary>
	public class LogicalCategory<T>
	{
	}
}
