/*
 * Wraps a native alert and reads its key, kind, title, message, device, tips, trigger time and
 * guid through native calls. Strings and nested values come back as new owning objects, while the
 * device comes back as a non-owning wrapper or as null. Instances are built from a wrapped native
 * shared pointer or from another Alert, and operatorAssign forwards to native assignment and
 * returns a non-owning wrapper. Each call checks for a pending native exception before returning.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class Alert : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag: when true, Dispose deletes the native alert once and clears the flag first, so
  /// repeat calls are skipped.
  /// </summary>
  protected bool swigCMemOwn;

  internal Alert(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Alert obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Alert() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_Alert(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public string key() {
    string ret =  meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Alert_key(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AlertType type() {
    // Returns a new owning AlertType; compare it with operatorEquals, since == compares wrapper
    // references.
    AlertType ret = new AlertType(asapicsharpPINVOKE.Alert_type(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string title() {
    string ret =  meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Alert_title(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string message() {
    string ret =  meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Alert_message(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Device device() {
    // A zero pointer means there is no device and yields null. Otherwise the Device wrapper is
    // non-owning, so disposing it leaves the native device in place.
    IntPtr cPtr = asapicsharpPINVOKE.Alert_device(swigCPtr);
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint tipCount() {
    uint ret = asapicsharpPINVOKE.Alert_tipCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Tip tip(uint index) {
    // Each tip comes back as a new owning wrapper. There is no bounds check here, so use tipCount
    // for the loop bound.
    Tip ret = new Tip(asapicsharpPINVOKE.Alert_tip(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint timeTriggered() {
    // Returned as a raw unsigned number from native code; no conversion to a managed time value is
    // done.
    uint ret = asapicsharpPINVOKE.Alert_timeTriggered(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string guid() {
    string ret =  meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Alert_guid(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Alert operatorAssign(Alert arg0) {
    // Passing false for ownership means disposing the returned wrapper never deletes the native
    // object behind it.
    Alert ret = new Alert(asapicsharpPINVOKE.Alert_operatorAssign(swigCPtr, Alert.getCPtr(arg0)), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds an owned native alert from the native shared pointer held by arg0; a null arg0 is
  /// passed as a zero pointer.
  /// </summary>
  public Alert(SWIGTYPE_p_meldanix__SmartPointersTpcd__AlertImp_t__SharedPointer arg0) : this(asapicsharpPINVOKE.new_Alert__SWIG_0(SWIGTYPE_p_meldanix__SmartPointersTpcd__AlertImp_t__SharedPointer.getCPtr(arg0)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The new wrapper owns the native object new_Alert__SWIG_1 returns for other.
  /// </summary>
  public Alert(Alert other) : this(asapicsharpPINVOKE.new_Alert__SWIG_1(Alert.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
