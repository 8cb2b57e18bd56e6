using System.Collections.Generic;
using meldanix.helpers.externalinterfaces;
using meldanix.helpers.externalinterfaces.gapi;
using PelviMex.AddOn;

namespace meldanix.models.scriptlet.views
{
    // Provides an interface for scriptlet views that support expanding the details of
    // a check and providing task links that may pop-up an externalUpdater dialog.
    public interface ExpandableScriptletView : ScriptletView
    {
        /// <summary>
        /// Header and status setters for one expandable check view.
        /// </summary>
        void SetTitleText(string title);
        void SetStatus(ActionItemStatus newStatus);
        /// <summary>
        /// Count of errors shown with the status.
        /// </summary>
        void SetErrorCount(int count);
        void SetStatusText(string text);
        /// <summary>
        /// Lets the content ask for a new browser height to fit its details.
        /// </summary>
        void SetBrowserHeight(int height);
        /// <summary>
        /// Write only; turns the expanding of details on or off.
        /// </summary>
        bool ExpansionEnabled { set; }
        /// <summary>
        /// Data for task links that may open an updater dialog.
        /// </summary>
        List<GapiDataInterface> GapiData { get; }
    }
}
