namespace meldanix.systemmonitor.ui
{
    using System;
    using System.Globalization;

    /// <summary>
    /// What the form and its displays share: the localized text of the "systemmonitor" bundle
    /// and the format in which the device tree writes its numbers.
    /// </summary>
    public class Controller
    {
        public const string BUNDLE_NAME = "systemmonitor";

        public Controller()
        {
            m_localization = new ResourceBundle(BUNDLE_NAME);
        }

        public ResourceBundle Localization
        {
            get { return m_localization; }
        }

        /// <summary>
        /// The device tree's numbers do not depend on the user's language: "476940.5".
        /// </summary>
        public IFormatProvider DefaultParserFormatProvider
        {
            get { return CultureInfo.InvariantCulture; }
        }

        private ResourceBundle m_localization;
    }
}
