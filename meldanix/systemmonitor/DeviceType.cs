/*
 * Kinds of monitored device, plus alias names.
 */
namespace meldanix.systemmonitor {
    public enum DeviceType {
        GENERIC,
        SYSTEM_ROOT,
        SYSTEM_CPU,
        SYSTEM_MEMORY,
        CPU,
        CORE,
        VOLUME,
        HARDDRIVE,
        FAN,
        /// <summary>
        /// Aliases reuse existing values; any implicit member added after CPU_CORE would count on
        /// from CORE.
        /// </summary>
        HARD_DRIVE = HARDDRIVE,
        DEVICE_TYPE_STORAGE_DRIVE = HARDDRIVE,
        CPU_CORE = CORE
    };
}
