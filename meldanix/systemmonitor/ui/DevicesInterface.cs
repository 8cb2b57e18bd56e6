/*
 * Navigates a device tree whose root is the first device returned by
 * ClientApiBridge.getAllDevices(). The root's direct children are filtered by DeviceType for the
 * system CPU, memory and hard drives, and CPUs, cores and volumes are found one level further
 * down. The root is cached in m_rootDevice: update() replaces it, and some getters call update()
 * first when nothing is cached yet. The static helpers scan a device's properties for a key and
 * either return null or throw when it is absent.
 */
using System;
using System.Collections.Generic;

namespace meldanix.systemmonitor.ui
{
    /// <summary>
    /// Thrown by the core helpers when a required property key is missing.
    /// </summary>
    class InvalidPropertyKeyException:Exception
    {
        public InvalidPropertyKeyException(string s):base(s){}
    }
    class DevicesInterface
    {
        private Device m_rootDevice;
        public DevicesInterface()
        {}

        /// <summary>
        /// Returns the first SYSTEM_CPU child of the root, loading the root on first use; throws
        /// when none exists.
        /// </summary>
        public Device getSystemCPUDevice()
        {
            if (m_rootDevice == null)
            {
                update();
            }
            foreach (Device d in m_rootDevice.getChildDevices())
            {
                if (d.getType() == DeviceType.SYSTEM_CPU)
                {
                    return d;
                }
            }
            throw new System.Exception("No SYSTEM_CPU Device defined");
        }
        public Device getSystemMemoryDevice()
        {
            if (m_rootDevice == null)
            {
                update();
            }
            foreach (Device d in m_rootDevice.getChildDevices())
            {
                if (d.getType() == DeviceType.SYSTEM_MEMORY)
                {
                    return d;
                }
            }
            throw new System.Exception("No SYSTEM_MEMORY Device defined");
        }
        /// <summary>
        /// Only direct children of the given drive are checked; the result is an empty array when
        /// none match.
        /// </summary>
        public Device[] getVolumesForHardDrive(Device hardDriveDevice)
        {
            List<Device> hardDrives = new List<Device>();
            foreach (Device d in hardDriveDevice.getChildDevices())
            {
                if (d.getType() == DeviceType.VOLUME)
                {
                    hardDrives.Add(d);
                }
            }
            return hardDrives.ToArray();
        }
        public Device[] getHardDriveDevices()
        {
            List<Device> hardDrives = new List<Device>();
            foreach (Device d in m_rootDevice.getChildDevices())
            {
                if (d.getType() == DeviceType.HARD_DRIVE)
                {
                    hardDrives.Add(d);
                }
            }
            return hardDrives.ToArray();
        }

        /// <summary>
        /// CPUs hang under the SYSTEM_CPU device rather than the root, and cores hang under each
        /// CPU; getCoresForCpu walks that lower level.
        /// </summary>
        public Device[] getCPUS()
        {
            Device systemCpu = getSystemCPUDevice();
            List<Device> d = new List<Device>();;
            foreach (Device cpu in systemCpu.getChildDevices())
            {
                if (cpu.getType() == DeviceType.CPU)
                {
                    d.Add(cpu);
                }
            }
            return d.ToArray();
        }

        public static Device[] getCoresForCpu(Device d)
        {
            List<Device> cores = new List<Device>();
            foreach (Device core in d.getChildDevices())
            {
                if (core.getType() == DeviceType.CPU_CORE)
                {
                    cores.Add(core);
                }
            }
            return cores.ToArray();
        }

        public static double getTempValueForCore(Device core)
        {
            foreach (Property p in core.getProperties())
            {
                // Keys are compared ordinally and case-sensitively, and the first matching
                // property wins.
                if (p.getKey() == "Temperature")
                {
                    return Convert.ToDouble(p.getValue());
                }
            }
            throw new InvalidPropertyKeyException("Temperature property not found in core");
        }

        /// <summary>
        /// Unlike the other lookups, a missing key yields null rather than an exception.
        /// </summary>
        public static Property getPropertyByKeyFromDevice(Device d, string propKey)
        {
            foreach (Property p in d.getProperties())
            {
                if (p.getKey() == propKey)
                {
                    return p;
                }
            }
            return null;
        }
        /// <summary>
        /// Same search as getTempValueForCore, but it returns the Property itself instead of
        /// converting its value.
        /// </summary>
        public static Property getTempForCore(Device core)
        {
            foreach (Property p in core.getProperties())
            {
                if (p.getKey() == "Temperature")
                {
                    return p;
                }
            }
            throw new InvalidPropertyKeyException("Temperature property not found in core");
        }
        public static int getPercentUsageForCore(Device core)
        {
            foreach (Property p in core.getProperties())
            {
                if (p.getKey() == "PercentUsage")
                {
                    // When the value is a double, Convert.ToInt32 rounds to the nearest integer
                    // with ties to even, so 36.5 gives 36 and 37.5 gives 38. A non-numeric string
                    // throws FormatException.
                    return Convert.ToInt32(p.getValue());
                }
            }
            throw new InvalidPropertyKeyException("PercentUsage property not found in core");
        }
        public void update()
        {
            // Only the first returned device is kept, as the root.
            m_rootDevice = ClientApiBridge.getAllDevices()[0];
        }
        
        public bool authenticationFailed()
        {
            if (m_rootDevice == null)
            {
                update();
            }
            // A root with no children is read as failed authentication; any child at all counts as
            // success.
            if (m_rootDevice.getChildDevices().Length == 0)
            {
                return true;
            }
            return false;
        }
    }
}
