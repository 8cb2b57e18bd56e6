using asapi;
using meldanix.views.pages.testing.scriptresult;

namespace meldanix.models.script
{
	/// <summary>
	/// A script on its way through the test pages: the script, the device or category it was
	/// chosen from (either may be null), whether it runs in its own window, and the benchmark
	/// figures gathered while it runs.
	/// </summary>
	public class UIScriptContainer
	{
		public UIScriptContainer( Script script )
			: this( script, null, null, false )
		{
		}

		public UIScriptContainer( Script script, Device device )
			: this( script, device, null, false )
		{
		}

		public UIScriptContainer( Script script, Device device, CategoryNode categoryNode )
			: this( script, device, categoryNode, false )
		{
		}

		public UIScriptContainer( Script script, Device device, CategoryNode categoryNode, bool windowed )
		{
			Script = script;
			Device = device;
			CategoryNode = categoryNode;
			Windowed = windowed;
			Backpack = new BenchmarkBackpack();
		}

		public Script Script { get; private set; }

		public Device Device { get; private set; }

		public CategoryNode CategoryNode { get; private set; }

		public bool Windowed { get; private set; }

		public BenchmarkBackpack Backpack { get; private set; }
	}
}
