using System;
using System.Collections.Generic;

namespace PelviMex.AddOn
{
	/// <summary>
	/// The content a template (of TemplateType) draws: text blocks, lists, tables, images and
	/// navigation links.
	/// </summary>
	public interface IViewTemplateData
	{
		IEnumerable<string> ImagePaths { get; }
		IEnumerable<IParagraph[]> Lists { get; }
		IEnumerable<IParagraph[][]> Tables { get; }
		IEnumerable<ITextBlock> TextBlocks { get; }
		IEnumerable<IViewNavigationLink> NavigationLinks { get; }
		Type TemplateType { get; }
	}
}
