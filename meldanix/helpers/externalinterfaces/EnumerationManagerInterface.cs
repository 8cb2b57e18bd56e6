/*
 * Declares the contract for device enumeration. It starts a connect-and-enumerate for a device
 * capability, reloads cached devices, returns three device lists, and pauses or resumes background
 * system information. Phases are reported three ways: through events, through methods named after
 * those events, and through has-happened flags. MachineEnumeratedState reports the overall state.
 */
using System;
using System.Collections.Generic;
using asapi;

namespace meldanix.helpers.externalinterfaces
{

	public delegate void EnumerationFinishedHandler(object source, EnumerationFinishedEventArgs args);

	/// <summary>
	/// The EnumerationManagerInterface class manages out enumeration
	/// within the helpers area
	/// </summary>
	public interface EnumerationManagerInterface
	{
		void				ConnectAndEnumerate(DeviceCapability devCap);
        /// <returns>True if the reload was successful</returns>
        bool                ReloadCachedDevices();
        List<Device>        GetHardwareDevices();
		List<Device>		GetSysInfoDevices();
        List<Device>        GetNonFunctionalHardwareDevices();

		event				PreStartEnumerationHandler OnPreStartEnumeration;
		event				EnumerationFinishedHandler OnEnumerationFinished;
		event				EventHandler               OnRealTimeStarted;
		event				EventHandler               OnPreEnumerationFinished;

		bool				HasFirstEnumerationHappened {get;}
		bool				FoundErrorDuringEnumeration {get;}

		void				PauseBackgroundSystemInformation();
		void				ResumeSystemInformation();
		void				PreStartEnumeration();
		void				RealTimeStarted();
		bool				HasRealTimeStarted { get; }
		void				PreEnumerationFinished();
		bool				HasPreEnumerationFinished { get; }

		EnumerationState	MachineEnumeratedState { get; }
	}

	/// <summary>
	/// The alias names share values with the three base states. Complete and ENUMERATION_SUCCEEDED
	/// equal ENUMERATED_STATE (0), NOT_YET_ENUMERATED equals NOT_ENUMERATED_STATE (1), and Started
	/// equals ENUMERATING_STATE (2), so comparisons and switch labels cannot tell an alias from its
	/// base name.
	/// </summary>
	public enum EnumerationState : int
	{
		ENUMERATED_STATE,
		NOT_ENUMERATED_STATE,
		ENUMERATING_STATE,

		// The names the callers use.
		Complete = ENUMERATED_STATE,
		ENUMERATION_SUCCEEDED = ENUMERATED_STATE,
		NOT_YET_ENUMERATED = NOT_ENUMERATED_STATE,
		Started = ENUMERATING_STATE
	}
}
