using meldanix.models.properties;

namespace meldanix.controllers.actions.utility
{
	/// <summary>
	/// The settings the user chooses in the program, and whether each has been chosen yet.
	/// </summary>
	public static class UserSetting
	{
		/// <summary>
		/// The choice to let the program use the internet (InternetAccess holds its value).
		/// </summary>
		public static Choice ALLOW_INTERNET_ACCESS
		{
			get { return new Choice( InternetAccess.HasBeenChosen ); }
		}

		public class Choice
		{
			private readonly bool exists_;

			public Choice( bool exists )
			{
				exists_ = exists;
			}

			/// <summary>
			/// The user has made the choice.
			/// </summary>
			public bool Exists
			{
				get { return exists_; }
			}
		}
	}
}
