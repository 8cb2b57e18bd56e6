/*
 * Static checks that decide whether content applies to the current machine and moment. They
 * compare a language, device model, OS name or build ID, read from Core at call time, against the
 * given values, and they test a date window. The list-based checks return false for an empty list,
 * and a server priority can be scaled onto a smaller range.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelviMex.Utilities
{
    public class Targeting
    {
        public static bool LanguageExactlyMatches(string language)
        {
            var systemLanguage = Core.Instance.Localization.Language;
            // The whole string must match, ignoring case, so "en-US" matches "EN-us" but "en" does
            // not match "en-US".
            return systemLanguage.Equals(language, System.StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool MachineExactlyMatchesAny(List<string> machines)
        {
            var model = Core.Instance.SystemInformation.Devices.GetFirstProperty("System", "t1_product", false);
            // Only the first four characters are compared, so a product "ABCD-99" matches the
            // candidate "ABCD"; Substring throws if the product string is shorter than four
            // characters.
            model = model.Substring(0, 4);
            return machines.Contains(model);
        }

        public static bool OSPartiallyMatchesAny(List<string> oses)
        {
            var os = Core.Instance.SystemInformation.Devices.GetFirstProperty("OperatingSystem", "OSName", false).ToLower();
            foreach (var candidate in oses)
            {
                // A candidate must appear inside the machine's OS name, case-insensitively.
                if (os.Contains(candidate.ToLower()))
                {
                    return true;
                }
            }
            return false;
        }

        public static bool NowIsInDateRange(string start, string end)
        {
            DateTime startD, endD;
            // Both bounds must parse, and both ends are exclusive; an unparseable bound gives
            // false.
            return DateTime.TryParse(start, out startD) && DateTime.TryParse(end, out endD) && (startD < DateTime.Now) && (DateTime.Now < endD);
        }

        public static bool BuildExactlyMatchesAny(List<string> builds)
        {
            var model = Core.Instance.SystemInformation.Devices.GetFirstProperty("Custom", "BuildID", false);
            foreach (var candidate in builds)
            {
                // The candidate only has to appear inside the build ID, case-sensitively, so "12"
                // matches "A123".
                if (model.Contains(candidate))
                {
                    return true;
                }
            }
            return false;
        }

        public static double NormalizeServerPriority(double priority)
        {
            // For example, 25 becomes 0.5 and 100 becomes 2.0.
            return priority / 50.0;
        }
    }
}
