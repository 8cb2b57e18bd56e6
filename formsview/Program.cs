/*
 * Starts the Windows Forms application. It reads two command-line switches and, unless one of them
 * disables it, installs global exception handlers. It then sets up the MainController singleton
 * with a stopwatch logger and a forms view controller, begins background startup, records timing
 * marks, and runs controller.Start inside a try/finally. Failures go to two reporting routines.
 * Authentication failures show a message and run an exit action. Other exceptions log the whole
 * inner-exception chain and, if a setting allows it, offer an update dialog. The static
 * debugdisablecatchall flag set in Main decides both whether handlers are installed and whether
 * the general catch is used.
 */
#region

using System;
using System.Windows.Forms;
using meldanix.controllers;
using meldanix.helpers.externalinterfaces;
using meldanix.models.properties;
using meldanix.views.custom.utilities;
using meldanix.views.windows.dialogs;
using PelviMex.Actions;

#endregion

namespace formsview
{
	internal static class Program
	{
		/// <summary>
		/// Captured during static initialization, before Main runs, and later noted under
		/// noteProgramStatic so the time spent before Main can be logged.
		/// </summary>
		private static double staticInitTime = StopWatchLogger.Clock();

		private static MeldanixLog LOG = MeldanixLog.GetLogger( typeof(Program) );

		/// <summary>
		/// When true, no global handlers are registered and StartController skips its general
		/// catch, so only authentication failures are reported and other exceptions reach the
		/// debugger untouched.
		/// </summary>
		private static bool debugdisablecatchall = false;

		/// <summary>
		///     The main entry point for the application.
		/// </summary>
		[STAThread]
		private static void Main( string[] args )
		{
			double programInitTime = StopWatchLogger.Clock();

			// The argument must match "-debugpause" exactly; the blocking message box holds
			// startup so a debugger can be attached before anything else runs.
			if ( Array.Exists( args, delegate( String s ) {
					return s == "-debugpause";
				} ) )
			{
				MeldanixMessageBox.Show( "Application paused, attach your debugger" );
			}

			debugdisablecatchall = Array.Exists( args, delegate( String s ) {
				return s == "-debugdisablecatchall";
			} );

			// Setup global exception handlers
			if ( !debugdisablecatchall )
			{
				Application.ThreadException += new System.Threading.ThreadExceptionEventHandler( Application_ThreadException );
				// CatchException sends UI-thread exceptions to the ThreadException handler instead
				// of ending the process; WinForms requires this call before any window is created.
				Application.SetUnhandledExceptionMode( System.Windows.Forms.UnhandledExceptionMode.CatchException );
				AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler( CurrentDomain_UnhandledException );
			}

			// Relative paths then resolve against the executable's folder, however the program was
			// launched.
			Environment.CurrentDirectory = Application.StartupPath;

			MainController controller = MainController.Instance;
			controller.StopWatchLogger = new StopWatchLogger();

			MainController.Instance.ViewController = new FormsViewController();

			MainController.BackgroundStart( args );

			// we just want to check the LoggingHandler is functioning	
			LOG.Debug( "Early debug statement to test early logging" );

			// Each clock value is recorded under its own note, separating static-initialization
			// time from Main's start time.
			StopWatchLogger.NoteClock( StopWatchLogger.noteProgramStatic, staticInitTime );
			StopWatchLogger.NoteClock( StopWatchLogger.noteProgramMain, programInitTime );

			controller.StopWatchLogger.AddTimeMark( "Started executing UI" );

			// Names the UI thread so it can be told apart in logs and in the debugger.
			System.Threading.Thread.CurrentThread.Name = "MainGUI";
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault( false );

			controller.StopWatchLogger.AddTimeMark( "MainController instantiated" );
			controller.StopWatchLogger.AddTimeMark( "View Controller instantiated" );

			// Main returns only when controller.Start returns or throws.
			StartController_HandelAsapiAuthenticationErrors( args, controller );
		}

		/// <summary>
		///     This is a catch-all that catches any outstanding UI Exceptions that aren't caught
		///     in the rest of the code.
		/// </summary>
		private static void Application_ThreadException( object sender, System.Threading.ThreadExceptionEventArgs e )
		{
			GeneralException( e.Exception );
		}

		private static void CurrentDomain_UnhandledException( object sender, UnhandledExceptionEventArgs e )
		{
			GeneralException( (Exception)e.ExceptionObject );
		}

		private static void StartController_HandelAsapiAuthenticationErrors( string[] args, MainController controller )
		{
			if ( !debugdisablecatchall )
			{
				try
				{
					controller.Start( args );
				}
				catch ( AuthenticationFailed authFailed )
				{
					AuthFailedException( authFailed );
					// A bare throw rethrows after reporting and keeps the original stack, so the
					// failure still leaves Main.
					throw;
				}
				catch ( Exception e )
				{
					GeneralException( e );
					throw;
				}
				finally
				{
					// The finally block stops the addon download manager on every exit path,
					// including the rethrows.
					MainController.Instance.AddonDownloadManager.Stop();
				}
			}
			else
			{
				// Debug branch: authentication failures are still reported, but any other
				// exception passes straight through.
				try
				{
					controller.Start( args );
				}
				catch ( AuthenticationFailed authFailed )
				{
					AuthFailedException( authFailed );
					throw;
				}
				finally
				{
					MainController.Instance.AddonDownloadManager.Stop();
				}
			}
		}

		private static void AuthFailedException( AuthenticationFailed authFailed )
		{
			// Logging is configured first so the error can be written even if startup failed
			// early.
			MainController.Instance.ConfigureLogging();
			string message = "Catch All - Authentication Exception: ";
			if ( !String.IsNullOrEmpty( authFailed.Message ) )
			{
				message += authFailed.Message;
			}
			LOG.Error( message );

			// After the error box is dismissed, an ExitAction built with false is executed through
			// the action manager.
			MeldanixMessageBox.Show( MeldanixLocalization.GetString( "licenseAuthenticationFailed" ), MeldanixLocalization.GetString( "TestResult.-4" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
			MainController.Instance.ActionManager.Execute( new meldanix.controllers.actions.utility.ExitAction( false ) );
		}

		private static void GeneralException( Exception e )
		{
			MainController.Instance.ConfigureLogging();
			LOG.Fatal( "Unhandled General Exception: " + e.Message + "; " + e.StackTrace );
			// Walks the InnerException chain and numbers each level; an exception wrapping two
			// others logs the outer one, then "Inner exception #1" and "Inner exception #2".
			int exceptionCount = 0;
			while ( e.InnerException != null )
			{
				exceptionCount++;
				e = e.InnerException;
				LOG.Fatal( "Inner exception #" + exceptionCount + ": " + e.Message + "; " + e.StackTrace );
			}

			// The update dialog is shown modally, and only when this setting is enabled.
			if ( AppSetting.ALLOW_UPGRADE_ON_STARTUP_FAILURE.BoolValue )
			{
				ApplicationUpdate checkForUpdate = new ApplicationUpdate( MeldanixLocalization.GetString( "startup.failure.detected.update" ), "", MeldanixLocalization.GetString( "cancel" ), true, false );
				checkForUpdate.ShowDialog();
			}
		}
	}
}
