/*
 * Exposes the AddOnLoaded event so subscribers can react to add-on loading.
 */
namespace PelviMex.Loader {
	public interface ILoader {
		event AddOnLoadedEventHandler AddOnLoaded;
	}
}
