/*
 * Holds a handle to a native object and releases it once, on Dispose or finalization, and only
 * when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace asapi {

public class ApiWrapper : IDisposable {
  internal HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ApiWrapper(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ApiWrapper obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ApiWrapper() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // Ownership is cleared before the delete, so a second Dispose, including the one from the
        // finalizer, cannot delete the native object twice.
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_ApiWrapper(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

}

}
