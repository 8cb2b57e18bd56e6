namespace PelviMex.Actions
{
	/// <summary>
	/// An action that is told the element it is attached to (ElementTagHelper sets itself here),
	/// so that it can reach that element's infos through ProvideType.
	/// </summary>
	public interface IActionForUIElement
	{
		ITypeProvider UIElementInfo { get; set; }
	}
}
