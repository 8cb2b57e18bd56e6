namespace meldanix.models.script.conditionalscripts
{
	/// <summary>A part of a script specification: a group of choices (ScriptGroup) or a script to choose (ScriptContainer).</summary>
	public interface IScriptSpecificationElement
	{
	}
}
