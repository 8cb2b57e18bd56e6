// Namespaces of the engine's other wrapper modules that the scriptlets and the views import; none of their types
// is used.
namespace asapi.helpers {
}

namespace asapi.appeventdispatch {
}

namespace asapisecurity {
}

namespace AsapiCommon {
}
