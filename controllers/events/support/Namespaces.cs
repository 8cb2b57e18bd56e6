// A namespace that the System Tools header imports but whose types it does not use.
namespace controllers.events.support
{
}
