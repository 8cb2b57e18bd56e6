/*
 * Wraps a native IDeviceChange object between DeviceAdded and ISystemInformationChange. Each layer
 * keeps its own upcast pointer and releases it in Dispose before calling the base Dispose.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class IDeviceChange : ISystemInformationChange {
  private HandleRef swigCPtr;

  internal IDeviceChange(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.IDeviceChangeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IDeviceChange obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDeviceChange() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // Ownership is cleared before the native delete so that a second Dispose, such as from the
        // finalizer, does not delete the object twice.
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_IDeviceChange(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public IDeviceChange() : this(asapicsharpPINVOKE.new_IDeviceChange__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null other passes a zero handle to the native copy call.
  /// </summary>
  public IDeviceChange(IDeviceChange other) : this(asapicsharpPINVOKE.new_IDeviceChange__SWIG_1(IDeviceChange.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
