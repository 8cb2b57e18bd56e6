using System;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// Where a DynamicPictureBox puts its image: a side flag for each axis (none is the middle of
	/// that axis), and Zoom to stretch the image, in its proportions, to the box. The pages name
	/// the same place in several ways.
	/// </summary>
	[Flags]
	public enum PictureAlignments
	{
		Center = 0,
		CENTER = Center,
		CenterCenter = Center,
		MiddleCenter = Center,
		Middle = Center,
		AlignCenter = Center,
		Left = 1,
		AlignLeft = Left,
		MiddleLeft = Left,
		Right = 2,
		MiddleRight = Right,
		CenterRight = Right,
		RightAlignCenter = Right,
		Top = 4,
		TopCenter = Top,
		Bottom = 8,
		AlignBottom = Bottom,
		BottomCenter = Bottom,
		TopLeft = Top | Left,
		TopRight = Top | Right,
		RightUp = TopRight,
		BottomLeft = Bottom | Left,
		BottomRight = Bottom | Right,
		Zoom = 16
	}
}
