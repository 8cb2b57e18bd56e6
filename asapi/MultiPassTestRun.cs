/*
 * Wraps a native multi-pass test run behind a managed handle and forwards every query to
 * asapicsharpPINVOKE. A run is created from a TestRunSpec, a pass count and an index. It is then
 * read either per pass (state, result, events, progress, times) or as a whole (overall result,
 * completed and current pass, result-type tallies). Each method makes one native call, then checks
 * the pending-exception slot and rethrows anything the native side recorded, so native failures
 * surface as managed exceptions. After Dispose the handle is zero, and any later call passes a
 * null pointer to native code.
 */
namespace asapi {
using System;
using System.Runtime.InteropServices;

public class MultiPassTestRun : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper in a HandleRef, so the wrapper stays reachable for the
  /// whole of each P/Invoke call that receives it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before the delete so the
  /// delete can run at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Used for pointers handed back by native calls; cMemoryOwn decides whether Dispose deletes the
  /// native object or leaves it to whatever owns it.
  /// </summary>
  internal MultiPassTestRun(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Unwraps a wrapper for passing to native code; a null wrapper becomes a zero handle, which
  /// native code receives as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(MultiPassTestRun obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path for wrappers that were never disposed; it reuses Dispose so owned native memory
  /// is still released.
  /// </summary>
  ~MultiPassTestRun() {
    Dispose();
  }

  /// <summary>
  /// Runs under the object lock so a finalizer and an explicit call cannot both delete. The delete
  /// happens only for a non-zero, owned pointer. The handle is zeroed in every case, so a second
  /// call does nothing, and finalization is suppressed because nothing remains to free.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_MultiPassTestRun(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates and owns a new native run. The TestRunSpec is passed by handle only, so a null spec
  /// reaches native code as a null pointer. Any native error recorded during construction is thrown
  /// after the wrapper already holds the pointer.
  /// </summary>
  public MultiPassTestRun(TestRunSpec pTestRunSpec, uint passes, uint index) : this(asapicsharpPINVOKE.new_MultiPassTestRun(TestRunSpec.getCPtr(pTestRunSpec), passes, index), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public TestRunSpec testRunSpec() {
    IntPtr cPtr = asapicsharpPINVOKE.MultiPassTestRun_testRunSpec(swigCPtr);
    // Non-owning wrapper: disposing it never deletes the spec, and a zero pointer yields null
    // rather than an empty wrapper.
    TestRunSpec ret = (cPtr == IntPtr.Zero) ? null : new TestRunSpec(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestResult resultForPass(uint pass) {
    // Owned wrapper, so the caller should dispose it; stateForPass, the event getters,
    // overallResult and testResultType follow the same pattern. Unlike testRunSpec, there is no
    // zero-pointer check, so a wrapper is always created.
    TestResult ret = new TestResult(asapicsharpPINVOKE.MultiPassTestRun_resultForPass(swigCPtr, pass), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestState stateForPass(uint pass) {
    TestState ret = new TestState(asapicsharpPINVOKE.MultiPassTestRun_stateForPass(swigCPtr, pass), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint errorCountForPass(uint pass) {
    uint ret = asapicsharpPINVOKE.MultiPassTestRun_errorCountForPass(swigCPtr, pass);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool hasEventForPass(uint pass) {
    bool ret = asapicsharpPINVOKE.MultiPassTestRun_hasEventForPass(swigCPtr, pass);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestRunEvent removeNextEventForPass(uint pass) {
    TestRunEvent ret = new TestRunEvent(asapicsharpPINVOKE.MultiPassTestRun_removeNextEventForPass(swigCPtr, pass), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint eventCountForPass(uint pass) {
    uint ret = asapicsharpPINVOKE.MultiPassTestRun_eventCountForPass(swigCPtr, pass);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Arguments go in the order event index, then pass; both are uint, so swapping them still
  /// compiles.
  /// </summary>
  public TestRunEvent eventAtForPass(uint index, uint pass) {
    TestRunEvent ret = new TestRunEvent(asapicsharpPINVOKE.MultiPassTestRun_eventAtForPass(swigCPtr, index, pass), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint percentCompleteForPass(uint pass) {
    uint ret = asapicsharpPINVOKE.MultiPassTestRun_percentCompleteForPass(swigCPtr, pass);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint estimatedTimeLeftForPass(uint pass) {
    uint ret = asapicsharpPINVOKE.MultiPassTestRun_estimatedTimeLeftForPass(swigCPtr, pass);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string progressInformationForPass(uint pass) {
    // The native result goes to the string helper with the owning flag and is then converted to a
    // managed string; every string getter in this class uses this path.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.MultiPassTestRun_progressInformationForPass(swigCPtr, pass), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isPassCompleted(uint pass) {
    bool ret = asapicsharpPINVOKE.MultiPassTestRun_isPassCompleted(swigCPtr, pass);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isPassInProgress(uint pass) {
    bool ret = asapicsharpPINVOKE.MultiPassTestRun_isPassInProgress(swigCPtr, pass);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isPassNotStarted(uint pass) {
    bool ret = asapicsharpPINVOKE.MultiPassTestRun_isPassNotStarted(swigCPtr, pass);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint startTimeForPass(uint pass) {
    uint ret = asapicsharpPINVOKE.MultiPassTestRun_startTimeForPass(swigCPtr, pass);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint endTimeForPass(uint pass) {
    uint ret = asapicsharpPINVOKE.MultiPassTestRun_endTimeForPass(swigCPtr, pass);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestResult overallResult() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.MultiPassTestRun_overallResult(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint overallPercentComplete() {
    uint ret = asapicsharpPINVOKE.MultiPassTestRun_overallPercentComplete(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The pass count comes from the native run; the constructor's passes argument is not kept on the
  /// managed side.
  /// </summary>
  public uint passes() {
    uint ret = asapicsharpPINVOKE.MultiPassTestRun_passes(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint completedPasses() {
    uint ret = asapicsharpPINVOKE.MultiPassTestRun_completedPasses(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint currentPass() {
    uint ret = asapicsharpPINVOKE.MultiPassTestRun_currentPass(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint testResultTypeCount() {
    uint ret = asapicsharpPINVOKE.MultiPassTestRun_testResultTypeCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestResult testResultType(uint testResultTypeIndex) {
    TestResult ret = new TestResult(asapicsharpPINVOKE.MultiPassTestRun_testResultType(swigCPtr, testResultTypeIndex), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint testResultTypeOccurrences(uint testResultTypeIndex) {
    uint ret = asapicsharpPINVOKE.MultiPassTestRun_testResultTypeOccurrences(swigCPtr, testResultTypeIndex);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three overloads call three separate native entry points rather than each other, so the
  /// values used for an omitted indent or smallVersion are chosen natively.
  /// </summary>
  public string toString(uint indent, bool smallVersion) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.MultiPassTestRun_toString__SWIG_0(swigCPtr, indent, smallVersion), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString(uint indent) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.MultiPassTestRun_toString__SWIG_1(swigCPtr, indent), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.MultiPassTestRun_toString__SWIG_2(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint getElapsedTime() {
    uint ret = asapicsharpPINVOKE.MultiPassTestRun_getElapsedTime(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getErrorCode() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.MultiPassTestRun_getErrorCode(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setErrorCode(string str) {
    // The managed string is marshalled straight to native code; nothing is returned, and only a
    // recorded native error is thrown.
    asapicsharpPINVOKE.MultiPassTestRun_setErrorCode(swigCPtr, str);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
