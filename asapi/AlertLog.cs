/*
 * Wraps a native alert-log record for managed callers. The object holds a pointer to that record,
 * and each accessor passes the pointer to a native entry point and turns the result into a managed
 * string or a wrapper object. Dispose, or the finalizer, deletes the record only when this wrapper
 * owns it. After every native call, a pending native error is rethrown before any value is
 * returned.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class AlertLog : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. HandleRef keeps the wrapper reachable for the length
  /// of each native call, so the finalizer cannot free the record while a call is running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native record. Dispose clears it before the delete, so
  /// a repeated Dispose or a later finalizer run skips the delete.
  /// </summary>
  protected bool swigCMemOwn;

  internal AlertLog(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AlertLog obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AlertLog() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Deletes only an owned pointer that has not been released yet. The handle is zeroed in
      // every case, so later accessor calls pass a zero pointer to native code.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_AlertLog(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public string key() {
    // The native string is wrapped with ownership true and converted to a managed string before
    // the pending-exception check, so a native error still throws even after a value was built.
    string ret =  meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.AlertLog_key(swigCPtr), true).ToString();
    // This check rethrows, in managed code, any exception the native side recorded during the
    // call.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AlertType type() {
    // Returns a new owning AlertType that the caller should dispose. Compare kinds with
    // operatorEquals, because == compares references.
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertLog_type(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string title() {
    string ret =  meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.AlertLog_title(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string message() {
    string ret =  meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.AlertLog_message(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string deviceName() {
    string ret =  meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.AlertLog_deviceName(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTime timeStamp() {
    // DateTime here resolves to a type in namespace asapi, which C# name lookup prefers over
    // System.DateTime. It is built from the native pointer with ownership and is not a
    // System.DateTime value.
    DateTime ret = new DateTime(asapicsharpPINVOKE.AlertLog_timeStamp(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The new wrapper owns the pointer new_AlertLog returns for other; a null other is passed on as
  /// a zero pointer.
  /// </summary>
  public AlertLog(AlertLog other) : this(asapicsharpPINVOKE.new_AlertLog(AlertLog.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
