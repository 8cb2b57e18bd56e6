/*
 * Supplies customer and variant strings through methods rather than properties.
 */
namespace PelviMex
{
	public interface IConfiguration
    {
		string Customer();
		string Variant();
    }
}
