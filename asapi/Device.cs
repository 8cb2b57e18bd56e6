/*
 * Exposes a native device node to managed code: its descriptive strings, type, capabilities and
 * state, its properties, and its links to parent, child, module, test and benchmark objects.
 * Values such as strings, DeviceCapability and DeviceState come back as new owning wrappers.
 * Related nodes, properties, observers and the mutex come back as non-owning wrappers, or as null
 * when the native pointer is zero. The first/next pairs take no position argument, so each walk's
 * position lives in the native device and is shared by every caller of that device. Every call
 * rethrows any exception the native side left pending.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;
using meldanix;

public class Device : ApiWrapper {
  /// <summary>
  /// Keeps the unconverted native pointer. The base class receives the pointer returned by
  /// DeviceUpcast.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Related-node accessors pass false for cMemoryOwn, so disposing those wrappers never deletes
  /// the native device. The public constructors pass true.
  /// </summary>
  internal Device(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.DeviceUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Public here, unlike the other wrappers' internal getCPtr. A null device yields a zero handle.
  /// </summary>
  public static HandleRef getCPtr(Device obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Device() {
    Dispose();
  }

  /// <summary>
  /// Clears ownership before deleting, under the lock, so repeated or finalizer-driven calls delete
  /// the native device at most once. It then zeroes the handle and runs the base Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_Device(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public Device() : this(asapicsharpPINVOKE.new_Device__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an owned native copy of arg0. A null arg0 is sent as a zero handle.
  /// </summary>
  public Device(Device arg0) : this(asapicsharpPINVOKE.new_Device__SWIG_1(Device.getCPtr(arg0)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Assigns arg0 into this native device and wraps the returned pointer without ownership, so
  /// disposing the result deletes nothing. Unlike the other pointer-returning members, the pointer
  /// is not checked for zero.
  /// </summary>
  public Device operatorAssign(Device arg0) {
    Device ret = new Device(asapicsharpPINVOKE.Device_operatorAssign(swigCPtr, Device.getCPtr(arg0)), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds an owning Device around the given implementation pointer; getImp hands such a pointer
  /// back.
  /// </summary>
  public Device(SWIGTYPE_p_meldanix__DeviceImp arg0) : this(asapicsharpPINVOKE.new_Device__SWIG_2(SWIGTYPE_p_meldanix__DeviceImp.getCPtr(arg0)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each string accessor converts a native string pointer through MeldanixStringHelper with
  /// ownership true and returns the managed text.
  /// </summary>
  public string name() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Device_name(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string description() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Device_description(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string osLocator() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Device_osLocator(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string hwLocator() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Device_hwLocator(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string guid() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Device_guid(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// deviceType and capabilities both return a DeviceCapability that the caller owns, so each call
  /// yields a new native object.
  /// </summary>
  public DeviceCapability deviceType() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.Device_deviceType(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DeviceCapability capabilities() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.Device_capabilities(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owned DeviceState; a new one is produced on each call.
  /// </summary>
  public DeviceState deviceState() {
    DeviceState ret = new DeviceState(asapicsharpPINVOKE.Device_deviceState(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the native lookup gives a zero pointer. Otherwise it returns a non-owning
  /// wrapper whose Dispose does not delete the property.
  /// </summary>
  public DeviceProperty property(string key) {
    IntPtr cPtr = asapicsharpPINVOKE.Device_property(swigCPtr, key);
    DeviceProperty ret = (cPtr == IntPtr.Zero) ? null : new DeviceProperty(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Starts a walk over one category; continue with nextProperty until it returns null.
  /// nextProperty carries neither category nor position, so the native device holds that state, and
  /// two interleaved walks on one device share it.
  /// </summary>
  public DeviceProperty firstProperty(PropertyCategory category) {
    IntPtr cPtr = asapicsharpPINVOKE.Device_firstProperty(swigCPtr, PropertyCategory.getCPtr(category));
    DeviceProperty ret = (cPtr == IntPtr.Zero) ? null : new DeviceProperty(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DeviceProperty nextProperty() {
    IntPtr cPtr = asapicsharpPINVOKE.Device_nextProperty(swigCPtr);
    DeviceProperty ret = (cPtr == IntPtr.Zero) ? null : new DeviceProperty(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An index-based alternative to the cursor walk: pass indexes to topProperty, which also returns
  /// null for a zero pointer.
  /// </summary>
  public uint topPropertyCount() {
    uint ret = asapicsharpPINVOKE.Device_topPropertyCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DeviceProperty topProperty(uint index) {
    IntPtr cPtr = asapicsharpPINVOKE.Device_topProperty(swigCPtr, index);
    DeviceProperty ret = (cPtr == IntPtr.Zero) ? null : new DeviceProperty(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null whenever the native side returns a zero pointer. The wrapper does not own the parent
  /// device.
  /// </summary>
  public Device parent() {
    IntPtr cPtr = asapicsharpPINVOKE.Device_parent(swigCPtr);
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Children are walked with firstChild then nextChild until null. The position is held natively,
  /// and the wrappers are non-owning.
  /// </summary>
  public Device firstChild() {
    IntPtr cPtr = asapicsharpPINVOKE.Device_firstChild(swigCPtr);
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Device nextChild() {
    IntPtr cPtr = asapicsharpPINVOKE.Device_nextChild(swigCPtr);
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Modules use the same first/next pattern: a non-owning Module, or null when the native pointer
  /// is zero.
  /// </summary>
  public Module firstModule() {
    IntPtr cPtr = asapicsharpPINVOKE.Device_firstModule(swigCPtr);
    Module ret = (cPtr == IntPtr.Zero) ? null : new Module(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Module nextModule() {
    IntPtr cPtr = asapicsharpPINVOKE.Device_nextModule(swigCPtr);
    Module ret = (cPtr == IntPtr.Zero) ? null : new Module(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Tests are walked with firstTest then nextTest until null, each result a non-owning Test.
  /// </summary>
  public Test firstTest() {
    IntPtr cPtr = asapicsharpPINVOKE.Device_firstTest(swigCPtr);
    Test ret = (cPtr == IntPtr.Zero) ? null : new Test(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Test nextTest() {
    IntPtr cPtr = asapicsharpPINVOKE.Device_nextTest(swigCPtr);
    Test ret = (cPtr == IntPtr.Zero) ? null : new Test(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Benchmarks are also returned as Test objects but have their own first/next pair, separate from
  /// the tests.
  /// </summary>
  public Test firstBenchmark() {
    IntPtr cPtr = asapicsharpPINVOKE.Device_firstBenchmark(swigCPtr);
    Test ret = (cPtr == IntPtr.Zero) ? null : new Test(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Test nextBenchmark() {
    IntPtr cPtr = asapicsharpPINVOKE.Device_nextBenchmark(swigCPtr);
    Test ret = (cPtr == IntPtr.Zero) ? null : new Test(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The four overloads map to four native entries. The shorter ones leave the omitted arguments to
  /// the native side.
  /// </summary>
  public string toString(uint indent, bool verbose, bool showProperties) {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Device_toString__SWIG_0(swigCPtr, indent, verbose, showProperties), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString(uint indent, bool verbose) {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Device_toString__SWIG_1(swigCPtr, indent, verbose), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString(uint indent) {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Device_toString__SWIG_2(swigCPtr, indent), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Device_toString__SWIG_3(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string manufacturer() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Device_manufacturer(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the observer's handle is passed. This class keeps no managed reference to arg0, so
  /// keeping that wrapper reachable is left to the caller.
  /// </summary>
  public void registerObserver(DeviceObserver arg0) {
    asapicsharpPINVOKE.Device_registerObserver(swigCPtr, DeviceObserver.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void unRegisterObserver(DeviceObserver arg0) {
    asapicsharpPINVOKE.Device_unRegisterObserver(swigCPtr, DeviceObserver.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a non-owning wrapper for the native mutex, or null for a zero pointer. The mutex is
  /// exposed only as an opaque pointer type.
  /// </summary>
  public SWIGTYPE_p_meldanix__Mutex observerLock() {
    IntPtr cPtr = asapicsharpPINVOKE.Device_observerLock(swigCPtr);
    SWIGTYPE_p_meldanix__Mutex ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_meldanix__Mutex(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The count pairs with observerAtIndex for index-based reads of the registered observers.
  /// </summary>
  public uint observerCount() {
    uint ret = asapicsharpPINVOKE.Device_observerCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning DeviceObserver, or null when the native side returns a zero pointer.
  /// </summary>
  public DeviceObserver observerAtIndex(uint index) {
    IntPtr cPtr = asapicsharpPINVOKE.Device_observerAtIndex(swigCPtr, index);
    DeviceObserver ret = (cPtr == IntPtr.Zero) ? null : new DeviceObserver(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acts on the native device and returns nothing. A native failure surfaces only through the
  /// pending-exception check.
  /// </summary>
  public void ejectOpticalDrive() {
    asapicsharpPINVOKE.Device_ejectOpticalDrive(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a non-owning wrapper for the implementation pointer, or null when that pointer is
  /// zero.
  /// </summary>
  public SWIGTYPE_p_meldanix__DeviceImp getImp() {
    IntPtr cPtr = asapicsharpPINVOKE.Device_getImp(swigCPtr);
    SWIGTYPE_p_meldanix__DeviceImp ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_meldanix__DeviceImp(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
