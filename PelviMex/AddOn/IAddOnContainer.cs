/*
 * Contract exposing a settable AddOn property typed as IProcessUniqueIdentification.
 */
namespace PelviMex.AddOn
{
    public interface IAddOnContainer
    {
        IProcessUniqueIdentification AddOn { get; set; }
    }
}
