/*
 * Wraps a native device-added change, a kind of IDeviceChange, whose only query returns the device
 * it refers to.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class GenericDeviceAdded : IDeviceChange {
  private HandleRef swigCPtr;

  /// <summary>
  /// As with the other wrappers, the base keeps the upcast pointer and this class keeps its own.
  /// </summary>
  internal GenericDeviceAdded(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.GenericDeviceAddedUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GenericDeviceAdded obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GenericDeviceAdded() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_GenericDeviceAdded(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public Device device() {
    IntPtr cPtr = asapicsharpPINVOKE.GenericDeviceAdded_device(swigCPtr);
    // Wrapped without ownership, so disposing the result leaves the native device alone; a zero
    // pointer returns null.
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public GenericDeviceAdded() : this(asapicsharpPINVOKE.new_GenericDeviceAdded__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public GenericDeviceAdded(GenericDeviceAdded other) : this(asapicsharpPINVOKE.new_GenericDeviceAdded__SWIG_1(GenericDeviceAdded.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
