using System.Collections.Generic;
using meldanix.helpers.externalinterfaces;
using Microsoft.Win32;

namespace meldanix.models.properties
{
	/// <summary>
	/// The registry as scriptlets read it (window.external.registryKey): a key is named with its
	/// hive first ("HKEY_LOCAL_MACHINE\SOFTWARE\..."), and a value that is not there reads as "".
	/// GetKeys lists the keys and value names read so far.
	/// </summary>
	public class RegistryReader : RegistryReaderInterface
	{
		private readonly List<KeyValuePair<string, string>> read_ = new List<KeyValuePair<string, string>>();

		public string GetString( string key, string value )
		{
			lock ( read_ )
			{
				if ( !read_.Contains( new KeyValuePair<string, string>( key, value ) ) )
				{
					read_.Add( new KeyValuePair<string, string>( key, value ) );
				}
			}
			object found = Registry.GetValue( key, value, null );
			return found == null ? "" : found.ToString();
		}

		public List<KeyValuePair<string, string>> GetKeys()
		{
			lock ( read_ )
			{
				return new List<KeyValuePair<string, string>>( read_ );
			}
		}
	}
}
