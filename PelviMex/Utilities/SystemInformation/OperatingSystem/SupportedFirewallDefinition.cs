/*
 * Lists the firewalls that appear to be installed. It takes the start menu link definitions
 * supplied by a loaded add-on and keeps those whose link pattern matches an entry in the system's
 * start menu. The private constructor keeps instances from being built outside the class.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelviMex.Utilities.SystemInformation.OperatingSystem
{
	public class SupportedFirewallDefinition
	{
		#region Properties 

		public string Name { get; private set; }

		string Key { get; set; }
		string Value { get; set; }

		public string Url { get; private set; }
		public string Regex { get; private set; }

		#endregion


		#region object construction

		private SupportedFirewallDefinition(string name, string key, string value, string url, string regex)
		{
			Name = name;
			Key = key;
			Value = value;
			Url = url;
			Regex = regex;
		}

		#endregion

		#region public static methods 

		/// <summary>
        /// Returns a list of installed firewalls
		/// </summary>
		public static List<IStartMenuLinkDefinition> GetInstalledSupportedFirewalls()
		{
			// The add-on is found by its id string, and ProvideType then supplies the list of
			// definitions.
			ITypeProvider provider = Core.Instance.AddOnLoader.GetLoadedAddOnById(new StringToIProcessUniqueIdentification("PelviMex.AddOns.Data.FirewallDefinitionsAddOn"));
			IStartMenuLinkDefinitions firewalls = provider.ProvideType<IStartMenuLinkDefinitions>();

			//only get firewalls which have a Start Menu entry
			var installedFirewalls = firewalls.StartMenuLinkDefinitions().Where(firewall => Core.Instance.SystemInformation.OS.StartMenu.HasAnyMatchForRegex(firewall.StartMenuLinkRegex));
			// ToList runs the filter now, so the start menu is checked once per definition during
			// this call.
			return installedFirewalls.ToList();
		}

        #endregion
    }
}
