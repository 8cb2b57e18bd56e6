/*
 * Wraps a native module and exposes its descriptive strings, its version, type and capabilities,
 * and the devices, tests, benchmarks and tips it holds. Devices, tests and benchmarks are walked
 * with first/next pairs that take no index and return null when the native side returns a zero
 * pointer, so any position between calls is kept by the native object. Objects from those walks
 * are wrapped without ownership. Values such as Version, ModuleType, DeviceCapability and Tip are
 * wrapped as owned, so disposing them deletes their native objects.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class Module : ApiWrapper {
  /// <summary>
  /// The typed Module pointer. The base class receives the pointer converted by ModuleUpcast, so
  /// the two handles are stored separately and each class calls native code with its matching type.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Ownership goes only to the base constructor. Module declares no flag of its own and reads the
  /// inherited swigCMemOwn in Dispose.
  /// </summary>
  internal Module(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.ModuleUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Module obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Module() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // swigCMemOwn is cleared before base.Dispose runs, so the base sees the flag already false
      // once delete_Module has been called.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_Module(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public Module() : this(asapicsharpPINVOKE.new_Module__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Module(SWIGTYPE_p_meldanix__ModuleImp arg0) : this(asapicsharpPINVOKE.new_Module__SWIG_1(SWIGTYPE_p_meldanix__ModuleImp.getCPtr(arg0)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public string guid() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Module_guid(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string localizedName() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Module_localizedName(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string localizedDescription() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Module_localizedDescription(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string helpConcept() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Module_helpConcept(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Version version() {
    // Owned wrapper: disposing or finalizing the returned Version deletes the native object it
    // points to.
    Version ret = new Version(asapicsharpPINVOKE.Module_version(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string buildDate() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Module_buildDate(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string company() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Module_company(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ModuleType type() {
    // Each call returns a new owned ModuleType, so two results must be compared with
    // operatorEquals rather than by reference.
    ModuleType ret = new ModuleType(asapicsharpPINVOKE.Module_type(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DeviceCapability supportedCapabilities() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.Module_supportedCapabilities(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Device firstDevice() {
    IntPtr cPtr = asapicsharpPINVOKE.Module_firstDevice(swigCPtr);
    // A non-owning wrapper, so disposing the device frees nothing. A zero pointer ends the walk,
    // as in for (var d = m.firstDevice(); d != null; d = m.nextDevice()).
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, false);
    // The wrapper is built before the exception check. If native code reported an error, the
    // unowned wrapper is simply dropped.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Device nextDevice() {
    IntPtr cPtr = asapicsharpPINVOKE.Module_nextDevice(swigCPtr);
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Tests follow the same pattern as devices: non-owning wrappers, with null at a zero pointer.
  /// </summary>
  public Test firstTest() {
    IntPtr cPtr = asapicsharpPINVOKE.Module_firstTest(swigCPtr);
    Test ret = (cPtr == IntPtr.Zero) ? null : new Test(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Test nextTest() {
    IntPtr cPtr = asapicsharpPINVOKE.Module_nextTest(swigCPtr);
    Test ret = (cPtr == IntPtr.Zero) ? null : new Test(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Benchmarks also come back as Test wrappers, through their own first/next pair.
  /// </summary>
  public Test firstBenchmark() {
    IntPtr cPtr = asapicsharpPINVOKE.Module_firstBenchmark(swigCPtr);
    Test ret = (cPtr == IntPtr.Zero) ? null : new Test(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Test nextBenchmark() {
    IntPtr cPtr = asapicsharpPINVOKE.Module_nextBenchmark(swigCPtr);
    Test ret = (cPtr == IntPtr.Zero) ? null : new Test(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint tipCount() {
    uint ret = asapicsharpPINVOKE.Module_tipCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Tip tip(uint index) {
    // The managed side does not check index against tipCount(), so an out-of-range index is left
    // to native code. The returned Tip is owned.
    Tip ret = new Tip(asapicsharpPINVOKE.Module_tip(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString(uint indent, bool smallVersion) {
    // Each of the three overloads maps to its own native entry point. The shorter ones pass fewer
    // arguments and leave the missing ones to the native side.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Module_toString__SWIG_0(swigCPtr, indent, smallVersion), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString(uint indent) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Module_toString__SWIG_1(swigCPtr, indent), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Module_toString__SWIG_2(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_meldanix__ModuleImp getImp() {
    IntPtr cPtr = asapicsharpPINVOKE.Module_getImp(swigCPtr);
    // Returns the native implementation pointer without ownership, or null for a zero pointer. It
    // is the same type the second constructor accepts.
    SWIGTYPE_p_meldanix__ModuleImp ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_meldanix__ModuleImp(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
