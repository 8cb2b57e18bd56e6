/*
 * Wraps a native IDeviceChanged object and sits between IDeviceChange and DeviceChanged in the
 * wrapper chain. It keeps its own pointer for IDeviceChanged_ calls and passes the
 * IDeviceChangedUpcast pointer to IDeviceChange.
 */
using System;
using System.Runtime.InteropServices;

namespace asapi {
 public class IDeviceChanged : IDeviceChange {
  private HandleRef swigCPtr;

  /// <summary>
  /// When built from DeviceChanged, cPtr is already the DeviceChangedUpcast result.
  /// </summary>
  internal IDeviceChanged(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.IDeviceChangedUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal new static HandleRef getCPtr(IDeviceChanged obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDeviceChanged() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // When a derived Dispose has already cleared swigCMemOwn, this delete is skipped, so the
      // native object is deleted only once.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_IDeviceChanged(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public IDeviceChanged() : this(asapicsharpPINVOKE.new_IDeviceChanged__SWIG_0(), true) {
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public IDeviceChanged(IDeviceChanged other) : this(asapicsharpPINVOKE.new_IDeviceChanged__SWIG_1(IDeviceChanged.getCPtr(other)), true) {
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
