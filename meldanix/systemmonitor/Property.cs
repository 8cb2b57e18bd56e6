/*
 * Abstract device property whose value is returned as a string and tagged with its ValueDataType.
 */
namespace meldanix.systemmonitor {
    public abstract class Property {
        public abstract string getKey ( );
        public abstract string getLocalizedName ( );
        public abstract string getValue ( );
        public abstract ValueDataType getValueType ( );
        public abstract string locator();
    }
}
