// Namespaces of the views that the pages import but whose types none of them uses.
namespace meldanix.views.controllers
{
}

namespace meldanix.views.custom.carecenter
{
}

namespace meldanix.views.custom.formatters
{
}

namespace meldanix.views.custom.layout
{
}

namespace meldanix.views.custom.main
{
}

namespace meldanix.views.custom.pages
{
}

namespace meldanix.views.custom.styles
{
}

namespace meldanix.views.custom.wizard
{
}

namespace meldanix.views.dialogs.companion
{
}

namespace meldanix.views.helpers.alerts
{
}

namespace meldanix.views.htmltemplate
{
}

namespace meldanix.views.models
{
}

namespace meldanix.views.navigation
{
}

namespace meldanix.views.page
{
}

namespace meldanix.views.pages.diagnosticsandtools
{
}

namespace meldanix.views.pages.elements
{
}

namespace meldanix.views.pages.infopage.elements
{
}

namespace meldanix.views.pages.result
{
}

namespace meldanix.views.panels.lenovosupport
{
}

namespace meldanix.views.templates
{
}

namespace meldanix.views.util
{
}
