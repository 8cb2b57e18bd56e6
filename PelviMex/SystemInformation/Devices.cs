/*
 * Keeps each device as a pair of its section and its property map, in the order it was added,
 * whether through Add or through FromEngine, which walks the engine's device iterator. Section
 * names match in any case. GetFirstProperty reads from the first device in a section that has the
 * property. Accumulate calls back for each device in a section that has every key, through
 * Properties, which shows only the keys and the named properties and parses booleans and
 * invariant-culture integers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using asapi;
using PelviMex.Utilities.AddOn;

namespace PelviMex.SystemInformation
{
	/// <summary>
	/// A snapshot of the devices and their properties, taken from the engine (FromEngine) or
	/// built with Add.
	/// </summary>
	public class Devices : IDevices
	{
		private readonly List<KeyValuePair<string, Dictionary<string, string>>> devices = new List<KeyValuePair<string, Dictionary<string, string>>>();

		public void Add(string section, IDictionary<string, string> properties)
		{
			// The map is copied, so later changes to the caller's dictionary leave the snapshot
			// unchanged.
			devices.Add(new KeyValuePair<string, Dictionary<string, string>>(section, new Dictionary<string, string>(properties)));
		}

		/// <summary>
		/// Every device the engine has enumerated, in its section (device type), with its top
		/// properties.
		/// </summary>
		public static Devices FromEngine()
		{
			var result = new Devices();
			uint iterator = 0;
			// The iterator starts at 0 and iterateDevices advances it by ref; the walk stops at
			// the first null device.
			for (Device device = asapicsharp.iterateDevices(ref iterator); device != null; device = asapicsharp.iterateDevices(ref iterator))
			{
				var properties = new Dictionary<string, string>();
				for (uint i = 0; i < device.topPropertyCount(); i++)
				{
					DeviceProperty property = device.topProperty(i);
					if (property != null)
					{
						// If a key repeats, its last value is kept.
						properties[property.key()] = property.value().toString();
					}
				}
				result.Add(device.deviceType().toString(), properties);
			}
			return result;
		}

		public string GetFirstProperty(string section, string name, bool nullWhenMissing = true)
		{
			foreach (var properties in InSection(section))
			{
				string value;
				if (properties.TryGetValue(name, out value))
				{
					return value;
				}
			}
			// When nullWhenMissing is false, a missing section or property gives "" instead of
			// null.
			return nullWhenMissing ? null : "";
		}

		public void Accumulate(string section, List<string> keys, DeviceAccumulatorCallback callback, List<string> propertyNames)
		{
			var names = new HashSet<string>(keys.Concat(propertyNames));
			// The matching devices are copied first, so a callback that calls Add does not change
			// the list being enumerated.
			foreach (var properties in InSection(section).ToList())
			{
				// A device that lacks any key is skipped; an empty keys list matches every device
				// in the section.
				if (keys.All(properties.ContainsKey))
				{
					callback(new Properties(properties, names));
				}
			}
		}

		/// <summary>
		/// The devices of every section that have the property with the given value.
		/// </summary>
		internal IEnumerable<Dictionary<string, string>> WithProperty(string name, string value)
		{
			return devices.Select(d => d.Value).Where(p => p.ContainsKey(name) && string.Equals(p[name], value, StringComparison.OrdinalIgnoreCase));
		}

		private IEnumerable<Dictionary<string, string>> InSection(string section)
		{
			return devices.Where(d => string.Equals(d.Key, section, StringComparison.OrdinalIgnoreCase)).Select(d => d.Value);
		}

		private class Properties : IProperties
		{
			private readonly Dictionary<string, string> values;
			private readonly HashSet<string> names;

			public Properties(Dictionary<string, string> values, HashSet<string> names)
			{
				this.values = values;
				this.names = names;
			}

			public string GetStringValue(string name)
			{
				string value;
				// A property that is stored but is neither a key nor one of the named properties
				// reads as null.
				return names.Contains(name) && values.TryGetValue(name, out value) ? value : null;
			}

			/// <summary>
			/// "true"/"false" in any case, or "1"/"0"; anything else is null.
			/// </summary>
			public bool? GetBoolValue(string name)
			{
				string value = GetStringValue(name);
				bool result;
				if (bool.TryParse(value, out result))
				{
					return result;
				}
				if (value == "1" || value == "0")
				{
					return value == "1";
				}
				return null;
			}

			public int? GetIntValue(string name)
			{
				int result;
				// For example, "+42" gives 42, while "4.2", "1,000" or a missing property give
				// null.
				if (int.TryParse(GetStringValue(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
				{
					return result;
				}
				return null;
			}
		}
	}
}
