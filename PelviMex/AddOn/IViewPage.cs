/*
 * Exposes a view page's UI element as a plain, untyped object.
 */
using PelviMex.AddOn;

namespace PelviMex.AddOn
{
    public interface IViewPage : ITypeIsIdentity
    {
        object UIElement
        {
            get;
        }
    }
}
