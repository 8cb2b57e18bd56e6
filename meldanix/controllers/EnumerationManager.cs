using System;
using System.Collections.Generic;
using asapi;
using meldanix.helpers.externalinterfaces;

namespace meldanix.controllers
{
	/// <summary>
	/// Drives the engine's enumeration of the machine's devices. An enumeration runs on the
	/// caller's thread (the UI's) and is over when the call returns: OnPreStartEnumeration is
	/// raised before it and OnEnumerationFinished after it. The device lists are read from the
	/// engine once it has enumerated.
	/// </summary>
	public class EnumerationManager : EnumerationManagerInterface
	{
		private static readonly MeldanixLog LOG = MeldanixLog.GetLogger( typeof(EnumerationManager) );

		private EnumerationState state_ = EnumerationState.NOT_ENUMERATED_STATE;
		private bool hasFirstEnumerationHappened_;
		private bool foundErrorDuringEnumeration_;
		private bool hasRealTimeStarted_;
		private bool hasPreEnumerationFinished_;
		private List<Device> devices_ = new List<Device>();

		public event PreStartEnumerationHandler OnPreStartEnumeration;
		public event EnumerationFinishedHandler OnEnumerationFinished;
		public event EventHandler OnRealTimeStarted;
		public event EventHandler OnPreEnumerationFinished;

		/// <summary>
		/// Opens the engine if it is not open, then enumerates the devices of the capability.
		/// </summary>
		public void ConnectAndEnumerate( DeviceCapability devCap )
		{
			Enumerate( devCap, false );
		}

		/// <summary>
		/// As ConnectAndEnumerate; with forceReEnumeration the engine forgets what it enumerated
		/// before.
		/// </summary>
		public void Enumerate( DeviceCapability devCap, bool forceReEnumeration )
		{
			state_ = EnumerationState.ENUMERATING_STATE;
			PreStartEnumeration();
			bool succeeded;
			try
			{
				if ( !asapicsharp.isConnectionActive() )
				{
					asapicsharp.openConnection();
				}
				succeeded = asapicsharp.getEnumerationData( devCap, forceReEnumeration, false, MainController.Instance.CustomizationManager.CanUseInternet );
			}
			catch ( Exception e )
			{
				LOG.Error( "The enumeration failed", e );
				succeeded = false;
			}
			EnumerationDone( succeeded );
		}

		private void EnumerationDone( bool succeeded )
		{
			hasFirstEnumerationHappened_ = true;
			foundErrorDuringEnumeration_ = !succeeded;
			state_ = succeeded ? EnumerationState.ENUMERATED_STATE : EnumerationState.NOT_ENUMERATED_STATE;
			ReloadCachedDevices();
			LOG.Info( "Enumeration " + ( succeeded ? "succeeded" : "failed" ) + " with " + devices_.Count + " devices" );

			EnumerationFinishedHandler handler = OnEnumerationFinished;
			if ( handler != null )
			{
				EnumerationFinishedEventArgs args = new EnumerationFinishedEventArgs();
				args.Status = succeeded ? EnumerationFinishedEventArgs.EnumStatus.SUCCESS : EnumerationFinishedEventArgs.EnumStatus.FAIL;
				handler( this, args );
			}
		}

		/// <summary>
		/// Reads the engine's devices again; true when it has any.
		/// </summary>
		public bool ReloadCachedDevices()
		{
			List<Device> devices = new List<Device>();
			uint count = asapicsharp.deviceCount();
			for ( uint i = 0; i < count; i++ )
			{
				devices.Add( asapicsharp.deviceByIndex( i ) );
			}
			devices_ = devices;
			return devices.Count > 0;
		}

		/// <summary>
		/// Every device the engine knows, with its system information.
		/// </summary>
		public List<Device> GetSysInfoDevices()
		{
			return new List<Device>( devices_ );
		}

		/// <summary>
		/// The devices that can be tested: those with at least one test.
		/// </summary>
		public List<Device> GetHardwareDevices()
		{
			return devices_.FindAll( device => device.firstTest() != null );
		}

		public List<Device> GetNonFunctionalHardwareDevices()
		{
			return GetHardwareDevices().FindAll( device => device.deviceState().operatorNotEquals( DeviceState.FUNCTIONAL() ) );
		}

		public bool HasFirstEnumerationHappened
		{
			get { return hasFirstEnumerationHappened_; }
		}

		public bool FoundErrorDuringEnumeration
		{
			get { return foundErrorDuringEnumeration_; }
		}

		public EnumerationState MachineEnumeratedState
		{
			get { return state_; }
		}

		public void PauseBackgroundSystemInformation()
		{
			asapicsharp.pauseBackgroundSystemInformation();
		}

		public void ResumeSystemInformation()
		{
			asapicsharp.resumeBackgroundSystemInformation();
		}

		public void PreStartEnumeration()
		{
			PreStartEnumerationHandler handler = OnPreStartEnumeration;
			if ( handler != null )
			{
				handler( this, EventArgs.Empty );
			}
		}

		public void RealTimeStarted()
		{
			hasRealTimeStarted_ = true;
			EventHandler handler = OnRealTimeStarted;
			if ( handler != null )
			{
				handler( this, EventArgs.Empty );
			}
		}

		public bool HasRealTimeStarted
		{
			get { return hasRealTimeStarted_; }
		}

		public void PreEnumerationFinished()
		{
			hasPreEnumerationFinished_ = true;
			EventHandler handler = OnPreEnumerationFinished;
			if ( handler != null )
			{
				handler( this, EventArgs.Empty );
			}
		}

		public bool HasPreEnumerationFinished
		{
			get { return hasPreEnumerationFinished_; }
		}
	}
}
