/*
 * Wraps a native device-change object that reports an old and a new Device, and shares one native
 * pointer with its IDeviceChanged base. Each accessor calls into the native layer and, if a native
 * exception was recorded during that call, retrieves and throws it before returning. Dispose
 * deletes the native object through this class's own delete entry point, and only when the wrapper
 * owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace asapi {

public class GenericDeviceChanged : IDeviceChanged {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer, while swigCPtr keeps the pointer as given for this
  /// class's own native calls.
  /// </summary>
  internal GenericDeviceChanged(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.GenericDeviceChangedUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GenericDeviceChanged obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GenericDeviceChanged() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // swigCMemOwn is cleared before base.Dispose runs, so the shared flag already reads false
      // there. A repeated Dispose sees the zeroed handle and skips the delete.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_GenericDeviceChanged(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public Device oldDevice() {
    IntPtr cPtr = asapicsharpPINVOKE.GenericDeviceChanged_oldDevice(swigCPtr);
    // A zero pointer becomes null; otherwise the Device is wrapped with cMemoryOwn false, so this
    // wrapper does not take ownership of it.
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Device newDevice() {
    IntPtr cPtr = asapicsharpPINVOKE.GenericDeviceChanged_newDevice(swigCPtr);
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public GenericDeviceChanged() : this(asapicsharpPINVOKE.new_GenericDeviceChanged__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public GenericDeviceChanged(GenericDeviceChanged other) : this(asapicsharpPINVOKE.new_GenericDeviceChanged__SWIG_1(GenericDeviceChanged.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
