// Namespaces of the models that the skins' panels and headers import but whose types none of them uses.
namespace meldanix.models.interfaces
{
}

namespace meldanix.models.selenium
{
}

namespace meldanix.models.customediting
{
}
