/*
 * Empty marker types, passed as type arguments to LogicalCategory to tag which category an add-on
 * belongs to.
 */
using PelviMex.Utilities.AddOn;

namespace PelviMex.AddOns.Categories
{
	public class HealthCategoryType {}
	public class DiagnosticsCategoryType {}
	public class InformationCategoryType {}
	public class SecurityCategoryType {}
    public class NewsCategoryType {}
}
