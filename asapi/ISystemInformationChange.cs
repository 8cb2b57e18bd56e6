/*
 * Holds a native system-information-change object in a disposable wrapper with no base class. It
 * is created empty or as a copy of another instance.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class ISystemInformationChange : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True for wrappers built by the public constructors. Dispose deletes the native object only
  /// while this is set, and it clears the flag first so the deletion happens once.
  /// </summary>
  protected bool swigCMemOwn;

  internal ISystemInformationChange(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISystemInformationChange obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISystemInformationChange() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_ISystemInformationChange(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public ISystemInformationChange() : this(asapicsharpPINVOKE.new_ISystemInformationChange__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies through the native copy constructor; a null other is sent as a zero handle.
  /// </summary>
  public ISystemInformationChange(ISystemInformationChange other) : this(asapicsharpPINVOKE.new_ISystemInformationChange__SWIG_1(ISystemInformationChange.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
