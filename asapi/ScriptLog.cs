/*
 * Gives read-only access to one stored script log held in native memory. Each accessor makes one
 * native call, rethrows any pending native error, and wraps the answer. Object results (timestamp,
 * result and per-run logs) are marked as owned by the new wrapper. Dispose deletes the native log
 * only when this wrapper owns it.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The stored log of one script run.
/// </summary>
public class ScriptLog : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ScriptLog(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ScriptLog obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScriptLog() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_ScriptLog(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public string name() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ScriptLog_name(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTime timeStamp() {
    // This DateTime is built from a native pointer and an ownership flag. Inside namespace asapi
    // it therefore resolves to this library's own type, not System.DateTime.
    DateTime ret = new DateTime(asapicsharpPINVOKE.ScriptLog_timeStamp(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestResult result() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.ScriptLog_result(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint testRunLogCount() {
    uint ret = asapicsharpPINVOKE.ScriptLog_testRunLogCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is passed to native code without a check here. Each call returns a new owned
  /// TestRunLog, so two calls with the same index give two distinct wrapper objects.
  /// </summary>
  public TestRunLog testRunLogAtIndex(uint index) {
    TestRunLog ret = new TestRunLog(asapicsharpPINVOKE.ScriptLog_testRunLogAtIndex(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
