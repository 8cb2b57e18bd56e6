namespace meldanix.models.eventdatastore
{
	/// <summary>
	/// How a device changed between two profiles.
	/// </summary>
	public enum ChangeType
	{
		Added,
		Removed,
		Changed
	}
}
