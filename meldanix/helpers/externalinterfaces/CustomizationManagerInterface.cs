namespace meldanix.helpers.externalinterfaces
{
	/// <summary>
	/// CustomizationManagerInterface is an interface that allows code to determine whether
	/// or not the application should hide/show/change controls and UI indicators of the main
	/// Windows application.
	/// </summary>
	public interface CustomizationManagerInterface
	{
		/// <summary>
		/// Read-only flags for the current build variant. Only CanUseInternet and CanTrackUsage are
		/// required to be re-read on every access.
		/// </summary>
		bool IsHP
		{
			get;
		}
		bool IsEvritra
		{
			get;
		}
		bool IsEvritraHDD
		{
			get;
		}
		bool IsSolvorix
		{
			get;
		}
		bool IsHPODM
		{
			get;
		}
		bool IsVeldarexService
		{
			get;
		}
		bool IsOTS
		{
			get;
		}
		bool IsHelpAndSupport
		{
			get;
		}

		//True if this is the version that monitors in the background for issues
		bool BackgroundMonitorMode
		{
			get;

		}

		//True if we are running on Vista or greater  ( XP / pre-vista if false)
		bool IsVista
		{
			get;
		}

		//true if we are running on 64 bit OS, false otherwise.
		bool Is64Bit
		{
			get;
		}
		//To respect user privacy changes, this needs to always check and not cache
		bool CanUseInternet
		{
			get;
		}

		//To respect user privacy changes, this needs to always check and not cache
		bool CanTrackUsage
		{
			get;
		}

		/// <summary>
		/// A flag separate from the build-variant checks above.
		/// </summary>
		bool IsTVTUpdateAvailable
		{
			get;
		}
	}
}
