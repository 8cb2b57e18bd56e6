/*
 * Wraps a native error object through a managed handle. The object is created from a message
 * string or copied from another wrapper, and it is freed in Dispose or the finalizer. The class
 * implements only IDisposable and does not derive from System.Exception.
 */
namespace asapi {
using System;
using System.Runtime.InteropServices;

public class OperationNotAllowedException : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OperationNotAllowedException(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OperationNotAllowedException obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OperationNotAllowedException() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_OperationNotAllowedException(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public OperationNotAllowedException(string error) : this(asapicsharpPINVOKE.new_OperationNotAllowedException__SWIG_0(error), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies through native code; a null other reaches it as a null pointer, and the new wrapper
  /// owns its copy separately from other.
  /// </summary>
  public OperationNotAllowedException(OperationNotAllowedException other) : this(asapicsharpPINVOKE.new_OperationNotAllowedException__SWIG_1(OperationNotAllowedException.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
