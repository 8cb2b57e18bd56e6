using System;
using System.Diagnostics;
using PelviMex.Actions;

namespace meldanix.controllers.actions.utility
{
	/// <summary>
	/// Runs a program, or opens a document or web address, with its arguments. Environment
	/// variables in the command (%WINDIR%...) are expanded. It cannot run without a command.
	/// </summary>
	public class RunExternalToolAction : IAction
	{
		private readonly string command_;
		private readonly string arguments_;
		private readonly string workingDirectory_;
		private readonly bool waitForExit_;
		private readonly bool useShellExecute_;

		public RunExternalToolAction( string command ) : this( command, "" )
		{
		}

		public RunExternalToolAction( string command, string arguments ) : this( command, arguments, null, false, true )
		{
		}

		/// <summary>
		/// workingDirectory: the folder the program starts in (null: the current one);
		/// waitForExit: Execute returns when the program ends; useShellExecute: the system's
		/// shell opens the command, as it opens a document or a web address.
		/// </summary>
		public RunExternalToolAction( string command, string arguments, string workingDirectory, bool waitForExit, bool useShellExecute )
		{
			command_ = command;
			arguments_ = arguments;
			workingDirectory_ = workingDirectory;
			waitForExit_ = waitForExit;
			useShellExecute_ = useShellExecute;
		}

		public void Execute()
		{
			ProcessStartInfo info = new ProcessStartInfo( Environment.ExpandEnvironmentVariables( command_ ), arguments_ ?? "" );
			info.UseShellExecute = useShellExecute_;
			if ( workingDirectory_ != null )
			{
				info.WorkingDirectory = workingDirectory_;
			}
			using ( Process process = Process.Start( info ) )
			{
				if ( waitForExit_ && process != null )
				{
					process.WaitForExit();
				}
			}
		}

		public string HeaderString
		{
			get { return command_; }
		}

		public bool CanExecute()
		{
			return !String.IsNullOrEmpty( command_ );
		}
	}
}
