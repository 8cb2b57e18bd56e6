/*
 * Profiles the system against the least recent stored profile, restricted to the current locale
 * when PROFILER_RESTRICT_CURRENT_LOCALE is set, and shows the result in a SystemProfilePage.
 */
using System.Text;
using meldanix.models.profiler;
using formsview.views.pages.profiler;
using meldanix.controllers;
using meldanix.controllers.actions;
using PelviMex.Actions;
using meldanix.helpers.externalinterfaces;

namespace formsview.controllers.actions.pagenav
{
	class ShowSystemProfilePage : CareCenterCheckPageAction
	{
		private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ShowSystemProfilePage));

		private Profiler profiler;
		public override void Execute()
		{
			// A new Profiler is made on each Execute, and profiling is called before the page is
			// set.
			profiler = new Profiler();
			profiler.ProfileSystemAgainstLeastRecent(meldanix.models.properties.AppSetting.PROFILER_RESTRICT_CURRENT_LOCALE.BoolValue);
			MainController.Instance.SetPage(new SystemProfilePage(profiler));
		}

        public override string HeaderString 
        {
			get
			{
				return meldanix.models.properties.MeldanixLocalization.GetString("SysInfoProfiler.linkName");
			}
        }
	}
}
