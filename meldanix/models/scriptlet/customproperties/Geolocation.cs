/*
 * Fetches a geolocation record from a URL read from the localized strings, decrypts the response
 * with TripleDES, parses its first "geo" XML element and stores the country, state, continent,
 * city and lookup data through Storage. Callers use GetCountry, GetState or GetData. When the
 * machine's first IPv4 address equals the address stored after the last successful parse, the
 * callback gets the stored values at once. Otherwise a request starts, and the callback runs when
 * that request completes or fails. The address is stored only after a response parses, so a failed
 * lookup makes the next call download again.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using meldanix.models.scriptlet.actions;
using meldanix.models.scriptlet.controller;
using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.customproperties
{
	public class Geolocation
	{
		private static readonly MeldanixLog Log = MeldanixLog.GetLogger( typeof( Geolocation ) );
		private static readonly object Locker = new object();

		private const string COUNTRY_KEY = "GeolocationCountry";
		private const string CITY_KEY = "GeolocationCity";
		private const string CONTINENT_KEY = "GeolocationContinent";
		private const string STATE_KEY = "GeolocationState";
		private const string LOOKUP_DATA_KEY = "GeolocationLookupData";
		private const string IP_ADDRESS_KEY = "GeolocationIPAddress";

		/// <summary>
		/// Key and Iv feed the TripleDES decryptor in ProcessResult; 24 key bytes and 8 IV bytes
		/// match the three-key TripleDES key size and its 64-bit block.
		/// </summary>
		private static readonly byte[] Key = new byte[]
		{
			1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15,
			16, 17, 18, 19, 20, 21, 22, 23, 24
		};
		private static readonly byte[] Iv = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 };

		/// <summary>
		/// Set while a download is in flight and cleared in both request callbacks.
		/// </summary>
		public static bool Running { get; private set; }
		/// <summary>
		/// Becomes true the first time any public cached value is written with a different value,
		/// and is never reset here.
		/// </summary>
		public static bool UpdatedData { get; private set; }

		public static string CachedCountry
		{
			get { return Storage.GetValue( COUNTRY_KEY ); }
			private set { WriteValue( COUNTRY_KEY, value ); }
		}

		public static string CachedState
		{
			get { return Storage.GetValue( STATE_KEY ); }
			private set { WriteValue( STATE_KEY, value ); }
		}

		public static string CachedContinent
		{
			get { return Storage.GetValue( CONTINENT_KEY ); }
			private set { WriteValue( CONTINENT_KEY, value ); }
		}

		public static string CachedCity
		{
			get { return Storage.GetValue( CITY_KEY ); }
			private set { WriteValue( CITY_KEY, value ); }
		}

		public static string CachedLookupData
		{
			get { return Storage.GetValue( LOOKUP_DATA_KEY ); }
			private set { WriteValue( LOOKUP_DATA_KEY, value ); }
		}

		/// <summary>
		/// A write counts as an update only when the stored value actually changes, so rewriting
		/// "US" over "US" leaves UpdatedData false; CachedIP's setter bypasses this, so a new IP
		/// alone never sets it.
		/// </summary>
		private static void WriteValue( string key, string value )
		{
			if( !UpdatedData && Storage.GetValue( key ) != value ){ UpdatedData = true; }
			Storage.WriteValue( key, value );
		}

		private static string CachedIP
		{
			get { return Storage.GetValue( IP_ADDRESS_KEY ); }
			set { Storage.WriteValue( IP_ADDRESS_KEY, value ); }
		}

		private delegate string StringDelegate();

		public static void GetCountry( Action<string> onCountryFound )
		{
			GetValue( onCountryFound, () => CachedCountry );
		}

		public static void GetState( Action<string> onStateFound )
		{
			GetValue( onStateFound, () => CachedState );
		}

		public static void GetData( ExecuteOperationDelegate onDataFound )
		{
			if( onDataFound == null ) return;

			lock( Locker )
			{
				if( !HasIpChanged )
				{
					onDataFound();
					return;
				}
			}

			DownloadData( onDataFound );
		}

		/// <summary>
		/// cachedValue is a delegate rather than a string so it is read only when the callback
		/// fires, after any download has written new values.
		/// </summary>
		private static void GetValue( Action<string> onDataProcessed, StringDelegate cachedValue )
		{
			if( onDataProcessed == null || cachedValue == null ) return;

			lock( Locker )
			{
				if( !HasIpChanged )
				{
					onDataProcessed( cachedValue() );
					return;
				}
			}

			// After a failed download the same lambda still runs and hands back whatever value was
			// stored before.
			DownloadData( () => onDataProcessed( cachedValue() ) );
		}

		/// <summary>
		/// If the URL string is empty, no request is made and onComplete is not called; the lock
		/// covers only starting the request.
		/// </summary>
		private static void DownloadData( ExecuteOperationDelegate onComplete )
		{
			lock( Locker )
			{
				Running = true;

				var url = UtilityFunctions.GetLocalizedString( "Scriptlet.TelrivoGeolocation.url" );
				if( !string.IsNullOrEmpty( url ) )
				{
					var webRequest = new AjaxRequest(
						url,
						( response, code ) =>
						{
							if( !string.IsNullOrEmpty( response ) && ProcessResult( response ) )
							{
								// Recording the IP only on a successful parse keeps HasIpChanged
								// true after an empty or undecryptable response.
								CachedIP = GetCurrentIp();
							}
							Running = false;
							onComplete();
						},
						( response, code ) =>
						{
							Running = false;
							onComplete();
						},
						false );
					webRequest.Run();
				}
			}
		}

		/// <summary>
		/// The response text is turned into bytes with Encoding.Default, decrypted, decoded back
		/// with Encoding.Default and handed to LoadXml; any exception is logged with the response
		/// in Base64 and yields false.
		/// </summary>
		private static bool ProcessResult( string response )
		{
			try
			{
				var crypto = TripleDES.Create();
				crypto.Key = Key;
				crypto.IV = Iv;

				var encodedResult = Encoding.Default.GetBytes( response );
				var memeoryStream = new MemoryStream();
				var cryptoStream = new CryptoStream( memeoryStream, crypto.CreateDecryptor(), CryptoStreamMode.Write );
				cryptoStream.Write( encodedResult, 0, encodedResult.Length );
				// FlushFinalBlock decrypts the last block and strips its padding; bad padding or a
				// length that is not a multiple of 8 throws here.
				cryptoStream.FlushFinalBlock();

				var rawResult = Encoding.Default.GetString( memeoryStream.ToArray() );

				return LoadXml( rawResult );
			}
			catch( Exception e )
			{
				var responseString = Convert.ToBase64String( Encoding.Default.GetBytes( response ) );
				Log.Error( "Could not decrypt geolocatiom response. exception='" + e.Message + "'; response='" + responseString + "'" );
			}
			return false;
		}

		/// <summary>
		/// Reads only the first "geo" element; "country-code2" is required, and the other fields
		/// are optional, so a missing child leaves its previously stored value in place.
		/// </summary>
		private static bool LoadXml( string xml )
		{
			try
			{
				var xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml( xml );

				var geoNodes = xmlDocument.GetElementsByTagName( "geo" );
				if( geoNodes.Count == 0 ) return false;

				var countryCodeNode = geoNodes[0]["country-code2"];
				if( countryCodeNode == null ) return false;
				// The country is written before the optional fields, so a later exception still
				// leaves the new country stored.
				CachedCountry = countryCodeNode.InnerText;

				var stateNode = geoNodes[0]["state"];
				if( stateNode != null ) CachedState = stateNode.InnerText;

				var continentNode = geoNodes[0]["continent-name"];
				if( continentNode != null ) CachedContinent = continentNode.InnerText;

				var cityNode = geoNodes[0]["city"];
				if( cityNode != null ) CachedCity = cityNode.InnerText;

				var lookUpDataNode = geoNodes[0]["lookup-data"];
				if( lookUpDataNode != null ) CachedLookupData = lookUpDataNode.InnerText;
			}
			catch( Exception )
			{
				Log.Error( "Failed to load geolocation data. Incoming XML: \n" + xml );
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns the first IPv4 address of the local host's DNS entry, or an empty string when it
		/// has only IPv6 or no addresses.
		/// </summary>
		private static string GetCurrentIp() 
		{
			var hostName = Dns.GetHostName();
			var ipHostEntry = Dns.GetHostEntry( hostName );
			foreach( var ipAddress in ipHostEntry.AddressList )
			{
				if( ipAddress.AddressFamily == AddressFamily.InterNetwork )
				{
					return ipAddress.ToString();
				}
			}
			return "";
		}

		/// <summary>
		/// Each read performs a DNS lookup, and GetValue and GetData read it on every call.
		/// </summary>
		public static bool HasIpChanged { get { return GetCurrentIp() != CachedIP; } }
	}
}
