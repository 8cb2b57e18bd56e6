// The namespace meldanix.Utility, which the scriptlets import; none of its types is used.
namespace meldanix.Utility {
}
