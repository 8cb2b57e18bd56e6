/*
 * Exposes a single read-only Boolean, HasLink, and nothing else.
 */
namespace meldanix.helpers.externalinterfaces
{
    public interface StartMenuLink
    {
        bool HasLink { get; }
    }
}
