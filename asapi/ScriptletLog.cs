/*
 * Reads one stored scriptlet check from native memory. key and timeStamp identify it, category and
 * status classify it using the enum-like wrappers, and result carries the outcome. Each accessor
 * makes one native call, rethrows any pending native error, and returns a value built from the
 * native result. Object results are marked as owning their native objects.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The stored result of one scriptlet check.
/// </summary>
public class ScriptletLog : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ScriptletLog(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ScriptletLog obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScriptletLog() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_ScriptletLog(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public string key() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ScriptletLog_key(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTime timeStamp() {
    // Built from a native pointer and an ownership flag, so this is the namespace's own DateTime
    // type, not System.DateTime.
    DateTime ret = new DateTime(asapicsharpPINVOKE.ScriptletLog_timeStamp(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ScriptletCategory category() {
    // Each call returns a new ScriptletCategory wrapper. Compare the results with enumValue(),
    // because == on two calls compares two different objects.
    ScriptletCategory ret = new ScriptletCategory(asapicsharpPINVOKE.ScriptletLog_category(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ScriptletStatus status() {
    // Like category, each call gives a separate owned ScriptletStatus. Use enumValue() to test for
    // PASS, FAIL or ATTENTION.
    ScriptletStatus ret = new ScriptletStatus(asapicsharpPINVOKE.ScriptletLog_status(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestResult result() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.ScriptletLog_result(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
