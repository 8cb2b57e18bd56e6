namespace meldanix.views.custom.controls
{
	/// <summary>
	/// A control that takes the dialog style when DialogStyleUtility.SetDialogStyleRec walks its
	/// window (SmartLabel, SmartLinkLabel, SmartButton).
	/// </summary>
	public interface IDialogStyleable
	{
		bool ApplyDialogStyle { get; }
	}
}
