using System.Reflection;

namespace meldanix.models.version
{
	/// <summary>
	/// The program's version, from the program's assembly.
	/// </summary>
	public static class VersionUtility
	{
		private static Assembly Program
		{
			get { return Assembly.GetEntryAssembly() ?? typeof( VersionUtility ).Assembly; }
		}

		/// <summary>
		/// The version as its four numbers, major.minor.build.revision.
		/// </summary>
		public static string GetMajorMinorBuildIDRevisionNumberOnly()
		{
			return Program.GetName().Version.ToString( 4 );
		}

		/// <summary>
		/// The version as the product names it (its informational version, which may carry a
		/// build tag), else the four numbers.
		/// </summary>
		public static string GetMajorMinorBuildIDRevision()
		{
			AssemblyInformationalVersionAttribute informational = (AssemblyInformationalVersionAttribute)
				System.Attribute.GetCustomAttribute( Program, typeof( AssemblyInformationalVersionAttribute ) );
			return informational == null ? GetMajorMinorBuildIDRevisionNumberOnly() : informational.InformationalVersion;
		}
	}
}
