namespace meldanix.helpers.externalinterfaces
{
	/// <summary>
	/// xml is the signed payload. False covers both a bad signature and data not signed under name.
	/// </summary>
	public interface CodeSigningInterface
	{
		/// <summary>
		/// Other DLLs need to be able to check to see if data is signed correctly
		/// without knowing anything about AddOn internals.  
		/// </summary>
		/// <param name="name">Name is the internal name use when signing the data</param>
		/// <returns>true if the name and data are signed correctly, false otherwise.</returns>
		bool ValidateSignatureFromMessage(string name, string xml);
	}
}
