// Namespaces of the action runtime that the views import; none of their types is used.
namespace PelviMex.Actions.Java {
}

namespace PelviMex.Actions.Javascript {
}
