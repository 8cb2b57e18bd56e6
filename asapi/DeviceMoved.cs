/*
 * Wraps a native DeviceMoved change object so .NET code can read the Device before and after the
 * move. It derives directly from IDeviceChange: the internal constructor hands it the
 * DeviceMovedUpcast pointer and keeps the original for DeviceMoved_ calls. Each call rethrows any
 * exception left pending in SWIGPendingException.
 */
using System;
using System.Runtime.InteropServices;

namespace asapi {
 public class DeviceMoved : IDeviceChange {
  private HandleRef swigCPtr;

  /// <summary>
  /// With cMemoryOwn true this wrapper deletes the native object on Dispose.
  /// </summary>
  internal DeviceMoved(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.DeviceMovedUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal new static HandleRef getCPtr(DeviceMoved obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeviceMoved() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // A zero handle or a cleared ownership flag skips the delete; clearing swigCMemOwn first
      // keeps IDeviceChange's Dispose, which tests the same inherited flag, from deleting again.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_DeviceMoved(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public Device oldDevice() {
    IntPtr cPtr = asapicsharpPINVOKE.DeviceMoved_oldDevice(swigCPtr);
    // Non-owning wrapper: disposing the returned Device leaves the native device alive; a zero
    // pointer gives null.
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Device newDevice() {
    IntPtr cPtr = asapicsharpPINVOKE.DeviceMoved_newDevice(swigCPtr);
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DeviceMoved() : this(asapicsharpPINVOKE.new_DeviceMoved__SWIG_0(), true) {
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public DeviceMoved(DeviceMoved other) : this(asapicsharpPINVOKE.new_DeviceMoved__SWIG_1(DeviceMoved.getCPtr(other)), true) {
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
