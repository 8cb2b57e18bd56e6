using System.Collections.Generic;
using PelviMex.Actions;

namespace PelviMex.View
{
	/// <summary>
	/// Links an element to the add-on that shows it; Id is the add-on's, Name the element's.
	/// </summary>
	public interface IUIElementInfo : IProcessUniqueIdentification, IContextUniqueIdentification
	{
		object Element { get; }
		UIElementSignificance Significance { get; }
		ITypeProvider AddOn { get; }
	}

	/// <summary>
	/// What GAPI publishes of an element: its path of ids (UIPath), screen bounds, descriptions,
	/// the actions that activate it and the action sequences that make it usable first.
	/// </summary>
	public interface IUIElementInfo2 : IUIElementInfo, IDescribed
	{
		string UIPath { get; }
		IEnumerable<IAction> Actions { get; }
		IPositionedRectangle Bounds { get; }
		IEnumerable<IEnumerable<IAction>> ActionSequencesToMakeUseable { get; }
	}

	public interface IDescribed
	{
		IEnumerable<IDescription> Descriptions { get; }
	}

	/// <summary>
	/// One way a client can recognise an element: the kind of description and its text.
	/// </summary>
	public interface IDescription
	{
		IDescriptionType Type { get; }
		string Text { get; }
	}

	/// <summary>
	/// A kind of description; Name is how it is sent to the client.
	/// </summary>
	public interface IDescriptionType
	{
		string Name { get; }
	}

	public class UIElementDescription : IDescription
	{
		public UIElementDescription(IDescriptionType type, string text)
		{
			Type = type;
			Text = text;
		}

		public IDescriptionType Type { get; private set; }
		public string Text { get; private set; }
	}

	/// <summary>
	/// The text actually seen on the page.
	/// </summary>
	public class DisplayedTextDescriptionType : IDescriptionType, ITypeIsIdentity
	{
		public static readonly DisplayedTextDescriptionType Instance = new DisplayedTextDescriptionType();

		private DisplayedTextDescriptionType()
		{
		}

		public string Name
		{
			get { return "DisplayedText"; }
		}
	}

	/// <summary>
	/// The string key of the element's text.
	/// </summary>
	public class MELDANIXStringKeyDescriptionType : IDescriptionType, ITypeIsIdentity
	{
		public static readonly MELDANIXStringKeyDescriptionType Instance = new MELDANIXStringKeyDescriptionType();

		private MELDANIXStringKeyDescriptionType()
		{
		}

		public string Name
		{
			get { return "MELDANIXStringKey"; }
		}
	}

	public interface IPositionedRectangle
	{
		int X { get; }
		int Y { get; }
		int Width { get; }
		int Height { get; }
	}

	/// <summary>
	/// A screen rectangle in whole pixels; ToString is the text sent to the client as the bounds.
	/// </summary>
	public class PositionedRectangle : IPositionedRectangle
	{
		public PositionedRectangle(int x, int y, int width, int height)
		{
			X = x;
			Y = y;
			Width = width;
			Height = height;
		}

		public int X { get; private set; }
		public int Y { get; private set; }
		public int Width { get; private set; }
		public int Height { get; private set; }

		public override string ToString()
		{
			return "X=" + X + ", Y=" + Y + ", W=" + Width + ", H=" + Height;
		}
	}

	public enum UIElementSignificance
	{
		detail
	}

	public enum UIElementType
	{
		Unknown
	}
}
