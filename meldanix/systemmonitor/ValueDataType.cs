/*
 * Property value types; the capitalized names are aliases with equal values.
 */
namespace meldanix.systemmonitor {
    public enum ValueDataType {
        STRING,
        INT,
        DOUBLE,
        String = STRING,
        Integer = INT,
        Double = DOUBLE
    }
}
