/*
 * Feeds sysinfo iteration results into a DeviceSysinfoTable control: the control stays hidden
 * until a section arrives, each section sets its name and an icon loaded by GetImage32, and each
 * property is added at a nesting depth tracked by paired HandleProperty and EndProperty calls.
 */
using String = System.String;
using System;
using System.Drawing;
using meldanix.models.sysinfo.page;
using meldanix.models.sysinfo;
using meldanix.models.properties;
using meldanix.helpers.externalinterfaces;
using meldanix.views.custom.controls;

namespace formsview.views.pages.profiler
{
    /// <summary>
    /// An ISysinfoPageHandler that prints results to a DeviceSysinfoTable
    /// </summary>
    class SystemInfoProfilerUIHandler: ISysinfoPageHandler
    {
        public SystemInfoProfilerUIHandler(DeviceSysinfoTable sysinfoControl)
        {
            // Starts at -1 so the first HandleProperty raises it to 0 for a top-level property.
            indentLevel = -1;
            this.sysinfoControl = sysinfoControl;
            sysinfoControl.Visible = false;
        }

        #region ISysinfoPageHandler Members

        public void IterationCompleted()
        {
        }

        public void HandleSection( String title, String imageName, string trackName )
        {
            HandleSection( title, imageName );
        }

        public void HandleSection( String title, String imageName )
        {
            // Each section overwrites the name and icon, so with several sections the last one is
            // shown.
            sysinfoControl.Visible = true;
            sysinfoControl.DeviceName = title;
            LOG.Debug( imageName );
            sysinfoControl.Icon = ImageManagerBase<Image, ImageManagerFactory>.GetImage32( imageName );
        }

        public void EndSection()
        {
        }

        public void HandleDevice( String title )
        {
        }

        public void EndDevice()
        {
        }

        public void HandleProperty( String key, String value )
        {
            // Depth counts open properties: property A then child B get 0 and 1, and after two
            // EndProperty calls the level is back to -1.
            indentLevel++;
            sysinfoControl.AddProperty( key, value, indentLevel );
        }

        public void EndProperty()
        {
            indentLevel--;
        }

        #endregion

        private DeviceSysinfoTable sysinfoControl;

        private int indentLevel;

        private static MeldanixLog LOG = MeldanixLog.GetLogger( typeof( SystemInfoProfilerUIHandler ) );
    }
}
