/*
 * Wraps a native device property. The wrapper reads the property's key, localized name and
 * description, type, category, value, source module, child properties and device id, and manages
 * its property observers. Each accessor calls native code through the P/Invoke class and then
 * rethrows any pending native exception. Strings come back through the string helper. Type,
 * category and value results are wrapped as owned objects. Module, child, mutex and observer
 * results are wrapped as borrowed objects, or returned as null when native code gives a zero
 * pointer.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class DeviceProperty : ApiWrapper {
  private HandleRef swigCPtr;

  /// <summary>
  /// The ApiWrapper base receives the pointer converted by DevicePropertyUpcast, while this class
  /// keeps the unconverted pointer for its own native calls.
  /// </summary>
  internal DeviceProperty(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.DevicePropertyUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DeviceProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeviceProperty() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // swigCMemOwn is the base class's flag. Clearing it here means the flag is already false by
      // the time base.Dispose runs.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_DeviceProperty(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      // Runs last, after this class has released its own pointer.
      base.Dispose();
    }
  }

  public string key() {
    // The native string is wrapped with the owning flag and copied into a managed string by
    // ToString.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceProperty_key(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string localizedName() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceProperty_localizedName(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string localizedDescription() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceProperty_localizedDescription(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DataType type() {
    // Owned wrapper, so disposing or finalizing the returned DataType frees its native object. The
    // same applies to category and value.
    DataType ret = new DataType(asapicsharpPINVOKE.DeviceProperty_type(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PropertyCategory category() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.DeviceProperty_category(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Value value() {
    Value ret = new Value(asapicsharpPINVOKE.DeviceProperty_value(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Module sourceModule() {
    IntPtr cPtr = asapicsharpPINVOKE.DeviceProperty_sourceModule(swigCPtr);
    // Null when the property reports no module. Otherwise the module is borrowed and is not
    // deleted by this wrapper.
    Module ret = (cPtr == IntPtr.Zero) ? null : new Module(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint childPropertyCount() {
    uint ret = asapicsharpPINVOKE.DeviceProperty_childPropertyCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No bounds check on the managed side. Valid indexes run from 0 to childPropertyCount() - 1; for
  /// a count of 3, that means 0, 1 and 2.
  /// </summary>
  public DeviceProperty childProperty(int childIndex) {
    IntPtr cPtr = asapicsharpPINVOKE.DeviceProperty_childProperty(swigCPtr, childIndex);
    DeviceProperty ret = (cPtr == IntPtr.Zero) ? null : new DeviceProperty(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DeviceProperty childPropertyByKey(string key) {
    IntPtr cPtr = asapicsharpPINVOKE.DeviceProperty_childPropertyByKey(swigCPtr, key);
    // Null when no child matches the key.
    DeviceProperty ret = (cPtr == IntPtr.Zero) ? null : new DeviceProperty(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_meldanix__ArrayTpcd__String_t toArray() {
    // Non-owning, so the returned array wrapper never frees the native array.
    SWIGTYPE_p_meldanix__ArrayTpcd__String_t ret = new SWIGTYPE_p_meldanix__ArrayTpcd__String_t(asapicsharpPINVOKE.DeviceProperty_toArray(swigCPtr), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a native property from imp and owns it. A null imp is passed to native code as a zero
  /// pointer.
  /// </summary>
  public DeviceProperty(SWIGTYPE_p_meldanix__PropertyImp imp) : this(asapicsharpPINVOKE.new_DeviceProperty(SWIGTYPE_p_meldanix__PropertyImp.getCPtr(imp)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The observer is passed by pointer only, so the caller has to keep the PropertyObserver wrapper
  /// alive while it is registered.
  /// </summary>
  public void registerObserver(PropertyObserver arg0) {
    asapicsharpPINVOKE.DeviceProperty_registerObserver(swigCPtr, PropertyObserver.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void unRegisterObserver(PropertyObserver arg0) {
    asapicsharpPINVOKE.DeviceProperty_unRegisterObserver(swigCPtr, PropertyObserver.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_meldanix__Mutex observerLock() {
    IntPtr cPtr = asapicsharpPINVOKE.DeviceProperty_observerLock(swigCPtr);
    SWIGTYPE_p_meldanix__Mutex ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_meldanix__Mutex(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint observerCount() {
    uint ret = asapicsharpPINVOKE.DeviceProperty_observerCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PropertyObserver observerAtIndex(uint index) {
    IntPtr cPtr = asapicsharpPINVOKE.DeviceProperty_observerAtIndex(swigCPtr, index);
    // Indexes run from 0 to observerCount() - 1. A zero pointer yields null.
    PropertyObserver ret = (cPtr == IntPtr.Zero) ? null : new PropertyObserver(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool willBeDiscoveredLater() {
    bool ret = asapicsharpPINVOKE.DeviceProperty_willBeDiscoveredLater(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string deviceGuid() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceProperty_deviceGuid(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_meldanix__PropertyImp getImp() {
    // Returns a borrowed view of the implementation object that was passed to the public
    // constructor.
    SWIGTYPE_p_meldanix__PropertyImp ret = new SWIGTYPE_p_meldanix__PropertyImp(asapicsharpPINVOKE.DeviceProperty_getImp(swigCPtr), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
