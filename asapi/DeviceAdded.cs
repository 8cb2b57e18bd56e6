/*
 * Wraps a native DeviceAdded object behind a HandleRef and sits on IDeviceChange, whose
 * constructor gets the pointer converted by DeviceAddedUpcast. Dispose deletes the native object
 * only when this wrapper owns it, clears the handle, then calls the base Dispose.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class DeviceAdded : IDeviceChange {
  private HandleRef swigCPtr;

  internal DeviceAdded(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.DeviceAddedUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DeviceAdded obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeviceAdded() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_DeviceAdded(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public Device device() {
    IntPtr cPtr = asapicsharpPINVOKE.DeviceAdded_device(swigCPtr);
    // The returned Device does not own its native object (false), so disposing it leaves that
    // object alive; a zero pointer gives null.
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, false);
    // Errors raised during the native call are held as pending and rethrown here, once the call
    // has returned.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DeviceAdded() : this(asapicsharpPINVOKE.new_DeviceAdded__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public DeviceAdded(DeviceAdded other) : this(asapicsharpPINVOKE.new_DeviceAdded__SWIG_1(DeviceAdded.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
