/*
 * Exposes two read-only flags: user permission for updates and check timing.
 */
namespace meldanix.helpers.externalinterfaces
{
    public interface UpdateManagerInterface
    {
        bool UserAllowsUpdates { get; }
        bool IsTimeForNextCheck { get; }
    }
}
