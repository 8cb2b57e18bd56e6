using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;

namespace meldanix.helpers
{
	/// <summary>
	/// The Windows functions the views call directly: window state (user32), desktop composition
	/// (dwmapi) and the registry's 64-bit view (advapi32's calls, read from Mono's registry), with the constants they take.
	/// </summary>
	public static class Win32Interop
	{
		public enum VirtualKey
		{
			LBUTTON = 0x01,
			LeftButton = LBUTTON
		}

		public const int WM_INITMENUPOPUP = 0x0117;
		public const uint SC_MOVE_MENU_ID = 0xF010;
		public const int WS_MAXIMIZEBOX = 0x00010000;
		public const int WS_MINIMIZEBOX = 0x00020000;
		public const int KEY_QUERY_VALUE = 0x0001;
		public const int KEY_WOW64_64KEY = 0x0100;

		[DllImport( "user32.dll" )]
		public static extern bool EnableWindow( IntPtr hWnd, bool bEnable );

		[DllImport( "user32.dll" )]
		public static extern IntPtr SetActiveWindow( IntPtr hWnd );

		[DllImport( "user32.dll" )]
		public static extern bool SetWindowPos( int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags );

		[DllImport( "user32.dll" )]
		public static extern bool ShowWindow( IntPtr hWnd, int nCmdShow );

		[DllImport( "user32.dll" )]
		public static extern IntPtr GetSystemMenu( IntPtr hWnd, bool bRevert );

		[DllImport( "user32.dll" )]
		public static extern int EnableMenuItem( IntPtr hMenu, uint uIDEnableItem, uint uEnable );

		[DllImport( "user32.dll" )]
		public static extern short GetKeyState( VirtualKey nVirtKey );

		// The registry calls read Mono's registry: an opened key's handle is its place in the list
		// of keys opened so far, counted from one, and answers come in advapi32's error codes.
		private const int ERROR_FILE_NOT_FOUND = 2;
		private const int ERROR_MORE_DATA = 234;
		private static readonly List<RegistryKey> openedKeys_ = new List<RegistryKey>();

		public static int RegOpenKeyEx( UIntPtr hKey, string subKey, int ulOptions, int samDesired, out IntPtr hkResult )
		{
			RegistryView view = ( samDesired & KEY_WOW64_64KEY ) != 0 ? RegistryView.Registry64 : RegistryView.Default;
			RegistryKey key = RegistryKey.OpenBaseKey( (RegistryHive)(int)(uint)hKey, view ).OpenSubKey( subKey );
			hkResult = IntPtr.Zero;
			if ( key == null )
				return ERROR_FILE_NOT_FOUND;
			lock ( openedKeys_ )
			{
				openedKeys_.Add( key );
				hkResult = (IntPtr)openedKeys_.Count;
			}
			return 0;
		}

		/// <summary>Reads a value as text (REG_SZ); lpcbData is its size in bytes with the ending null.</summary>
		public static int RegQueryValueEx( IntPtr hKey, string lpValueName, int lpReserved, out uint lpType, StringBuilder lpData, ref uint lpcbData )
		{
			object value;
			lock ( openedKeys_ )
				value = openedKeys_[(int)hKey - 1].GetValue( lpValueName );
			lpType = 1;
			if ( value == null )
				return ERROR_FILE_NOT_FOUND;
			string text = value.ToString();
			uint size = (uint)( text.Length + 1 ) * 2;
			bool fits = lpData != null && lpcbData >= size;
			if ( fits )
				lpData.Clear().Append( text );
			lpcbData = size;
			return fits || lpData == null ? 0 : ERROR_MORE_DATA;
		}

		[DllImport( "dwmapi.dll", EntryPoint = "DwmIsCompositionEnabled" )]
		private static extern int DwmIsCompositionEnabledNative( out bool enabled );

		[DllImport( "dwmapi.dll", EntryPoint = "DwmEnableComposition" )]
		private static extern int DwmEnableCompositionNative( uint compositionAction );

		/// <summary>True when the desktop draws windows through composition (Aero).</summary>
		public static bool DwmIsCompositionEnabled()
		{
			bool enabled;
			DwmIsCompositionEnabledNative( out enabled );
			return enabled;
		}

		/// <summary>Turns desktop composition on or off until the program ends.</summary>
		public static void DwmEnableComposition( bool enable )
		{
			DwmEnableCompositionNative( enable ? 1u : 0u );
		}
	}
}
