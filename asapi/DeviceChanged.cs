/*
 * Wraps a native DeviceChanged object so .NET code can read the old and new Device of a change.
 * The internal constructor passes the DeviceChangedUpcast pointer to IDeviceChanged and keeps the
 * original pointer for its own DeviceChanged_ calls. After every native call, an exception left
 * pending by the native side in SWIGPendingException is rethrown here.
 */
using System;
using System.Runtime.InteropServices;

namespace asapi {
 public class DeviceChanged : IDeviceChanged {
  private HandleRef swigCPtr;

  /// <summary>
  /// With cMemoryOwn true, Dispose deletes the native object; with false, the object is left to
  /// whoever owns it.
  /// </summary>
  internal DeviceChanged(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.DeviceChangedUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal new static HandleRef getCPtr(DeviceChanged obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeviceChanged() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Clearing the inherited swigCMemOwn before base.Dispose stops the base Dispose, which tests
      // the same flag, from deleting the object again.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_DeviceChanged(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public Device oldDevice() {
    IntPtr cPtr = asapicsharpPINVOKE.DeviceChanged_oldDevice(swigCPtr);
    // The Device wrapper is non-owning, so disposing it never deletes the native device; a zero
    // pointer yields null.
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Device newDevice() {
    IntPtr cPtr = asapicsharpPINVOKE.DeviceChanged_newDevice(swigCPtr);
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DeviceChanged() : this(asapicsharpPINVOKE.new_DeviceChanged__SWIG_0(), true) {
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public DeviceChanged(DeviceChanged other) : this(asapicsharpPINVOKE.new_DeviceChanged__SWIG_1(DeviceChanged.getCPtr(other)), true) {
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
