namespace PelviMex.Actions
{
	/// <summary>
	/// An action that shows a page: the action manager records it in the page history when
	/// RecordInHistory is true and hides the footer and link panel as it asks.
	/// </summary>
	public interface IPageAction : IAction
	{
		bool RecordInHistory { get; }
		bool NeedsFooterHidden { get; }
		bool NeedsLinkPanelHidden { get; }
	}

	/// <summary>
	/// A page action that can report a running diagnostics test, during which headers, footers
	/// and link panels lock their navigation.
	/// </summary>
	public interface IPageActionEx : IPageAction
	{
		bool DiagnosticsTestRun { get; }
	}
}
