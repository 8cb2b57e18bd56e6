using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace meldanix.models.properties
{
	/// <summary>
	/// The programs' text, read once from strings.txt beside the executable. Each line is
	/// "key=text"; a line "[name]" starts the keys of the alternate bundle of that name, and
	/// lines starting with '#' are comments. "{Name}" in a text is replaced by the parameter
	/// of that name.
	/// </summary>
	public static class MeldanixLocalization
	{
		public const string STRINGS_FILE = "strings.txt";

		/// <summary>
		/// What GetString answers for a key the file lacks, followed by the key.
		/// </summary>
		public const string MISSING_STRING = "Missing String: ";

		/// <summary>
		/// What GetAlternateString answers for a key its bundle lacks.
		/// </summary>
		public const string MISSING_ALTERNATE = "NULL";

		private static readonly Dictionary<string, Dictionary<string, string>> bundles_ =
			Load( Path.Combine( AppDomain.CurrentDomain.BaseDirectory, STRINGS_FILE ) );

		public static bool IsRTLLanguage
		{
			get { return CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft; }
		}

		/// <summary>
		/// The text of a key of the main bundle, or MISSING_STRING and the key when the file lacks it.
		/// </summary>
		public static string GetString( string key )
		{
			return Lookup( "", key ) ?? MISSING_STRING + key;
		}

		public static string GetString( string key, Dictionary<string, string> parameters )
		{
			string text = GetString( key );
			foreach ( KeyValuePair<string, string> parameter in parameters )
			{
				text = text.Replace( "{" + parameter.Key + "}", parameter.Value );
			}
			return text;
		}

		public static string GetAlternateString( string bundle, string key )
		{
			return Lookup( bundle, key ) ?? MISSING_ALTERNATE;
		}

		private static string Lookup( string bundle, string key )
		{
			Dictionary<string, string> texts;
			string text;
			if ( key != null && bundles_.TryGetValue( bundle, out texts ) && texts.TryGetValue( key, out text ) )
			{
				return text;
			}
			return null;
		}

		private static Dictionary<string, Dictionary<string, string>> Load( string path )
		{
			var bundles = new Dictionary<string, Dictionary<string, string>>();
			var texts = new Dictionary<string, string>();
			bundles[""] = texts;
			foreach ( string rawLine in File.ReadAllLines( path ) )
			{
				string line = rawLine.Trim();
				if ( line.Length == 0 || line.StartsWith( "#" ) )
				{
					continue;
				}
				if ( line.StartsWith( "[" ) && line.EndsWith( "]" ) )
				{
					string name = line.Substring( 1, line.Length - 2 );
					if ( !bundles.TryGetValue( name, out texts ) )
					{
						texts = bundles[name] = new Dictionary<string, string>();
					}
					continue;
				}
				int equals = line.IndexOf( '=' );
				if ( equals > 0 )
				{
					texts[line.Substring( 0, equals ).Trim()] = line.Substring( equals + 1 ).Trim();
				}
			}
			return bundles;
		}
	}
}
