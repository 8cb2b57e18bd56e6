/*
 * Produces the same profiler report as plain text: a title underlined with dashes, a timestamp,
 * the current system info gathered through the ISysinfoPageHandler callbacks, and, for a
 * non-original profile, lists of added and removed devices. The constructor drives everything: a
 * SysinfoPageIterator calls back into this object, then one DiffVisitor visits the profile diff
 * twice with different handlers attached. AddDeviceInfo and AddProperty write indented lines and
 * set hasDeviceInfo, which the constructor reads after each pass. ToString returns the finished
 * text.
 */
using System;
using System.Text;
using asapi;
using meldanix.models.sysinfo.page;
using meldanix.models.profiler;
using meldanix.models.properties;

namespace formsview.views.pages.profiler
{
    /// <summary>
    /// Prints the profiler information to a string with plain text 
    /// </summary>
    class ProfilerResultText : ISysinfoPageHandler
    {
        /// <summary>
        /// p must not be null; all output is written here, before ToString is called.
        /// </summary>
        public ProfilerResultText(Profiler p)
        {
            string title = MeldanixLocalization.GetString("SysInfoProfiler.title");
            System.DateTime today = System.DateTime.Now;
            retval.AppendLine(title);
            // Underline of dashes matching the title length; a 20-character title gives 20 dashes.
            retval.AppendLine("".PadLeft(title.Length, '-'));
            retval.AppendLine(today.ToLongDateString() + " " + today.ToLongTimeString());
            retval.AppendLine();

            retval.AppendLine(MeldanixLocalization.GetString("SysInfoProfiler.linkName"));
            retval.AppendLine();

            // This object is the iterator's handler, so section titles and properties arrive
            // through HandleSection and HandleProperty and land between the link name and the diff
            // lists.
            SysinfoPageIterator i = new SysinfoPageIterator(this, "sysinfo-profiler");
            i.Iterate();
            retval.AppendLine();

            // The original profile has no diff to show, so only its description is printed.
            if( p.OriginalProfile )
            {
                retval.AppendLine(MeldanixLocalization.GetString("SysInfoProfiler.originalProfileDescription"));
            }
            else
            {
                // A single visitor serves both passes; the attached handlers decide which side of
                // each change is printed.
                diffVisitor = new DiffVisitor();

                retval.AppendLine(MeldanixLocalization.GetString("SysInfoProfiler.addedDevices"));
                hasDeviceInfo = false;

                // First pass under the added heading: added devices plus the new state of changed
                // and moved ones.
                diffVisitor.OnDeviceAdded += new DiffVisitor.DeviceAdded(diffVisitor_OnDeviceAdded);
                diffVisitor.OnGenericDeviceAdded += new DiffVisitor.GenericDeviceAdded(diffVisitor_OnGenericDeviceAdded);
                diffVisitor.OnDeviceChanged += new DiffVisitor.DeviceChanged(diffVisitor_OnDeviceChanged_New);
                diffVisitor.OnGenericDeviceChanged += new DiffVisitor.GenericDeviceChanged(diffVisitor_OnGenericDeviceChanged_New);
                diffVisitor.OnDeviceMoved += new DiffVisitor.DeviceMoved(diffVisitor_OnDeviceMoved_New);

                p.Diff.visit( diffVisitor );

                // Detach before the second pass, otherwise its visit would also call these
                // handlers and put new-side devices under the removed heading; removal with new
                // delegate objects works because delegate equality is by target and method.
                diffVisitor.OnDeviceAdded -= new DiffVisitor.DeviceAdded(diffVisitor_OnDeviceAdded);
                diffVisitor.OnGenericDeviceAdded -= new DiffVisitor.GenericDeviceAdded(diffVisitor_OnGenericDeviceAdded);
                diffVisitor.OnDeviceChanged -= new DiffVisitor.DeviceChanged(diffVisitor_OnDeviceChanged_New);
                diffVisitor.OnGenericDeviceChanged -= new DiffVisitor.GenericDeviceChanged(diffVisitor_OnGenericDeviceChanged_New);
                diffVisitor.OnDeviceMoved -= new DiffVisitor.DeviceMoved(diffVisitor_OnDeviceMoved_New);
            
                // No device was reported in this pass, so the 'none' text is printed after a blank
                // line, indented by two spaces.
                if( !hasDeviceInfo )
                {
                    retval.AppendLine();
                    retval.Append("  ");
                    retval.AppendLine(MeldanixLocalization.GetString("SysInfoProfiler.noAddedDevices"));
                }

                retval.AppendLine();

                retval.AppendLine(MeldanixLocalization.GetString("SysInfoProfiler.removedDevices"));
                hasDeviceInfo = false;

                // Second pass: removed devices and the old state of changed and moved ones, so a
                // changed device shows under both headings.
                diffVisitor.OnDeviceRemoved += new DiffVisitor.DeviceRemoved(diffVisitor_OnDeviceRemoved);
                diffVisitor.OnGenericDeviceRemoved += new DiffVisitor.GenericDeviceRemoved(diffVisitor_OnGenericDeviceRemoved);
                diffVisitor.OnDeviceChanged += new DiffVisitor.DeviceChanged(diffVisitor_OnDeviceChanged_Old);
                diffVisitor.OnGenericDeviceChanged += new DiffVisitor.GenericDeviceChanged(diffVisitor_OnGenericDeviceChanged_Old);
                diffVisitor.OnDeviceMoved += new DiffVisitor.DeviceMoved(diffVisitor_OnDeviceMoved_Old);

                p.Diff.visit( diffVisitor );

                diffVisitor.OnDeviceRemoved -= new DiffVisitor.DeviceRemoved(diffVisitor_OnDeviceRemoved);
                diffVisitor.OnGenericDeviceRemoved -= new DiffVisitor.GenericDeviceRemoved(diffVisitor_OnGenericDeviceRemoved);
                diffVisitor.OnDeviceChanged -= new DiffVisitor.DeviceChanged(diffVisitor_OnDeviceChanged_Old);
                diffVisitor.OnGenericDeviceChanged -= new DiffVisitor.GenericDeviceChanged(diffVisitor_OnGenericDeviceChanged_Old);
                diffVisitor.OnDeviceMoved -= new DiffVisitor.DeviceMoved(diffVisitor_OnDeviceMoved_Old);

                if( !hasDeviceInfo )
                {
                    retval.AppendLine();
                    retval.Append("  ");
                    retval.AppendLine(MeldanixLocalization.GetString("SysInfoProfiler.noRemovedDevices"));
                }

                retval.AppendLine();            
            }
        }

