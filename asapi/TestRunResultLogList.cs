/*
 * Wraps a native list of test-run logs in a disposable handle that exposes a count and index
 * access, each rethrowing any exception the native call left pending. The only public constructor
 * copies an existing list; other instances are created through the internal pointer constructor.
 */
namespace asapi {

using System;

public class TestRunResultLogList : System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TestRunResultLogList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(TestRunResultLogList obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TestRunResultLogList() {
    Dispose();
  }

  /// <summary>
  /// Same once-only delete as the other wrappers: ownership is cleared before
  /// delete_TestRunResultLogList runs.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_TestRunResultLogList(swigCPtr);
      }
      swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public uint testRunLogCount() {
    uint ret = asapicsharpPINVOKE.TestRunResultLogList_testRunLogCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Iterate with indexes below testRunLogCount; the index is not checked here. Each call returns a
  /// fresh owning TestRunLog that the caller should dispose.
  /// </summary>
  public TestRunLog testRunLogAtIndex(uint index) {
    TestRunLog ret = new TestRunLog(asapicsharpPINVOKE.TestRunResultLogList_testRunLogAtIndex(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copies other through the native constructor, and this wrapper owns the result.
  /// </summary>
  public TestRunResultLogList(TestRunResultLogList other) : this(asapicsharpPINVOKE.new_TestRunResultLogList(TestRunResultLogList.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
