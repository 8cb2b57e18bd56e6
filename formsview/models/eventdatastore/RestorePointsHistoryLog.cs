/*
 * Tracks system restore points per day across the base class's date window. UpdateLogsImp scans
 * every device that has the restore-point capability, parses its creation time, adds unseen points
 * to that day's list and marks the day as Information. A nested observer, registered with
 * asapicsharp when this log is built, reports restore-point devices as they appear or are about to
 * be removed. The outer handlers check the window and membership, then update the list, day state
 * and tooltip inside MainController.Instance.Invoke. Finally they re-raise their own events
 * carrying whether the day state changed and the day index. Restore points count as equal when
 * their time and description match, and that equality drives every Contains check.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using asapi;
using formsview.views.custom.controls.carecenter;
using meldanix.controllers;
using meldanix.models.scriptlet;
using DateTime = System.DateTime;

namespace formsview.models.eventdatastore
{
	class RestorePointsHistoryLog : CategoryHistoryLog
	{
		public delegate void RestorePointEventHandler( object sender, RestorePointEventArgs e );

		List<List<SystemRestorePoint>> restoreLogs;
		/// <summary>
		/// Created in the constructor, where its add and remove events are wired to this log's
		/// handlers.
		/// </summary>
		RestorePointDeviceObserver observer;

		public event RestorePointEventHandler RestorePointAdded;

		public event RestorePointEventHandler RestorePointRemoved;

		public RestorePointsHistoryLog( string localizedName ) : base( localizedName )
		{
			restoreLogs = new List<List<SystemRestorePoint>>();
			observer = new RestorePointDeviceObserver();
			observer.RestorePointAdded += new RestorePointEventHandler( restorePointAdded );
			observer.RestorePointRemoved += new RestorePointEventHandler( restorePointRemoved );
		}

		void restorePointRemoved( object sender, RestorePointEventArgs e )
		{
			// The window check compares dates, while the index uses the full time; TimeSpan.Days
			// truncation keeps both on the same day.
			if ( e.RestorePoint.Time.Date >= StartDate && e.RestorePoint.Time.Date <= EndDate )
			{
				int dayIndex = ( e.RestorePoint.Time - StartDate ).Days;
				// Contains uses SystemRestorePoint.Equals, so a new instance built from the
				// device's properties matches the stored one by time and description.
				if ( restoreLogs[dayIndex].Contains( e.RestorePoint ) )
				{
					// The removal, the day-state change and the RestorePointRemoved event all run
					// inside this Invoke call.
					MainController.Instance.Invoke( delegate
					{
						restoreLogs[dayIndex].Remove( e.RestorePoint );
						bool updatedDayState = false;
						// When a day's last point is removed, the day goes back to Clear and loses
						// its tooltip; updatedDayState tells listeners the day's state changed.
						if ( restoreLogs[dayIndex].Count == 0 )
						{
							dayStates[dayIndex] = DayState.Clear;
							toolTips[dayIndex] = null;
							updatedDayState = true;
						}
						else
						{
							// Other points remain, so the tooltip is rebuilt from the shortened
							// list.
							toolTips[dayIndex] = GetHistoryToolTip( dayIndex );
						}
						OnRestorePointRemoved( e.RestorePoint, updatedDayState, dayIndex );
					} );
				}
			}
		}

		void restorePointAdded( object sender, RestorePointEventArgs e )
		{
			if ( e.RestorePoint.Time.Date >= StartDate && e.RestorePoint.Time.Date <= EndDate )
			{
				int dayIndex = ( e.RestorePoint.Time - StartDate ).Days;
				if ( !restoreLogs[dayIndex].Contains( e.RestorePoint ) )
				{
					MainController.Instance.Invoke( delegate
					{
						dayStates[dayIndex] = DayState.Information;
						restoreLogs[dayIndex].Add( e.RestorePoint );
						toolTips[dayIndex] = GetHistoryToolTip( dayIndex );
						// A count of 1 means the day has just gone from empty to one point, so
						// listeners are told the day state changed; adding a second point on the
						// same day passes false.
						OnRestorePointAdded( e.RestorePoint, restoreLogs[dayIndex].Count == 1, dayIndex );
					} );
				}
			}
		}

		void OnRestorePointRemoved( SystemRestorePoint restorePoint, bool dayStateUpdated, int dayIndex )
		{
			if ( RestorePointRemoved != null )
			{
				RestorePointRemoved( this, new RestorePointEventArgs( restorePoint, dayStateUpdated, dayIndex ) );
			}
		}

		void OnRestorePointAdded( SystemRestorePoint restorePoint, bool dayStateUpdated, int dayIndex )
		{
			if ( RestorePointAdded != null )
			{
				RestorePointAdded( this, new RestorePointEventArgs( restorePoint, dayStateUpdated, dayIndex ) );
			}
		}

		protected override void ClearLogs()
		{
			restoreLogs.Clear();
		}

		protected override void AddEmptyLogsForDay()
		{
			restoreLogs.Add( new List<SystemRestorePoint>() );
		}

		protected override bool UpdateLogsImp( EventDataStore eventDataStore, asapi.DateTime startDate, asapi.DateTime endDate )
		{
			uint itor = 0;
			Device device;
			bool updated = false;
			// iterateDevices advances itor through the ref argument and returns null when no
			// capable devices remain.
			while ( ( device = asapicsharp.iterateDevices( ref itor, DeviceCapability.SystemRestorePoint() ) ) != null )
			{
				DeviceProperty timeProperty = device.property( "SystemRestorePoint_CreationTime" );
				DeviceProperty descriptionProperty = device.property( "SystemRestorePoint_Description" );
				// Devices missing either property are skipped.
				if ( timeProperty != null && descriptionProperty != null )
				{
					// DateTime.Parse reads the text using the current culture and throws
					// FormatException if it cannot be parsed.
					DateTime restoreTime = DateTime.Parse( timeProperty.value().toString() );
					if ( restoreTime.Date >= StartDate && restoreTime.Date <= EndDate )
					{
						int dayIndex = ( restoreTime - StartDate ).Days;
						SystemRestorePoint restorePoint = new SystemRestorePoint( restoreTime, descriptionProperty.value().toString() );
						if ( !restoreLogs[dayIndex].Contains( restorePoint ) )
						{
							restoreLogs[dayIndex].Add( restorePoint );
							updated = true;
						}
						// The day is marked Information even when the point was already in the
						// list; only new points set updated.
						dayStates[dayIndex] = DayState.Information;
					}
				}
			}
			return updated;
		}

		public List<SystemRestorePoint> GetLogs( System.DateTime day )
		{
			if ( day >= StartDate && day <= EndDate )
			{
				int dayIndex = ( day - StartDate ).Days;
				return restoreLogs[dayIndex];
			}
			// Inside the window, the stored list itself is returned; outside it, a new empty list
			// is returned instead of null.
			return new List<SystemRestorePoint>();
		}

		/// <summary>
		/// Restore points need no per-day computation, so there is nothing to precache.
		/// </summary>
		public override void PreCacheDay( System.DateTime day, System.ComponentModel.BackgroundWorker bgw )
		{
		}

		protected override LTTHistoryToolTipForm GetHistoryToolTip( int dayIndex )
		{
			return new LTTHistoryToolTipForm( HistoryCategory.RestorePoints, restoreLogs[dayIndex] );
		}

		public class SystemRestorePoint
		{
			public readonly DateTime Time;

			public readonly string Description;

			public SystemRestorePoint( DateTime time, string description )
			{
				Time = time;
				Description = description;
			}

			/// <summary>
			/// Points are equal when both time and description match; for any
			/// non-SystemRestorePoint argument the base reference comparison decides.
			/// </summary>
			public override bool Equals( object obj )
			{
				if ( obj == null )
				{
					return false;
				}
				else if ( obj is SystemRestorePoint )
				{
					SystemRestorePoint restorePoint = ( obj as SystemRestorePoint );
					return ( restorePoint.Time == Time && restorePoint.Description == Description );
				}
				else
				{
					return base.Equals( obj );
				}
			}

			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
		}

		public class RestorePointEventArgs : EventArgs
		{
			public readonly SystemRestorePoint RestorePoint;

			public readonly bool UpdatedDayState;

			public readonly int DayIndex;

			/// <summary>
			/// Used by the observer; UpdatedDayState stays false and DayIndex stays 0 until the
			/// outer log raises its own event with both values.
			/// </summary>
			public RestorePointEventArgs( SystemRestorePoint restorePoint )
			{
				this.RestorePoint = restorePoint;
			}

			public RestorePointEventArgs( SystemRestorePoint restorePoint, bool updatedDayState, int dayIndex )
			{
				this.RestorePoint = restorePoint;
				this.UpdatedDayState = updatedDayState;
				this.DayIndex = dayIndex;
			}
		}

		/// <summary>
		/// Registers itself for device enumeration when constructed and raises add/remove events
		/// only for devices that have the restore-point capability.
		/// </summary>
		class RestorePointDeviceObserver : EnumerationObserver, IDisposable
		{
			public event RestorePointEventHandler RestorePointAdded;

			public event RestorePointEventHandler RestorePointRemoved;

			public RestorePointDeviceObserver()
			{
				asapicsharp.registerEnumerationObserver( this );
			}

			void OnRestorePointRemoved( DeviceProperty creationTime, DeviceProperty description )
			{
				if ( creationTime != null && description != null )
				{
					if ( RestorePointRemoved != null )
					{
						DateTime restoreTime = DateTime.Parse( creationTime.value().toString() );
						RestorePointRemoved( this, new RestorePointEventArgs( new SystemRestorePoint( restoreTime, description.value().toString() ) ) );
					}
				}
			}

			void OnRestorePointAdded( DeviceProperty creationTime, DeviceProperty description )
			{
				if ( creationTime != null && description != null )
				{
					if ( RestorePointAdded != null )
					{
						DateTime restoreTime = DateTime.Parse( creationTime.value().toString() );
						RestorePointAdded( this, new RestorePointEventArgs( new SystemRestorePoint( restoreTime, description.value().toString() ) ) );
					}
				}
			}

			public override void handleDeviceAboutToBeRemoved( Device device )
			{
				// Fires only when scriptlet evaluations are enabled and the device has the
				// restore-point capability; the properties are read before the device goes away.
				if ( ScriptletController.AreScriptletEvaluationsEnabled() && device.capabilities().isCapable( DeviceCapability.SystemRestorePoint() ) )
				{
					OnRestorePointRemoved( device.property( "SystemRestorePoint_CreationTime" ), device.property( "SystemRestorePoint_Description" ) );
				}
			}

			public override void handleNewDevice( Device device )
			{
				if ( ScriptletController.AreScriptletEvaluationsEnabled() && device.capabilities().isCapable( DeviceCapability.SystemRestorePoint() ) )
				{
					OnRestorePointAdded( device.property( "SystemRestorePoint_CreationTime" ), device.property( "SystemRestorePoint_Description" ) );
				}
			}

			/// <summary>
			/// Explicit interface implementation, so it runs only through an IDisposable reference;
			/// it unregisters the observer.
			/// </summary>
			void IDisposable.Dispose()
			{
				asapicsharp.unregisterEnumerationObserver( this );
			}
		}
	}
}
