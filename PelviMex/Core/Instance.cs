using System;
using meldanix.helpers.externalinterfaces;
using PelviMex.GAPI;
using PelviMex.Loader;
using PelviMex.SystemInformation;
using PelviMex.Utilities.Localization;

namespace PelviMex.Core
{
	/// <summary>
	/// The add-on runtime's root: its loader, text, gathered system information, logging and
	/// the GAPI provider that publishes the UI's actionable elements.
	/// </summary>
	public static class Instance
	{
		private static IGAPIProvider gapiProvider;
		private static readonly AddOnLoader addOnLoader = new AddOnLoader();
		private static readonly AddOnLocalization localization = new AddOnLocalization();

		/// <summary>
		/// Null while no automation client is attached; once one is, the provider that publishes
		/// to it, from then on.
		/// </summary>
		public static IGAPIProvider GAPIProvider
		{
			get
			{
				if (gapiProvider == null && meldanix.gapi.Provider.HasClient())
				{
					gapiProvider = new ClientGAPIProvider();
				}
				return gapiProvider;
			}
		}

		public static AddOnLoader AddOnLoader
		{
			get { return addOnLoader; }
		}

		public static ILocalizationInternal Localization
		{
			get { return localization; }
		}

		/// <summary>
		/// Set by the loader when the system information is gathered (the SystemInformationGathered
		/// goal); null before.
		/// </summary>
		public static SystemInformationSnapshot SystemInformation { get; set; }

		public static PelviMex.ILog GetLogger(Type type)
		{
			return MeldanixLog.GetLogger(type);
		}
	}
}
