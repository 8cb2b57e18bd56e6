using System.Collections.Generic;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// The named parameters of a localized text, given as name, value, name, value...
	/// </summary>
	public class Params : Dictionary<string, string>
	{
		public Params( params string[] namesAndValues )
		{
			for ( int i = 0; i + 1 < namesAndValues.Length; i += 2 )
			{
				this[namesAndValues[i]] = namesAndValues[i + 1];
			}
		}
	}
}
