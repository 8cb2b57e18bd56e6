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

namespace meldanix.models.advertisement
{
}

namespace meldanix.models.checks.hardware
{
}

namespace meldanix.models.checks.test.cpu.model
{
}

namespace meldanix.models.checks.test.diskdrive.model
{
}

namespace meldanix.models.checks.test.memory.model
{
}

namespace meldanix.models.checks.test.video.model
{
}

namespace meldanix.models.checks.test.webcam.model
{
}

namespace meldanix.models.constants
{
}

namespace meldanix.models.graph
{
}

namespace meldanix.models.XMLProcessing
{
}
