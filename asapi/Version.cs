namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A version of the engine.
/// </summary>
public class Version : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native version; a wrapper made with false only
  /// borrows it.
  /// </summary>
  internal Version(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Version obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Version() {
    Dispose();
  }

  /// <summary>
  /// Clearing the ownership flag and zeroing the handle make a second call, from user code or the
  /// finalizer, a no-op.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_Version(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The wrapper is made owning, so disposing it frees the native version the engine handed over.
  /// </summary>
  public static Version engineVersion() {
    Version ret = new Version(asapicsharpPINVOKE.Version_engineVersion(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each part is read from the native object, so calling it after Dispose passes a zero handle.
  /// </summary>
  public uint major() {
    uint ret = asapicsharpPINVOKE.Version_major(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint minor() {
    uint ret = asapicsharpPINVOKE.Version_minor(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint revision() {
    uint ret = asapicsharpPINVOKE.Version_revision(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint buildid() {
    uint ret = asapicsharpPINVOKE.Version_buildid(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
