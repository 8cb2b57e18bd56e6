using asapi;
using formsview.models.eventdatastore;

namespace meldanix.views.pages.advancedtools
{
	/// <summary>
	/// The scan history's names and its "test again" link, through the history logs' own rules.
	/// </summary>
	public partial class ScanHistoryReportPage
	{
		partial void LocalizeName( ScriptLog run, ref string name )
		{
			name = HardwareTestsHistoryLog.GetLocalizedScriptName( run );
		}

		partial void RunAgain( ScriptLog run )
		{
			HardwareTestsHistoryLog.RunScript( run );
		}
	}
}
