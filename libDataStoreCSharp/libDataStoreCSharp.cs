// The namespace of the data store's C# library, which asapi's DeviceCapability imports; none of its
// types is used.
namespace libDataStoreCSharp {
}
