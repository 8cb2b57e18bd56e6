namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The stored log of a test run event.
/// </summary>
public class TestRunEventLog : IDisposable {
  /// <summary>
  /// The native log is freed only if this wrapper was built as its owner.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TestRunEventLog(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TestRunEventLog obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TestRunEventLog() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle or a borrowed pointer skips delete. The handle is then zeroed regardless.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_TestRunEventLog(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

}

}
