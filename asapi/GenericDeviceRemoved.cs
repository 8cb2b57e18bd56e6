/*
 * Wraps a native device-removal object that exposes the removed Device, with IDeviceChange as its
 * managed base. The constructor gives the base an upcast pointer and keeps the original pointer
 * here. Dispose deletes the native object only when it is owned, and clears ownership before
 * base.Dispose runs.
 */
using System;
using System.Runtime.InteropServices;

namespace asapi {

public class GenericDeviceRemoved : IDeviceChange {
  private HandleRef swigCPtr;

  internal GenericDeviceRemoved(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.GenericDeviceRemovedUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GenericDeviceRemoved obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GenericDeviceRemoved() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_GenericDeviceRemoved(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public Device device() {
    IntPtr cPtr = asapicsharpPINVOKE.GenericDeviceRemoved_device(swigCPtr);
    // A zero pointer from the native call yields null; otherwise the Device is wrapped with
    // cMemoryOwn false.
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public GenericDeviceRemoved() : this(asapicsharpPINVOKE.new_GenericDeviceRemoved__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new native object from other's pointer and owns it (cMemoryOwn true). A null other
  /// reaches the native call as a zero pointer through getCPtr.
  /// </summary>
  public GenericDeviceRemoved(GenericDeviceRemoved other) : this(asapicsharpPINVOKE.new_GenericDeviceRemoved__SWIG_1(GenericDeviceRemoved.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
