// Namespaces of the scriptlet model that its files import; none of their types is used.
namespace meldanix.models.scriptlet.constants {
}

namespace meldanix.models.scriptlet.custompropertieshelpers {
}

namespace meldanix.models.scriptlet.jdoc {
}

namespace meldanix.models.scriptlet.parser.css {
}

namespace meldanix.models.scriptlet.scriptletprops {
}

namespace meldanix.models.scriptlet.views.contentvariant {
}

namespace meldanix.models.scriptlet.views.Designer {
}
