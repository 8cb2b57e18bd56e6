namespace PelviMex.View
{
	/// <summary>
	/// An opaque colour by its red, green and blue parts (0 to 255).
	/// </summary>
	public class Color
	{
		public Color(int red, int green, int blue)
		{
			Red = red;
			Green = green;
			Blue = blue;
		}

		public int Red { get; private set; }
		public int Green { get; private set; }
		public int Blue { get; private set; }
	}
}
