/*
 * Declares a callback with no parameters and no return value.
 */
namespace meldanix.helpers.externalinterfaces.events
{
    public delegate void VoidDelegate();
}
