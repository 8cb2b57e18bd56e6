using System.Collections.Generic;

namespace meldanix.models.script.conditionalscripts
{
	/// <summary>
	/// A preset test scenario, or the tests offered for a kind of device: its key, title and icon
	/// (null for the device's own), and its groups of scripts, whose tests the engine picked from
	/// the machine by the rules of each script.
	/// </summary>
	public class ScriptSpecification
	{
		public ScriptSpecification( string key, string name, string iconName, bool showCheckAll, List<IScriptSpecificationElement> children )
		{
			Key = key;
			Name = name;
			IconName = iconName;
			ShowCheckAll = showCheckAll;
			Children = children;
		}

		public string Key { get; private set; }

		public string Name { get; private set; }

		public string IconName { get; private set; }

		public bool ShowCheckAll { get; private set; }

		public List<IScriptSpecificationElement> Children { get; private set; }

		/// <summary>True when some script of the specification has a test on this machine.</summary>
		public bool HasEnumeratedTests
		{
			get { return HasTests( Children ); }
		}

		private static bool HasTests( List<IScriptSpecificationElement> elements )
		{
			foreach ( IScriptSpecificationElement element in elements )
			{
				ScriptContainer container = element as ScriptContainer;
				ScriptGroup group = element as ScriptGroup;
				if ( ( container != null && container.Script.testRunSpecCount() > 0 ) || ( group != null && HasTests( group.Children ) ) )
				{
					return true;
				}
			}
			return false;
		}
	}
}
