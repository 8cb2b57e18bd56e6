/*
 * Abstract base for a tree of monitored devices, each reporting identity, child devices and
 * properties.
 */
using System;

namespace meldanix.systemmonitor {
	public abstract class Device{

		public abstract DeviceType getType ( );
		public abstract string getKey();
		public abstract String getLocalizedName();
		public abstract String locator();
		public abstract Device[] getChildDevices();
		public abstract Property[] getProperties();

		private static Device[] getAllDevices(){
			// A ten-slot array with every element left null.
			Device [] devices = new Device[10];
			return devices;
		}
	}
}
