/*
 * Each internal constructor takes the log list one kind of day holds and turns every entry into a
 * line of lines_, after the chained constructor has set the title from the category. PrettyShow
 * joins the title and the lines into the label and places the form; PrettyHide hides it. The two
 * Update methods build a whole new list and swap it in under linesLock_, the same lock PrettyShow
 * reads under, and the label only takes the new lines at the next PrettyShow.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using formsview.models.eventdatastore;
using meldanix.models.datetime;
using meldanix.models.eventdatastore;
using meldanix.models.properties;

namespace formsview.views.custom.controls.carecenter
{
    /// <summary>
    /// The tooltip of one day of one history category in the scan report timeline: the category's
    /// name and a line per entry of the day. It shows beside the day's box without taking the
    /// focus. The changes behind system-change and performance days are told later (they are
    /// worked out in the background), and shown from the next time the tooltip shows.
    /// </summary>
    public class LTTHistoryToolTipForm : Form
    {
        private readonly Label text_ = new Label();
        private readonly object linesLock_ = new object();
        private readonly string title_ = "";
        /// <summary>
        /// Filled by a constructor, then only ever replaced as a whole by SetLines, never edited
        /// after.
        /// </summary>
        private List<string> lines_ = new List<string>();

        public LTTHistoryToolTipForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            // With a manual start position, Show keeps the Location set in PrettyShow.
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            BackColor = SystemColors.Info;
            Padding = new Padding( 6 );
            AutoSize = true;
            // The form fits itself to the label each time the label's text changes, growing or
            // shrinking.
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            text_.AutoSize = true;
            text_.ForeColor = SystemColors.InfoText;
            // Ampersands in names or descriptions show as written instead of marking a mnemonic.
            text_.UseMnemonic = false;
            Controls.Add( text_ );
        }

        private LTTHistoryToolTipForm( HistoryCategory category ) : this()
        {
            title_ = MeldanixLocalization.GetString( TitleKey( category ) );
        }

        internal LTTHistoryToolTipForm( HistoryCategory category, List<asapi.ScriptLog> logs ) : this( category )
        {
            foreach ( asapi.ScriptLog log in logs )
            {
                lines_.Add( Time( log.timeStamp() ) + "  " + HardwareTestsHistoryLog.GetLocalizedScriptName( log ) + " - " + log.result().localizedName() );
            }
        }

        internal LTTHistoryToolTipForm( HistoryCategory category, Dictionary<SystemChangesHistoryLog.SystemChangeType, List<asapi.ProfilerDiffLog>> logs ) : this( category )
        {
            foreach ( KeyValuePair<SystemChangesHistoryLog.SystemChangeType, List<asapi.ProfilerDiffLog>> kind in logs )
            {
                // Changes are summed over all logs of one kind: logs with 3 and 2 changes give one
                // line, the kind's label then ": 5". A kind totalling 0 adds no line.
                uint changes = 0;
                foreach ( asapi.ProfilerDiffLog log in kind.Value )
                {
                    changes += log.numberOfChanges();
                }
                if ( changes > 0 )
                {
                    lines_.Add( MeldanixLocalization.GetString( SystemChangeKey( kind.Key ) ) + ": " + changes );
                }
            }
        }

        internal LTTHistoryToolTipForm( HistoryCategory category, List<asapi.AlertLog> logs ) : this( category )
        {
            foreach ( asapi.AlertLog log in logs )
            {
                lines_.Add( Time( log.timeStamp() ) + "  " + CriticalEventsHistoryLog.GetAlertTitle( log.type() ) );
            }
        }

        internal LTTHistoryToolTipForm( HistoryCategory category, int changes ) : this( category )
        {
            // The category title is used again as the label, so for 4 changes the title shows,
            // then below it the title followed by ": 4".
            lines_.Add( MeldanixLocalization.GetString( TitleKey( category ) ) + ": " + changes );
        }

        internal LTTHistoryToolTipForm( HistoryCategory category, List<RestorePointsHistoryLog.SystemRestorePoint> restorePoints ) : this( category )
        {
            foreach ( RestorePointsHistoryLog.SystemRestorePoint restorePoint in restorePoints )
            {
                lines_.Add( restorePoint.Time.ToShortTimeString() + "  " + restorePoint.Description );
            }
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// Replaces every line a constructor made: software changes first, then hardware. Two null
        /// or empty dictionaries leave only the title.
        /// </summary>
        public void UpdateSystemChangesData( Dictionary<ChangeType, List<Change>> software, Dictionary<ChangeType, List<Change>> hardware )
        {
            List<string> lines = new List<string>();
            AddChanges( lines, "profilerlog.softwareChanges", software );
            AddChanges( lines, "profilerlog.hardwareChanges", hardware );
            SetLines( lines );
        }

        public void UpdatePerformanceData( Dictionary<ChangeType, List<Change>> services, Dictionary<ChangeType, List<Change>> startupPrograms )
        {
            List<string> lines = new List<string>();
            // Startup programs come before services, whatever the parameter order.
            AddChanges( lines, "profilerlog.startupPrograms", startupPrograms );
            AddChanges( lines, "profilerlog.services", services );
            SetLines( lines );
        }

        /// <summary>
        /// Shows the tooltip below and to the right of the day's box.
        /// </summary>
        public void PrettyShow( PictureBox dayBox )
        {
            lock ( linesLock_ )
            {
                // The newline and the joined lines follow the title only when there is at least
                // one line, so there is no trailing blank line.
                text_.Text = title_ + ( lines_.Count > 0 ? Environment.NewLine + string.Join( Environment.NewLine, lines_ ) : "" );
            }
            // The box's bottom-right corner in screen coordinates becomes the form's top-left: a
            // 20×20 box at screen (100, 200) puts the tooltip at (120, 220).
            Location = dayBox.PointToScreen( new Point( dayBox.Width, dayBox.Height ) );
            Show();
        }

        public void PrettyHide( PictureBox dayBox )
        {
            Hide();
        }

        private void SetLines( List<string> lines )
        {
            lock ( linesLock_ )
            {
                lines_ = lines;
            }
        }

        /// <summary>
        /// A null or empty dictionary adds nothing, not even its heading. Changes of every
        /// ChangeType go under the one heading, each indented two spaces as "DeviceType:
        /// DeviceName", in the dictionary's enumeration order.
        /// </summary>
        private static void AddChanges( List<string> lines, string titleKey, Dictionary<ChangeType, List<Change>> changes )
        {
            if ( changes == null || changes.Count == 0 )
            {
                return;
            }
            lines.Add( MeldanixLocalization.GetString( titleKey ) );
            foreach ( List<Change> kind in changes.Values )
            {
                foreach ( Change change in kind )
                {
                    lines.Add( "  " + change.DeviceType + ": " + change.DeviceName );
                }
            }
        }

        private static string Time( asapi.DateTime time )
        {
            return DateTimeUtility.ToSystemDateTime( time ).ToShortTimeString();
        }

        private static string SystemChangeKey( SystemChangesHistoryLog.SystemChangeType type )
        {
            return type == SystemChangesHistoryLog.SystemChangeType.Software ? "profilerlog.softwareChanges" : "profilerlog.hardwareChanges";
        }

        private static string TitleKey( HistoryCategory category )
        {
            // Any category not matched above, RestorePoints included, gets the restore points key.
            switch ( category )
            {
                case HistoryCategory.HardwareTests: return "Category.hardware.tests";
                case HistoryCategory.SystemChanges: return "Category.system.changes";
                case HistoryCategory.CriticalEvents: return "Category.critical.events";
                case HistoryCategory.Performance: return "Category.performance";
                default: return "Category.restore.points";
            }
        }
    }
}
