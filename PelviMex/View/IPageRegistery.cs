/*
 * Registers pages by identifier and finds them again, with one lookup also showing the found page.
 */
namespace PelviMex.View
{
    public interface IPageRegistery
    {
        void Register(IContextUniqueIdentification pageId);

        ITypeProvider FindAndShowById(IContextUniqueIdentification pageId);

        ITypeProvider FindById(IContextUniqueIdentification pageId);
    }
}
