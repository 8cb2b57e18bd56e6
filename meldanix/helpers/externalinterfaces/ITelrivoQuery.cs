/*
 * Declares two internal contracts. The first is a localization interface extended with an
 * alternate-setting lookup by resource name and key. The second is an add-on loader that takes
 * process identities to skip and has separate calls to begin loading assembly metadata and
 * add-ons.
 */
using System.Collections.Generic;
using asapi;
using PelviMex;
using PelviMex.Actions;
using PelviMex.DataStore;
using PelviMex.SystemInformation;
using meldanix.helpers.externalinterfaces;
using meldanix.helpers.externalinterfaces.telrivo;

namespace meldanix.helpers.externalinterfaces
{
	/// <summary>
	/// Adds alternate-setting lookups by resource name and key to PelviMex localization.
	/// </summary>
	public interface ILocalizationInternal : PelviMex.DataStore.ILocalization
	{
		string GetAlternateSetting(string resourceName, string key);
	}

	public interface IAddOnLoaderInternal
	{
		void SetAddOnProcessUniqueIdentitiesToSkipLoading( IEnumerable<IProcessUniqueIdentification> addOnPUIDs );
		void BeginLoadingMetadataFromAssemblies();
		void BeginLoadingAddOns();
	}
}
