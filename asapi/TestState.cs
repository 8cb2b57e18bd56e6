namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The state of a test run or script.
/// </summary>
public class TestState : IDisposable {
  /// <summary>
  /// Holds only a handle. Disposing an owning wrapper frees the native state once.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TestState(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TestState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TestState() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // The lock and the cleared owned flag make Dispose from code and from the finalizer free it
      // at most once.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_TestState(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

}

}
