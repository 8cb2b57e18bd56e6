namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The state of one test run, as a TestRunObserver receives it.
/// </summary>
public class TestRunInfo : IDisposable {
  /// <summary>
  /// swigCMemOwn is true only for wrappers that must free the native info.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TestRunInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TestRunInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TestRunInfo() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_TestRunInfo(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public Device device() {
    // Device and test are borrowed (false): the wrapper never frees them, and disposing it leaves
    // the native object alone.
    IntPtr cPtr = asapicsharpPINVOKE.TestRunInfo_device(swigCPtr);
    // A zero pointer gives null, so callers must check before use.
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Test test() {
    IntPtr cPtr = asapicsharpPINVOKE.TestRunInfo_test(swigCPtr);
    Test ret = (cPtr == IntPtr.Zero) ? null : new Test(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestResult result() {
    // Unlike device and test, the result is a new owned wrapper on every call.
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestRunInfo_result(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint percentComplete() {
    uint ret = asapicsharpPINVOKE.TestRunInfo_percentComplete(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string progressInformation() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestRunInfo_progressInformation(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
