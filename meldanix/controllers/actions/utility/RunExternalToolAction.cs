using System;
using meldanix.stubs.windowstools;
using PelviMex.Actions;

namespace meldanix.controllers.actions.utility
{
	/// <summary>
	/// Runs a program, or opens a document or web address, with its arguments. Environment
	/// variables in the command (%WINDIR%...) are expanded. It cannot run without a command.
	/// What it starts is Windows' own, which is not on this machine: the start goes to the
	/// stand-in for those programs, which records it.
	/// </summary>
	public class RunExternalToolAction : IAction
	{
		private readonly string command_;
		private readonly string arguments_;
		private readonly string workingDirectory_;

		public RunExternalToolAction( string command ) : this( command, "" )
		{
		}

		public RunExternalToolAction( string command, string arguments ) : this( command, arguments, null, false, true )
		{
		}

		/// <summary>
		/// workingDirectory: the folder the program starts in (null: the current one);
		/// waitForExit (Execute returns when the program ends) and useShellExecute (the shell
		/// opens the command, as a document or a web address) say how Windows would start it; the
		/// stand-in's start is over at once.
		/// </summary>
		public RunExternalToolAction( string command, string arguments, string workingDirectory, bool waitForExit, bool useShellExecute )
		{
			command_ = command;
			arguments_ = arguments;
			workingDirectory_ = workingDirectory;
		}

		public void Execute()
		{
			WindowsPrograms.Start( Environment.ExpandEnvironmentVariables( command_ ), arguments_ ?? "", workingDirectory_ );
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
