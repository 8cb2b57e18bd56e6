// Namespaces of the controllers that the pages import but whose types none of them uses.
namespace meldanix.controllers.actions.client.alerts.supportmessages
{
}

namespace meldanix.controllers.actions.client.alerts.sysalert
{
}

namespace meldanix.controllers.actions.client.alerts.systemtuneup
{
}

namespace meldanix.controllers.actions.client.enumeration
{
}

namespace meldanix.controllers.actions.diag
{
}

namespace meldanix.controllers.actions.diagnostics
{
}

namespace meldanix.controllers.actions.dialog
{
}

namespace meldanix.controllers.actions.querydiagnostics
{
}

namespace meldanix.controllers.actions.script
{
}

namespace meldanix.controllers.actions.servertest
{
}

namespace meldanix.controllers.actions.systemcheck
{
}

namespace meldanix.controllers.actions.testing.selection
{
}

namespace meldanix.controllers.actions.tests
{
}

namespace meldanix.controllers.actions.uibuilders
{
}

namespace meldanix.controllers.actions.validation
{
}

namespace meldanix.controllers.executors.diag
{
}

namespace meldanix.controllers.filters
{
}

namespace meldanix.controllers.keypress
{
}

namespace meldanix.controllers.net.webservices
{
}

namespace meldanix.controllers.ui
{
}

namespace meldanix.controllers.utilities
{
}

namespace meldanix.controllers.views
{
}
