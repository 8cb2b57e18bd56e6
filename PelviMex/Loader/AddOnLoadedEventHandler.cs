namespace PelviMex.Loader
{
	/// <summary>
	/// Raised for each add-on when it has loaded; the add-on is reached through ProvideType.
	/// </summary>
	public delegate void AddOnLoadedEventHandler(ITypeProvider addOn);
}
