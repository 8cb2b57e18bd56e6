/*
 * Wraps a fingerprint information refresh as an action. Execute asks FingerprintInfo to rerun its
 * three helper queries with the rerun callback given at construction, and the action is never
 * cached and can always execute.
 */
using PelviMex.Actions;
using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.customproperties
{
    public class UpdateFingerprintInfoAction : IAction
    {
        private ExecuteOperationDelegate del;

        public UpdateFingerprintInfoAction(ExecuteOperationDelegate onReload)
        {
            del = onReload;
        }

        #region IAction Members

        public bool CacheAction()
        {
            return false;
        }

        public bool CanExecute()
        {
            return true;
        }

        public void Execute()
        {
            FingerprintInfo.RequestRefresh(del);
        }

        public string HeaderString
        {
            get { return "Fingerprint Info"; }
        }

        #endregion
    }
}