        /// <summary>
        /// These handlers only choose which device to print: device for adds and removes, newDevice
        /// for the _New variants, oldDevice for the _Old variants.
        /// </summary>
        void diffVisitor_OnDeviceAdded(DeviceAdded change)
        {
            AddDeviceInfo(change.device());
        }

        void diffVisitor_OnDeviceChanged_New(DeviceChanged change)
        {
            AddDeviceInfo(change.newDevice());
        }

        void diffVisitor_OnDeviceChanged_Old(DeviceChanged change)
        {
            AddDeviceInfo(change.oldDevice());
        }

        void diffVisitor_OnDeviceMoved_New(DeviceMoved change)
        {
            AddDeviceInfo(change.newDevice());
        }

        void diffVisitor_OnDeviceMoved_Old(DeviceMoved change)
        {
            AddDeviceInfo(change.oldDevice());
        }

        void diffVisitor_OnDeviceRemoved(DeviceRemoved change)
        {
            AddDeviceInfo(change.device());
        }

        void diffVisitor_OnGenericDeviceAdded(GenericDeviceAdded change)
        {
            AddDeviceInfo(change.device());
        }

        void diffVisitor_OnGenericDeviceChanged_New(GenericDeviceChanged change)
        {
            AddDeviceInfo(change.newDevice());
        }

        void diffVisitor_OnGenericDeviceChanged_Old(GenericDeviceChanged change)
        {
            AddDeviceInfo(change.oldDevice());
        }

        void diffVisitor_OnGenericDeviceRemoved(GenericDeviceRemoved change)
        {
            AddDeviceInfo(change.device());
        }

        /// <summary>
        /// Prints the device name at two spaces and its properties at four, and marks the current
        /// pass as non-empty.
        /// </summary>
        private void AddDeviceInfo(Device d)
        {
            hasDeviceInfo = true;
            retval.AppendLine("  " + d.name());
            // Cursor-style walk: the device tracks the position, and nextProperty returning null
            // ends the loop.
            for( DeviceProperty dp = d.firstProperty(PropertyCategory.ALL()); dp != null; dp = d.nextProperty() )
            {
                AddProperty(dp);
            }
        }

        /// <summary>
        /// Depth-first recursion over child properties, every level at the same four-space indent;
        /// a parent with children a and b prints the parent, then a with its subtree, then b.
        /// </summary>
        private void AddProperty(DeviceProperty dp)
        {
            retval.AppendLine("    " + dp.key() + ": " + dp.value().toString());
            for( int i = 0; i < dp.childPropertyCount(); i++ )
            {
                AddProperty(dp.childProperty(i));
            }
        }

        public override string ToString()
        {
            return retval.ToString();
        }

        /// <summary>
        /// Holds the whole report, written during construction.
        /// </summary>
        private StringBuilder retval = new StringBuilder();

        #region ISysinfoIterationHandler Members

        public void IterationCompleted()
        {
            
        }

        #endregion

        #region ISysinfoPageHandler Members

        /// <summary>
        /// trackName is ignored; the call forwards to the two-argument overload.
        /// </summary>
        public void HandleSection(string title, string imageName, string trackName)
        {
            HandleSection(title, imageName);
        }

        /// <summary>
        /// Section titles are bulleted with an asterisk; EndSection writes nothing, so sections are
        /// separated only by the next title.
        /// </summary>
        public void HandleSection(string title, string imageName)
        {
            retval.AppendLine("* " + title);
        }

        public void EndSection()
        {

        }

        public void HandleDevice(string title)
        {

        }

        public void EndDevice()
        {

        }

        /// <summary>
        /// Properties from the iterator are indented two spaces whatever their nesting, since
        /// EndProperty keeps no depth.
        /// </summary>
        public void HandleProperty(string key, string value)
        {
            retval.AppendLine("  " + key + ": " + value);
        }

        public void EndProperty()
        {

        }

        #endregion


        /// <summary>
        /// Stays null when the profile is the original one.
        /// </summary>
        private DiffVisitor diffVisitor;
        /// <summary>
        /// Reset and read by the constructor around each diff pass and set by AddDeviceInfo.
        /// </summary>
        private bool hasDeviceInfo;

    }
}
