namespace meldanix.models.properties.commandline
{
	/// <summary>
	/// An option given on the command line, with its argument for the options that take one.
	/// </summary>
	public class CommandLineOption
	{
		private readonly string name_;
		private readonly string argument_;

		public CommandLineOption( string name, string argument )
		{
			name_ = name;
			argument_ = argument;
		}

		/// <summary>
		/// The option's name, without its leading '-'.
		/// </summary>
		public string Name
		{
			get { return name_; }
		}

		/// <summary>
		/// The word after the option, or null for an option that takes none.
		/// </summary>
		public string Argument
		{
			get { return argument_; }
		}
	}
}
