/*
 * Wraps a native list of alerts that can be created, copied, assigned and read by index. size and
 * get call native code, and each get returns a new owning Alert wrapper that the caller disposes.
 * Disposal of the list itself follows the owning-pointer pattern shared by the asapi wrappers.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class AlertList : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag: when true, Dispose deletes the native list once, clearing the flag before the
  /// delete.
  /// </summary>
  protected bool swigCMemOwn;

  internal AlertList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AlertList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AlertList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_AlertList(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Asks native code for a new list and owns it.
  /// </summary>
  public AlertList() : this(asapicsharpPINVOKE.new_AlertList__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint size() {
    uint ret = asapicsharpPINVOKE.AlertList_size(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Alert get(uint index) {
    // No bounds check happens here, so use size() for the loop bound. Dispose each returned Alert,
    // since it owns its native object.
    Alert ret = new Alert(asapicsharpPINVOKE.AlertList_get(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AlertList operatorAssign(AlertList arg0) {
    // The result is a non-owning wrapper, so disposing it never deletes a list. Keep disposing the
    // wrapper that owns the list.
    AlertList ret = new AlertList(asapicsharpPINVOKE.AlertList_operatorAssign(swigCPtr, AlertList.getCPtr(arg0)), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The new wrapper owns the native list made from arg0; a null arg0 is passed as a zero pointer.
  /// </summary>
  public AlertList(AlertList arg0) : this(asapicsharpPINVOKE.new_AlertList__SWIG_1(AlertList.getCPtr(arg0)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
