namespace PelviMex
{
	/// <summary>
	/// Gives the object that serves interface T for something (itself or an adapter), or null
	/// when there is none.
	/// </summary>
	public interface ITypeProvider
	{
		T ProvideType<T>() where T : class;
	}
}
