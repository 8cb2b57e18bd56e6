using asapi;

namespace meldanix.models.script.conditionalscripts
{
	/// <summary>
	/// One script a specification offers, with how it is offered: chosen at first (Checked), run
	/// with every choice (Global), only the chosen device's tests (LockToDevice), run for a time
	/// rather than a number of passes (TimeBased), run in its own window (Windowed).
	/// </summary>
	public class ScriptContainer : IScriptSpecificationElement
	{
		public ScriptContainer( string name, Script script, bool isChecked, bool global, bool lockToDevice, bool timeBased, bool windowed )
		{
			Name = name;
			Script = script;
			Checked = isChecked;
			Global = global;
			LockToDevice = lockToDevice;
			TimeBased = timeBased;
			Windowed = windowed;
		}

		public string Name { get; private set; }

		public Script Script { get; private set; }

		public bool Checked { get; private set; }

		public bool Global { get; private set; }

		public bool LockToDevice { get; private set; }

		public bool TimeBased { get; private set; }

		public bool Windowed { get; private set; }
	}
}
