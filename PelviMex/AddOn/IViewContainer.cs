namespace PelviMex.AddOn
{
	/// <summary>
	/// The place of a view that shows an add-on's body. SetTemplate draws the data with its
	/// template and gives back the delegate that redraws it.
	/// </summary>
	public interface IViewContainer
	{
		ITypeIsIdentity ViewContainerType { get; }
		RedrawTemplateDelegate SetTemplate(IViewTemplateData templateData);
	}
}
