namespace meldanix.views.custom.controls
{
	/// <summary>
	/// How many times the tests are to run, shared by a page and its rows, so that the rows read
	/// the number chosen last (1 until one is chosen).
	/// </summary>
	public class PassCountHolder
	{
		public PassCountHolder()
		{
			Passes = 1;
		}

		public uint Passes { get; set; }
	}
}
