namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// An event of a test run.
/// </summary>
public class TestRunEvent : IDisposable {
  /// <summary>
  /// Only lifetime is exposed. An owning wrapper frees the native event once, on Dispose or
  /// finalize.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TestRunEvent(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TestRunEvent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TestRunEvent() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // The owned flag is cleared before the delete, so a repeat Dispose does nothing.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_TestRunEvent(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

}

}
