/*
 * Wraps a native dispatch object whose one operation here is a static containment check between
 * two script elements, using the same handle, ownership and pending-exception pattern as the other
 * wrappers.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class ScriptElementDispatch : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ScriptElementDispatch(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ScriptElementDispatch obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScriptElementDispatch() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Deletes only owned, non-zero pointers; ownership is cleared first to block a second
      // delete.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_ScriptElementDispatch(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public static bool canContain(ScriptElement lhs, ScriptElement rhs) {
    // Static; each element is passed by handle, and a null element becomes a null pointer.
    bool ret = asapicsharpPINVOKE.ScriptElementDispatch_canContain(ScriptElement.getCPtr(lhs), ScriptElement.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ScriptElementDispatch() : this(asapicsharpPINVOKE.new_ScriptElementDispatch__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public ScriptElementDispatch(ScriptElementDispatch other) : this(asapicsharpPINVOKE.new_ScriptElementDispatch__SWIG_1(ScriptElementDispatch.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
