using System;
using System.Windows.Forms;
using asapi;
using meldanix.helpers.externalinterfaces;
using meldanix.models.properties;

namespace meldanix.controllers
{
	/// <summary>
	/// What the build and the machine change in the program. The build variant is the engine's
	/// locale customer: IsHP is true for the customer "hp", IsEvritra for "evritra" and so on,
	/// without regard to case. The rest comes from the command line, the system and the user's
	/// internet-access choice (InternetAccess, read again at each use).
	/// </summary>
	public class CustomizationManager : CustomizationManagerInterface
	{
		private static bool IsCustomer( string name )
		{
			return String.Equals( asapicsharp.locale().customer(), name, StringComparison.OrdinalIgnoreCase );
		}

		public bool IsHP
		{
			get { return IsCustomer( "hp" ); }
		}

		public bool IsEvritra
		{
			get { return IsCustomer( "evritra" ); }
		}

		public bool IsEvritraHDD
		{
			get { return IsCustomer( "evritrahdd" ); }
		}

		public bool IsSolvorix
		{
			get { return IsCustomer( "solvorix" ); }
		}

		public bool IsHPODM
		{
			get { return IsCustomer( "hpodm" ); }
		}

		public bool IsVeldarexService
		{
			get { return IsCustomer( "veldarexservice" ); }
		}

		public bool IsOTS
		{
			get { return IsCustomer( "ots" ); }
		}

		/// <summary>
		/// Started for one device class from Help and Support (-helpandsupport).
		/// </summary>
		public bool IsHelpAndSupport
		{
			get { return MainController.Instance.CommandLineManager.HasGivenOption( "helpandsupport" ); }
		}

		/// <summary>
		/// Started by the scheduled task (-backgroundmon).
		/// </summary>
		public bool BackgroundMonitorMode
		{
			get { return MainController.Instance.CommandLineManager.HasGivenOption( "backgroundmon" ); }
		}

		/// <summary>
		/// A netbook screen: 600 pixels high or less.
		/// </summary>
		public bool IsRunningAtNetbookResolution
		{
			get { return Screen.PrimaryScreen.Bounds.Height <= 600; }
		}

		public bool IsXP
		{
			get { return meldanix.OperatingSystem.getCurrentOperatingSystemMajor().operatorEquals( OperatingSystemMajorVersion.WIN_XP() ); }
		}

		public bool IsVista
		{
			get { return Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6; }
		}

		public bool Is64Bit
		{
			get { return Environment.Is64BitOperatingSystem; }
		}

		public bool CanUseInternet
		{
			get { return InternetAccess.IsAllowed; }
		}

		/// <summary>
		/// Usage is reported over the internet, so it follows the same choice.
		/// </summary>
		public bool CanTrackUsage
		{
			get { return InternetAccess.IsAllowed; }
		}

		/// <summary>
		/// The ThinkVantage System Update is a Windows program; it is not here.
		/// </summary>
		public bool IsTVTUpdateAvailable
		{
			get { return false; }
		}
	}
}
