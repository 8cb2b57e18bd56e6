namespace meldanix.helpers.externalinterfaces
{
	/// <summary>
	/// Anything that is to be embedded into the MSHTML document needs to
	/// implement this interface so that "SetInitialState" shows up in the
	/// MSHTML document's object model, allowing us to call SetInitialState
	/// from JavaScript and affect the initial state of the associated node's
	/// ServerSideObject.  
	/// </summary>
	public interface EmbeddableJscriptObject
	{
		/// <summary>
		/// Declared here instead of through IDisposable, so it shows up in the object model that
		/// script sees.
		/// </summary>
		void Dispose();
		void SetInitialState( string regionName, string initialStateName );
	}
}
