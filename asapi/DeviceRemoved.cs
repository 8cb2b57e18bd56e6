/*
 * Wraps a native device-removed change record as a subclass of IDeviceChange. It follows the same
 * pattern as the other wrappers: the base gets an upcast pointer, Dispose deletes the native
 * object only when owned and then calls base.Dispose, and each native call ends with the
 * pending-exception check.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class DeviceRemoved : IDeviceChange {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by DeviceRemovedUpcast, while swigCPtr keeps the
  /// original for this class's calls.
  /// </summary>
  internal DeviceRemoved(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.DeviceRemovedUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DeviceRemoved obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeviceRemoved() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_DeviceRemoved(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public Device device() {
    IntPtr cPtr = asapicsharpPINVOKE.DeviceRemoved_device(swigCPtr);
    // The device is borrowed and is not deleted by this wrapper; a zero pointer yields null.
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DeviceRemoved() : this(asapicsharpPINVOKE.new_DeviceRemoved__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Makes an owned native copy of other.
  /// </summary>
  public DeviceRemoved(DeviceRemoved other) : this(asapicsharpPINVOKE.new_DeviceRemoved__SWIG_1(DeviceRemoved.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
