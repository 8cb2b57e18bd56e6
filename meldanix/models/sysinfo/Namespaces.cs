// Namespaces that the system profile, performance history and scan report timeline files import
// but whose types none of them uses; meldanix.helpers.Utilities is here until its classes are
// built.
namespace meldanix.models.diagnostics
{
}

namespace meldanix.models.products.assist
{
}

namespace meldanix.helpers.Interface
{
}

namespace meldanix.helpers.utilities
{
}

namespace meldanix.helpers.Utilities
{
}

namespace meldanix.helpers.serialization
{
}
