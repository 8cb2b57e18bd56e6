/*
 * Renders a profiler result as one HTML page held in a StringBuilder. The constructor writes the
 * heading and timestamp, lets a SysinfoPageIterator report the current system info back through
 * this object's ISysinfoPageHandler methods, and then, unless the profile is the original one,
 * walks the profile diff twice with one DiffVisitor. The first walk lists added devices plus the
 * new side of changed and moved devices; the second lists removed devices plus the old side. Both
 * walks report through AddDeviceInfo, which appends rows and sets the shared hasDeviceInfo flag.
 * All work happens in the constructor, so ToString can be called right after construction.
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
    /// Prints the profiler information to a string with html as text
    /// </summary>
    class ProfilerResultHtml : ISysinfoPageHandler
    {
        /// <summary>
        /// Builds the whole document eagerly; p must not be null, since p.OriginalProfile is read
        /// on every path.
        /// </summary>
        public ProfilerResultHtml(Profiler p)
        {
            // The meta tag declares UTF-8 for the localized strings appended below.
            retval.AppendLine("<META HTTP-EQUIV=\"Content-Type\" CONTENT=\"text/html; charset=UTF-8\">");
            retval.Append("<html>\n<body>\n");

            // The div's direction follows the current UI language, so right-to-left languages lay
            // out mirrored; the div is closed just before </body>.
            retval.Append("<div style=\"direction:" + (MeldanixLocalization.IsRTLLanguage ? "rtl" : "ltr") + ";\">");

            string title = MeldanixLocalization.GetString("SysInfoProfiler.title");
            // Now is read once so the date and time parts come from the same instant.
            System.DateTime today = System.DateTime.Now;
            retval.AppendLine("<h1>" + title + "</h1>");
            retval.AppendLine(today.ToLongDateString() + " " + today.ToLongTimeString() + "<br />");

            retval.AppendLine("<h2>" + MeldanixLocalization.GetString("SysInfoProfiler.linkName") + "</h2>");

            // Passes this object as the handler, so what Iterate reports for the sysinfo-profiler
            // page comes back through HandleSection, HandleProperty and EndSection below and is
            // appended here, between the heading and the diff.
            SysinfoPageIterator i = new SysinfoPageIterator(this, "sysinfo-profiler");
            i.Iterate();

            retval.AppendLine("<br />");

            // The original profile has nothing to compare against, so only a description line is
            // written and no diff is visited.
            if( p.OriginalProfile )
            {
                retval.AppendLine("<h3>" + MeldanixLocalization.GetString("SysInfoProfiler.originalProfileDescription") + "</h3>");                
            }
            else
            {
                // One visitor is reused for both passes; which devices end up in each list depends
                // only on which handlers are attached while visit runs.
                diffVisitor = new DiffVisitor();

                retval.AppendLine("<h3>" + MeldanixLocalization.GetString("SysInfoProfiler.addedDevices") + "</h3>");
                retval.AppendLine("<table style=\"margin: 0 0 0 1em;\">");
                // Reset before each pass so the 'none' message reflects only this pass;
                // AddDeviceInfo sets it to true on the first device reported.
                hasDeviceInfo = false;

                // First pass: added devices and the new state of changed or moved devices go under
                // the added heading.
                diffVisitor.OnDeviceAdded += new DiffVisitor.DeviceAdded(diffVisitor_OnDeviceAdded);
                diffVisitor.OnGenericDeviceAdded += new DiffVisitor.GenericDeviceAdded(diffVisitor_OnGenericDeviceAdded);
                diffVisitor.OnDeviceChanged += new DiffVisitor.DeviceChanged(diffVisitor_OnDeviceChanged_New);
                diffVisitor.OnGenericDeviceChanged += new DiffVisitor.GenericDeviceChanged(diffVisitor_OnGenericDeviceChanged_New);
                diffVisitor.OnDeviceMoved += new DiffVisitor.DeviceMoved(diffVisitor_OnDeviceMoved_New);

                p.Diff.visit( diffVisitor );

                // Detaching works with fresh delegate instances because delegates compare equal by
                // target and method; without this step the second visit would also fire these
                // handlers and mix new-side entries into the removed list.
                diffVisitor.OnDeviceAdded -= new DiffVisitor.DeviceAdded(diffVisitor_OnDeviceAdded);
                diffVisitor.OnGenericDeviceAdded -= new DiffVisitor.GenericDeviceAdded(diffVisitor_OnGenericDeviceAdded);
                diffVisitor.OnDeviceChanged -= new DiffVisitor.DeviceChanged(diffVisitor_OnDeviceChanged_New);
                diffVisitor.OnGenericDeviceChanged -= new DiffVisitor.GenericDeviceChanged(diffVisitor_OnGenericDeviceChanged_New);
                diffVisitor.OnDeviceMoved -= new DiffVisitor.DeviceMoved(diffVisitor_OnDeviceMoved_New);
            
                retval.AppendLine("</table>");

                // The table is emitted in every case; when no device was reported it stays empty
                // and this message follows it.
                if( !hasDeviceInfo )
                {
                    retval.AppendLine("<p>" + MeldanixLocalization.GetString("SysInfoProfiler.noAddedDevices") + "</p>");
                }

                retval.AppendLine("<br />");

                retval.AppendLine("<h3>" + MeldanixLocalization.GetString("SysInfoProfiler.removedDevices") + "</h3>");
                retval.AppendLine("<table style=\"margin: 0 0 0 1em;\">");
                hasDeviceInfo = false;

                // Second pass: removed devices and the old state of changed or moved devices, so a
                // changed device appears once in each list.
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

                retval.AppendLine("</table>");

                if( !hasDeviceInfo )
                {
                    retval.AppendLine("<p>" + MeldanixLocalization.GetString("SysInfoProfiler.noRemovedDevices") + "</p>");
                }

                retval.AppendLine("<br />");            
            }

            retval.Append("\n</div>");

            retval.Append("\n</body>\n</html>");
        }

        /// <summary>
        /// Each handler only picks which side of a change to print: device for adds and removes,
        /// newDevice for the _New variants and oldDevice for the _Old variants, matching the pass
        /// they are attached for.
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
        /// Writes a heading row with the device name, then rows for its properties, and sets
        /// hasDeviceInfo so the constructor skips its 'none' message.
        /// </summary>
        private void AddDeviceInfo(Device d)
        {
            hasDeviceInfo = true;
            retval.AppendLine("<tr>");
            retval.AppendLine("<td colspan=2><h4 style=\"margin: .5em 0 0 0;\">" + d.name() + "</h4></td>");
            retval.AppendLine("</tr>");
            // The device holds the property cursor: firstProperty with PropertyCategory.ALL starts
            // it and nextProperty advances until it returns null.
            for( DeviceProperty dp = d.firstProperty(PropertyCategory.ALL()); dp != null; dp = d.nextProperty() )
            {
                AddProperty(dp);
            }
        }

        /// <summary>
        /// Emits a key/value row, then recurses depth-first into child properties using the same
        /// two-column row, so nesting is not shown by indentation; a property with two children
        /// that each have one child writes five rows in parent, child, grandchild, child,
        /// grandchild order.
        /// </summary>
        private void AddProperty(DeviceProperty dp)
        {
            retval.AppendLine("<tr>");
            retval.AppendLine("<td><b>" + dp.key() + "</b>: </td><td>" + dp.value().toString() + "</td>");
            retval.AppendLine("</tr>");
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
        /// Accumulates the entire page; it is filled during construction and read by ToString.
        /// </summary>
        private StringBuilder retval = new StringBuilder();

        #region ISysinfoIterationHandler Members

        public void IterationCompleted()
        {
            
        }

        #endregion

        #region ISysinfoPageHandler Members

        /// <summary>
        /// The trackName argument is not used; the call is forwarded to the two-argument overload.
        /// </summary>
        public void HandleSection(string title, string imageName, string trackName)
        {
            HandleSection(title, imageName);
        }

        /// <summary>
        /// Opens one table per section with a title row; EndSection closes it, so HandleSection and
        /// EndSection calls have to pair up for the tables to nest correctly.
        /// </summary>
        public void HandleSection(string title, string imageName)
        {
            retval.AppendLine("<table>");
            retval.AppendLine("<tr>");
            retval.AppendLine("<td colspan=2><h3 style=\"margin:0;\">" + title + "</h3></td>");
            retval.AppendLine("</tr>");
        }

        public void EndSection()
        {
            retval.AppendLine("</table>");
        }

        /// <summary>
        /// Device boundaries add no markup, so all properties in a section go into that section's
        /// one table.
        /// </summary>
        public void HandleDevice(string title)
        {

        }

        public void EndDevice()
        {

        }

        /// <summary>
        /// Every property from the iterator gets the same flat row, since EndProperty does nothing
        /// and no depth is kept.
        /// </summary>
        public void HandleProperty(string key, string value)
        {
            retval.AppendLine("<tr>");
            retval.AppendLine("<td><b>" + key + "</b>: </td><td>" + value + "</td>");
            retval.AppendLine("</tr>");
        }

        public void EndProperty()
        {

        }

        #endregion


        /// <summary>
        /// Assigned only on the diff path; stays null for the original profile.
        /// </summary>
        private DiffVisitor diffVisitor;
        /// <summary>
        /// Shared between the constructor and AddDeviceInfo to tell whether the current pass
        /// reported any device.
        /// </summary>
        private bool hasDeviceInfo;

    }
}
