// Namespaces of the action runtime that 011 imports; none of their types is used.
namespace PelviMex.Actions.Java {
}

namespace PelviMex.Actions.Javascript {
}
