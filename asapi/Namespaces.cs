// Namespaces of the engine's other wrapper modules that 003 and 011 import; none of their types
// is used.
namespace asapi.helpers {
}

namespace asapi.appeventdispatch {
}

namespace asapisecurity {
}

namespace AsapiCommon {
}
