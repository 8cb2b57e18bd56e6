/*
 * Persists a run status in Storage so the next start can tell whether the previous session shut
 * down, rebooted, or stopped without shutting down. ApplicationStart must run first: it reads the
 * leftover status and the stored engine version to set RestartEnabled, then writes "running".
 * ApplicationShutdown and RebootStarted overwrite that marker before exit. RestartRequestDelivered
 * and ClearRebootState reset the restart status once it has been acted on.
 */
using System;
using System.Windows.Forms;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.external;

namespace meldanix.models.scriptlet.controller
{
    public class ApplicationStatus
    {
        private static ApplicationStatus instance_ = null;
        public static ApplicationStatus Instance
        {
            get
            {
                if (instance_ == null)
                    instance_ = new ApplicationStatus();
                return instance_;
            }
        }

        public enum RestartStatus
        {
            None,
            Unconditional,
            Optional,
            // The name the solution pages use for None.
            NoRestart = None
        }

        private static string appStatusKey_ = "meldanix.models.scriptlet.views.solution.ApplicationStatus.status";
        private static String versionKey_ = "meldanix.models.scriptlet.views.solution.ApplicationStatus.version";

        private string appStatusValue_;
        private RestartStatus restartEnabled_;

        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ApplicationStatus));

        public void ApplicationStart()
        {
            LOG.Debug("ApplicationStatus is starting application.");
            appStatusValue_ = Storage.GetValue(appStatusKey_);
            
            // A leftover "running" means the last session never reached ApplicationShutdown, so
            // restart is offered. "rebooting" means RebootStarted ran, so restart is
            // unconditional. Any other value clears the Solution region state and leaves restart
            // at None.
            if (appStatusValue_ == "running")
            {
                LOG.Debug("ApplicationStatus detected a bad shutdown: enabling restart.");
                restartEnabled_ = RestartStatus.Optional;
            }
            else if (appStatusValue_ == "rebooting")
            {
                LOG.Debug("ApplicationStatus detected a bad shutdown: enabling restart.");
                restartEnabled_ = RestartStatus.Unconditional;
            }
            else
            {
                state.Instance.ClearRegion(DisplayStyle.Solution.Name);
            }

            String version = asapi.Version.engineVersion().buildid() + "." + asapi.Version.engineVersion().revision();
            String lastVersion = Storage.GetValue(versionKey_);
            // An engine version change, or no stored version, overrides the choice above with None
            // but does not clear the Solution region. Example: stored "rebooting" with a matching
            // version gives Unconditional, while the same status after an engine update gives
            // None.
            if (lastVersion != version || String.IsNullOrEmpty(lastVersion))
            {
                LOG.Debug("ApplicationStatus detected different version that had run: disabling restart");

                Storage.WriteValue(versionKey_, version);
                restartEnabled_ = RestartStatus.None;                
            }

            // Written last, so a crash from here on shows up as an unclean exit on the next start.
            Storage.WriteValue(appStatusKey_, "running");
        }

        public void ApplicationShutdown()
        {
            LOG.Debug("ApplicationStatus is starting application.");
            Storage.WriteValue(appStatusKey_, "shutdown");
        }

        public void RestartRequestDelivered()
        {
            restartEnabled_ = RestartStatus.None;
        }

        public void RebootStarted()
        {
            Storage.WriteValue(appStatusKey_, "rebooting");
        }

        public RestartStatus RestartEnabled
        {
            get
            {
                return restartEnabled_;
            }
        }

        private RestartStatus shouldLoadPriorState_;

        public RestartStatus ShouldLoadPriorState
        {
            get { return shouldLoadPriorState_; }
            set { shouldLoadPriorState_ = value; }
        }

        public void ClearRebootState()
        {
            state.Instance.ClearRegion(DisplayStyle.Solution.Name);
            restartEnabled_ = RestartStatus.None;
        }
    }
}
