using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using Microsoft.Win32;

namespace meldanix.models.properties
{
	/// <summary>
	/// One named setting of AppSetting or RegistrySetting. Its text is the value of the same name
	/// under HKEY_LOCAL_MACHINE\SOFTWARE\PelviMex\PelviMex for Windows\Settings when there is one,
	/// otherwise the line "NAME=text" of settings.txt beside the executable, otherwise null.
	/// Writing a value stores it in that registry key.
	/// </summary>
	public class Setting
	{
		public const string SETTINGS_FILE = "settings.txt";
		public const string REGISTRY_KEY = @"SOFTWARE\PelviMex\PelviMex for Windows\Settings";

		private static readonly Dictionary<string, string> defaults_ =
			Load( Path.Combine( AppDomain.CurrentDomain.BaseDirectory, SETTINGS_FILE ) );

		private readonly string name_;

		public Setting( string name )
		{
			name_ = name;
		}

		public string Name
		{
			get { return name_; }
		}

		/// <summary>
		/// The text of the setting, or null when neither the registry nor the file has it.
		/// </summary>
		public string StringValue
		{
			get
			{
				using ( RegistryKey key = Registry.LocalMachine.OpenSubKey( REGISTRY_KEY ) )
				{
					object value = key == null ? null : key.GetValue( name_ );
					if ( value != null )
					{
						return Convert.ToString( value, CultureInfo.InvariantCulture );
					}
				}
				string text;
				return defaults_.TryGetValue( name_, out text ) ? text : null;
			}
			set
			{
				using ( RegistryKey key = Registry.LocalMachine.CreateSubKey( REGISTRY_KEY ) )
				{
					key.SetValue( name_, value );
				}
			}
		}

		/// <summary>
		/// False when unset; "true"/"false" in any case, or a number (non-zero is true).
		/// </summary>
		public bool BoolValue
		{
			get
			{
				string text = StringValue;
				if ( text == null )
				{
					return false;
				}
				int number;
				if ( int.TryParse( text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number ) )
				{
					return number != 0;
				}
				return bool.Parse( text );
			}
			set { StringValue = value ? "true" : "false"; }
		}

		/// <summary>
		/// 0 when unset.
		/// </summary>
		public int IntValue
		{
			get
			{
				string text = StringValue;
				return text == null ? 0 : int.Parse( text, CultureInfo.InvariantCulture );
			}
		}

		/// <summary>
		/// An HTML colour ("#RRGGBB" or a colour name); Color.Empty when unset.
		/// </summary>
		public Color ColorValue
		{
			get
			{
				string text = StringValue;
				return text == null ? Color.Empty : ColorTranslator.FromHtml( text );
			}
		}

		/// <summary>
		/// The image the setting names, through ImageManager; null when unset.
		/// </summary>
		public Image ImageValue
		{
			get
			{
				string text = StringValue;
				return text == null ? null : ImageManager.GetImage( text );
			}
		}

		public Image Image16Value
		{
			get
			{
				string text = StringValue;
				return text == null ? null : ImageManager.GetImage16( text );
			}
		}

		public Image Image24Value
		{
			get
			{
				string text = StringValue;
				return text == null ? null : ImageManager.GetImage24( text );
			}
		}

		/// <summary>
		/// The member of T that the text names, as written or else in any case; default(T) when unset.
		/// </summary>
		public T EnumValue<T>() where T : struct
		{
			string text = StringValue;
			return text == null ? default(T) : (T)Enum.Parse( typeof(T), text, !Enum.IsDefined( typeof(T), text ) );
		}

		private static Dictionary<string, string> Load( string path )
		{
			var values = new Dictionary<string, string>();
			foreach ( string rawLine in File.ReadAllLines( path ) )
			{
				string line = rawLine.Trim();
				if ( line.Length == 0 || line.StartsWith( "#" ) )
				{
					continue;
				}
				int equals = line.IndexOf( '=' );
				if ( equals > 0 )
				{
					values[line.Substring( 0, equals ).Trim()] = line.Substring( equals + 1 ).Trim();
				}
			}
			return values;
		}
	}
}
