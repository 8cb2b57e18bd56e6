using System.Collections.Generic;

namespace meldanix.models.script.conditionalscripts
{
	/// <summary>
	/// Choices of a script specification and how the user makes them: one of them (RADIO, also
	/// named TYPE_RADIO), any of them (CHECK, also named CHECKBOX and TYPE_CHECKBOX), all of them
	/// with no choice (REGULAR); a GROUP offers nothing.
	/// </summary>
	public class ScriptGroup : IScriptSpecificationElement
	{
		public enum ScriptGroupType
		{
			REGULAR,
			RADIO,
			CHECK,
			GROUP,
			CHECKBOX = CHECK,
			TYPE_RADIO = RADIO,
			TYPE_CHECKBOX = CHECK
		}

		public ScriptGroup( string name, ScriptGroupType type, List<IScriptSpecificationElement> children )
		{
			Name = name;
			Type = type;
			Children = children;
		}

		public string Name { get; private set; }

		public ScriptGroupType Type { get; private set; }

		public List<IScriptSpecificationElement> Children { get; private set; }
	}
}
