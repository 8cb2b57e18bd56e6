// Namespaces of the PelviMex runtime that 001, 003 and 011 import; none of their types is used.
namespace PelviMex.DynamicGeometry {
}

namespace PelviMex.Asapi {
}

namespace PelviMex.Common {
}

namespace PelviMex.Common.Utilities {
}

namespace PelviMex.Core.Enums {
}

namespace PelviMex.Core.Interfaces {
}

namespace PelviMex.Core.Interfaces.Common {
}

namespace PelviMex.Core.Interfaces.enumeration {
}

namespace PelviMex.Core.Interfaces.Model {
}

namespace PelviMex.Core.Utilities {
}

namespace PelviMex.Core.Utilities.PerformanceLogger {
}

namespace PelviMex.Diagnostic {
}

namespace PelviMex.GAPI.MetaUI {
}

namespace PelviMex.Helpers {
}

namespace PelviMex.Launcher {
}

namespace PelviMex.Reboot {
}

namespace PelviMex.Util {
}

namespace PelviMex.Web.Client {
}
