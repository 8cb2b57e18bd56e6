using System;
using meldanix.models.scriptlet.external;

namespace meldanix.models.scriptlet.actions {
    /// <summary>
    /// Utility functions to create side-effect functions that relate to the DiagnosticTester Object
    /// </summary>
    internal class ObserverUtilities {

        public static String Namespace {
            get { return "meldanix.diagnostics.callbacks."; }
        }

        /// <summary>
        /// Returns a JavaScript string literal in single quotes. Newlines become \n escapes and
        /// carriage returns are removed.
        /// </summary>
        public static String SingleQuotedString(string input) {
            // \r chokes running java script so remove it
            return "'" + input.Replace(@"\", @"\\").Replace("'", @"\'").Replace("\n", @"\n").Replace("\r","") + "'";
        }
    }
}
