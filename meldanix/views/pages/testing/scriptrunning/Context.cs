using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace meldanix.views.pages.testing.scriptrunning
{
	/// <summary>
	/// The named values a Template fills in: texts, yes/no values (ContextBoolean) and lists of
	/// named texts (ContextList of ContextDictionary).
	/// </summary>
	[ComVisible( true )]
	public class Context : Dictionary<string, object>
	{
	}

	public class ContextBoolean
	{
		public ContextBoolean( bool value )
		{
			Value = value;
		}

		public bool Value { get; private set; }
	}

	public class ContextDictionary : Dictionary<string, string>
	{
	}

	public class ContextList : List<ContextDictionary>
	{
	}
}
