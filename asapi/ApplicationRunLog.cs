/*
 * Exposes a native run log to managed code. Each accessor passes the held handle to a native call,
 * wraps the returned pointer in a new object, then rethrows any exception the native side
 * recorded. The copy constructor asks the native side for a copy of another log and owns the
 * result.
 */
using System;
using System.Runtime.InteropServices;

namespace asapi {

public class ApplicationRunLog : IDisposable {
  internal HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ApplicationRunLog(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null log yields a zero handle, so native calls receive a null pointer instead of failing in
  /// managed code.
  /// </summary>
  internal static HandleRef getCPtr(ApplicationRunLog obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ApplicationRunLog() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_ApplicationRunLog(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public DateTime startTime() {
    DateTime ret = new DateTime(asapicsharpPINVOKE.ApplicationRunLog_startTime(swigCPtr), true);
    // This check runs after the result is wrapped, so if it throws, the object already created is
    // left for its finalizer to release.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTime endTime() {
    DateTime ret = new DateTime(asapicsharpPINVOKE.ApplicationRunLog_endTime(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ApplicationRunType type() {
    ApplicationRunType ret = new ApplicationRunType(asapicsharpPINVOKE.ApplicationRunLog_type(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ApplicationRunLog(ApplicationRunLog other) : this(asapicsharpPINVOKE.new_ApplicationRunLog(ApplicationRunLog.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
