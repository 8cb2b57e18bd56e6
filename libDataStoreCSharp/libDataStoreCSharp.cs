// The namespace of the data store's C# library, which 012's DeviceCapability imports; none of its
// types is used.
namespace libDataStoreCSharp {
}
