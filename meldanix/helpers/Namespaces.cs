// Namespaces of the helpers and other parts that the pages import but whose types none of them uses.
namespace meldanix.helpers.commands
{
}

namespace meldanix.helpers.javascript
{
}

namespace meldanix.helper.csharp.io
{
}

namespace meldanix.url
{
}

namespace meldanix.checks.hardware.health
{
}

namespace machInterface
{
}

namespace meldanixInterface.trends
{
}

namespace meldanixInterface.types
{
}

namespace pcdasapi.enums
{
}

namespace meldanix.apps.diskutilityapp
{
}

namespace meldanix.apps.diskutilityapp.util
{
}
