using meldanix.models.properties;
using meldanix.models.scriptlet.actions;
using meldanix.views.custom.controls;
using PelviMex.Actions;

namespace meldanix.models.externaltools
{
	/// <summary>
	/// The Windows tools the pages offer, each as the action that starts it, made by the program's
	/// action factory (which must be installed first).
	/// </summary>
	public static class ExternalToolsUtility
	{
		public static IAction DEVICE_MANAGER
		{
			get { return Run( "mmc.exe", "devmgmt.msc" ); }
		}

		public static IAction CONTROL_PANEL
		{
			get { return Run( "control.exe", "" ); }
		}

		public static IAction INSTALLED_PROGRAMS
		{
			get { return Run( "control.exe", "appwiz.cpl" ); }
		}

		public static IAction POWER_OPTIONS
		{
			get { return Run( "control.exe", "powercfg.cpl" ); }
		}

		public static IAction WINDOWS_SECURITY_CENTER
		{
			get { return Run( "control.exe", "wscui.cpl" ); }
		}

		public static IAction DiskDefragmentationGui
		{
			get { return Run( "dfrgui.exe", "" ); }
		}

		public static IAction REMOTE_ASSISTANCE
		{
			get { return Run( "msra.exe", "" ); }
		}

		/// <summary>
		/// The product's page for making a bootable diagnostic CD (CREATE_BOOTABLE_MEDIA_LINK).
		/// </summary>
		public static IAction CREATE_BOOTABLE_CD
		{
			get { return new LaunchWebPage( AppSetting.CREATE_BOOTABLE_MEDIA_LINK.StringValue ); }
		}

		/// <summary>
		/// Device Manager's properties of the device an alert names, by its device instance id.
		/// </summary>
		public static IAction ALERT_DEVICE_MANAGER( string deviceInstanceId )
		{
			return Run( "rundll32.exe", "devmgr.dll,DeviceProperties_RunDLL /DeviceID " + deviceInstanceId );
		}

		private static IAction Run( string program, string arguments )
		{
			return ActionFactoryManager.Get.CreateRunExternalToolAction( program, arguments );
		}
	}
}
