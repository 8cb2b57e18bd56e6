/*
 * A template that builds a UI element from view data, returning object so no UI type is fixed.
 */
namespace PelviMex.AddOn {
	public interface ITemplate : ITemplateDataRanges {
		object CreateUIElement(IViewTemplateData templateData);
	}

}
