/*
 * Holds a native observer pointer and has no callable members; the ownership given at construction
 * decides whether Dispose or the finalizer deletes the native object, and the lock makes
 * concurrent disposals delete it at most once.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Told of the outcome of the licence authentication.
/// </summary>
public class AuthenticationObserver : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AuthenticationObserver(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AuthenticationObserver obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AuthenticationObserver() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_AuthenticationObserver(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // Keeps the finalizer from calling Dispose again after an explicit call.
      GC.SuppressFinalize(this);
    }
  }

}

}
