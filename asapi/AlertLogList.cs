/*
 * Wraps a native list of alert-log records, reporting its length and handing out each entry as a
 * separately owned AlertLog wrapper. Ownership and disposal follow the same pattern as the other
 * asapi wrappers.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class AlertLogList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AlertLogList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AlertLogList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AlertLogList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_AlertLogList(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public uint size() {
    uint ret = asapicsharpPINVOKE.AlertLogList_size(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AlertLog get(uint index) {
    // Each call creates a new owning AlertLog, so the caller should dispose every entry it
    // fetches. No bounds check happens here, so what native code does with an out-of-range index
    // decides the outcome.
    AlertLog ret = new AlertLog(asapicsharpPINVOKE.AlertLogList_get(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The new wrapper owns the native object made from other; a null other is passed as a zero
  /// pointer.
  /// </summary>
  public AlertLogList(AlertLogList other) : this(asapicsharpPINVOKE.new_AlertLogList(AlertLogList.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
