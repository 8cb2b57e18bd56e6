// The namespace meldanix.Utility, which 003 imports; none of its types is used.
namespace meldanix.Utility {
}
