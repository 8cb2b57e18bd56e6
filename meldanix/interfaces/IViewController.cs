using System;
using System.Drawing;
using meldanix.helpers.externalinterfaces;
using meldanix.views.custom.utilities;
using meldanix.views.layouts;

namespace meldanix.interfaces
{
	/// <summary>
	/// The view that MainController drives: it builds the main window and its panels, shows the
	/// pages and runs the UI loop on the thread that created the window.
	/// </summary>
	public interface IViewController
	{
		/// <summary>
		/// Builds the main window and its layout for the skin the settings choose.
		/// </summary>
		void CreateUI();

		/// <summary>
		/// Builds the header, link panel and footer, then shows the first page.
		/// </summary>
		void ResetViews();

		/// <summary>
		/// Runs the UI loop on the main window; returns when the window closes.
		/// </summary>
		void StartUILoop();

		void SetPage( object newPage );

		void ClearPage();

		void SetLinkPanelVisibility( PanelVisibility panelVisibility );

		void SetFooterVisibility( PanelVisibility visibility );

		void KeyboardIterateLinkPanelTabs( int i );

		IPageManager PageManager { get; }

		void OnPreEnumeration();

		void OnEnumerationDone();

		void LaunchStartupScript( asapi.Script script );

		bool UseFastStartup();

		void ShowStartingPage( object sender, EventArgs e );

		void OnStartPageShown();

		void SetCurrentLinkPanelButton( string buttonName );

		void ShowSettingsPage();

		bool InvokeRequired();

		object Invoke( Delegate method, params object[] args );

		/// <summary>
		/// Queues a task to run on the UI thread once the UI loop is running.
		/// </summary>
		void QueueAsynchronousProcess( ExecuteOperationDelegate task );

		void StartAsyncDelegateTimer();

		IntPtr Handle { get; }

		void SetCursor( CursorTypes type );

		void RestoreFocusToMainWindow();

		void MinimizeMainWindow();

		bool IsMainWindowMinimized();

		Point MainWindowLocation();

		Size MainWindowSize();

		void AddOnMainWindowLoad( EventHandler handler );

		void HideMainWindow();

		void BringMainWindowToFront();

		bool HighContrast { get; }

		PelviMex.View.Color ControlTextColor { get; }

		PelviMex.View.Color ControlColor { get; }

		ISettingChangeMessageFilter MessageFilter { get; }

		PelviMex.Actions.IActionFactory ActionFactory { get; }

		bool UseScriptlets1 { get; }
	}
}
