/*
 * Exposes a native script object to managed code through a handle, with methods that build a list
 * of test run specs, load and save XML, set limits and halt conditions, register observers, run
 * the script and read back its status. Every public method except Dispose forwards to a matching
 * asapicsharpPINVOKE entry point, then checks the pending-exception flag and rethrows any error
 * recorded natively before returning. Whether Dispose deletes the native object depends on the
 * ownership flag fixed when the wrapper was built. Objects returned by methods are wrapped as
 * owning or borrowed, decided per method.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class Script : IDisposable {
  /// <summary>
  /// Native pointer held in a HandleRef so the garbage collector keeps this wrapper alive until a
  /// P/Invoke call that receives it has returned; reset to a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object; cleared before the
  /// delete in Dispose so a second Dispose or the finalizer cannot delete it twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Bridge constructor used by the public constructors and by code that wraps a returned pointer;
  /// cMemoryOwn decides whether Dispose will call delete_Script.
  /// </summary>
  internal Script(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives the handle to pass to native calls; a null wrapper becomes a zero handle, so for example
  /// new Script(null) or referenceEquals(null) hands the native side a null pointer instead of
  /// failing here.
  /// </summary>
  internal static HandleRef getCPtr(Script obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path for wrappers never disposed explicitly; it reuses Dispose, which is why Dispose
  /// must tolerate running again after an explicit call.
  /// </summary>
  ~Script() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes concurrent Dispose calls, so only one of them can see the ownership flag
    // still set.
    lock(this) {
      // Skips deletion for zero handles and for borrowed pointers, such as those returned by
      // operatorAssign or testRunSpecAtIndex.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_Script(swigCPtr);
      }
      // The handle is cleared even when nothing was deleted, so any later method call passes a
      // null pointer to the native side.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // Once Dispose has run, the finalizer has nothing left to do, so it is suppressed.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Allocates a native script and takes ownership of it; if the check below throws, the wrapper
  /// already holds the pointer, so its finalizer's Dispose still releases it.
  /// </summary>
  public Script() : this(asapicsharpPINVOKE.new_Script__SWIG_0(), true) {
    // Native errors are recorded rather than thrown across the boundary; this check turns a
    // recorded error into a managed exception, and every method below repeats it right after its
    // native call.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy constructor: the native side builds a new script from rhs, and this wrapper owns the
  /// result; a null rhs arrives natively as a null pointer.
  /// </summary>
  public Script(Script rhs) : this(asapicsharpPINVOKE.new_Script__SWIG_1(Script.getCPtr(rhs)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Script operatorAssign(Script rhs) {
    // Assigns rhs into this native object and wraps the returned pointer without ownership, so
    // disposing the result frees nothing; the wrapper is built before the exception check and is
    // simply dropped if the check throws.
    Script ret = new Script(asapicsharpPINVOKE.Script_operatorAssign(swigCPtr, Script.getCPtr(rhs)), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static, so it makes its native call with no script handle at all.
  /// </summary>
  public static uint NOT_SET_VALUE() {
    uint ret = asapicsharpPINVOKE.Script_NOT_SET_VALUE();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// spec is passed only by handle; a null spec reaches the native side as a null pointer.
  /// </summary>
  public void append(TestRunSpec spec) {
    asapicsharpPINVOKE.Script_append(swigCPtr, TestRunSpec.getCPtr(spec));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// index is unsigned, so negative positions cannot be expressed; any range check happens natively
  /// and surfaces through the pending-exception check.
  /// </summary>
  public void insert(uint index, TestRunSpec spec) {
    asapicsharpPINVOKE.Script_insert(swigCPtr, index, TestRunSpec.getCPtr(spec));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void remove(uint index) {
    asapicsharpPINVOKE.Script_remove(swigCPtr, index);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards the clear; the count read by testRunSpecCount reflects whatever the native side keeps
  /// afterwards.
  /// </summary>
  public void clearTestRunSpecs() {
    asapicsharpPINVOKE.Script_clearTestRunSpecs(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// With testRunSpecAtIndex this allows iterating specs from index 0 to count minus 1, e.g. count
  /// 3 gives indices 0, 1 and 2.
  /// </summary>
  public uint testRunSpecCount() {
    uint ret = asapicsharpPINVOKE.Script_testRunSpecCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestRunSpec testRunSpecAtIndex(uint index) {
    // Built with ownership false: the returned TestRunSpec is borrowed, and disposing it frees
    // nothing natively.
    TestRunSpec ret = new TestRunSpec(asapicsharpPINVOKE.Script_testRunSpecAtIndex(swigCPtr, index), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Paired with multiPassTestRunAtIndex for iteration in the same way as the spec count and
  /// accessor.
  /// </summary>
  public uint multiPassTestRunCount() {
    uint ret = asapicsharpPINVOKE.Script_multiPassTestRunCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MultiPassTestRun multiPassTestRunAtIndex(uint index) {
    // Borrowed wrapper, same rule as testRunSpecAtIndex.
    MultiPassTestRun ret = new MultiPassTestRun(asapicsharpPINVOKE.Script_multiPassTestRunAtIndex__SWIG_0(swigCPtr, index), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void loadFromString(string xmlScript) {
    // xmlScript is marshalled from a managed string; any error the native loader records comes
    // back through the check below.
    asapicsharpPINVOKE.Script_loadFromString(swigCPtr, xmlScript);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void save(string fileName) {
    asapicsharpPINVOKE.Script_save(swigCPtr, fileName);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void saveToString(meldanix.MeldanixStringReference xmlScriptString) {
    // Output goes into the caller's string reference through its native pointer rather than a
    // return value, so the caller must supply that reference object.
    asapicsharpPINVOKE.Script_saveToString(swigCPtr, meldanix.MeldanixStringReference.getNativePtr(xmlScriptString));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void sendMissingItemMessages() {
    asapicsharpPINVOKE.Script_sendMissingItemMessages(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public XmlScript getXmlScript() {
    // XmlScript is wrapped with ownership false, so disposing it leaves the native object alone.
    XmlScript ret = new XmlScript(asapicsharpPINVOKE.Script_getXmlScript(swigCPtr), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void run() {
    // Forwards to the native run; abort is a separate entry point on the same handle.
    asapicsharpPINVOKE.Script_run(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void abort() {
    asapicsharpPINVOKE.Script_abort(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setMaxTimePerPassInSeconds(uint tTimeSeconds) {
    // Limits and timings are plain unsigned values; 0 is passed through unchanged, and its meaning
    // rests with the native side.
    asapicsharpPINVOKE.Script_setMaxTimePerPassInSeconds(swigCPtr, tTimeSeconds);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setMinTimePerTestInSeconds(uint tTimeSeconds) {
    asapicsharpPINVOKE.Script_setMinTimePerTestInSeconds(swigCPtr, tTimeSeconds);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setMaxTimePerTestInSeconds(uint tTimeSeconds) {
    asapicsharpPINVOKE.Script_setMaxTimePerTestInSeconds(swigCPtr, tTimeSeconds);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setErrorLimit(uint uErrorLimit) {
    // Paired with errorLimit and errorCount below, which read the stored limit and the current
    // count from the native object.
    asapicsharpPINVOKE.Script_setErrorLimit(swigCPtr, uErrorLimit);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setPasses(uint uPasses) {
    // The value set here is what passes() reads back; currentPass is read through its own entry
    // point.
    asapicsharpPINVOKE.Script_setPasses(swigCPtr, uPasses);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setName(string name) {
    // Each of the four string setters marshals a managed string; the matching getters below return
    // managed strings converted from native ones.
    asapicsharpPINVOKE.Script_setName(swigCPtr, name);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setDescription(string description) {
    asapicsharpPINVOKE.Script_setDescription(swigCPtr, description);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setProductVersion(string productVersion) {
    asapicsharpPINVOKE.Script_setProductVersion(swigCPtr, productVersion);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setScriptVersion(string scriptVersion) {
    asapicsharpPINVOKE.Script_setScriptVersion(swigCPtr, scriptVersion);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addHaltOnResult(TestResult result) {
    // Each of the three add methods passes a TestResult by handle, and each has a matching Count
    // and AtIndex pair of readers below.
    asapicsharpPINVOKE.Script_addHaltOnResult(swigCPtr, TestResult.getCPtr(result));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addHaltOnAllResultsExcept(TestResult result) {
    asapicsharpPINVOKE.Script_addHaltOnAllResultsExcept(swigCPtr, TestResult.getCPtr(result));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addSkipDevicesOnResult(TestResult result) {
    asapicsharpPINVOKE.Script_addSkipDevicesOnResult(swigCPtr, TestResult.getCPtr(result));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setMsgBoxSupported(bool bSupported) {
    asapicsharpPINVOKE.Script_setMsgBoxSupported(swigCPtr, bSupported);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setPrompting(Prompting prompting) {
    // Prompting is passed by handle; promptingEnabled reads back only a bool, not the object.
    asapicsharpPINVOKE.Script_setPrompting(swigCPtr, Prompting.getCPtr(prompting));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setEjectOpticalsAtEnd(bool ejectOpticals) {
    asapicsharpPINVOKE.Script_setEjectOpticalsAtEnd(swigCPtr, ejectOpticals);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void registerScriptObserver(ScriptObserver observer) {
    // This wrapper stores no reference to observer, so nothing here keeps the managed observer
    // from being collected after the call returns.
    asapicsharpPINVOKE.Script_registerScriptObserver(swigCPtr, ScriptObserver.getCPtr(observer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void unRegisterScriptObserver(ScriptObserver observer) {
    asapicsharpPINVOKE.Script_unRegisterScriptObserver(swigCPtr, ScriptObserver.getCPtr(observer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void registerTestRunObserver(TestRunObserver observer) {
    // Test run observers use their own register and unregister entry points, separate from the
    // script observer ones.
    asapicsharpPINVOKE.Script_registerTestRunObserver(swigCPtr, TestRunObserver.getCPtr(observer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void unRegisterTestRunObserver(TestRunObserver observer) {
    asapicsharpPINVOKE.Script_unRegisterTestRunObserver(swigCPtr, TestRunObserver.getCPtr(observer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint maxTimePerPassInSeconds() {
    uint ret = asapicsharpPINVOKE.Script_maxTimePerPassInSeconds(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint minTimePerTestInSeconds() {
    uint ret = asapicsharpPINVOKE.Script_minTimePerTestInSeconds(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint maxTimePerTestInSeconds() {
    uint ret = asapicsharpPINVOKE.Script_maxTimePerTestInSeconds(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint elapsedTimeInSeconds() {
    // Read through its own native entry point; no value is computed or cached in managed code.
    uint ret = asapicsharpPINVOKE.Script_elapsedTimeInSeconds(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint errorLimit() {
    uint ret = asapicsharpPINVOKE.Script_errorLimit(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string name() {
    // The native call's result is wrapped with the flag set to true and converted by ToString, so
    // the caller gets a plain managed string.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Script_name(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string description() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Script_description(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string productVersion() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Script_productVersion(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string scriptVersion() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Script_scriptVersion(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint errorCount() {
    uint ret = asapicsharpPINVOKE.Script_errorCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint passes() {
    uint ret = asapicsharpPINVOKE.Script_passes(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint haltOnResultCount() {
    uint ret = asapicsharpPINVOKE.Script_haltOnResultCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestResult haltOnResultAtIndex(uint index) {
    // Unlike result(), which owns its TestResult, entries read from the halt list are borrowed
    // (ownership false).
    TestResult ret = new TestResult(asapicsharpPINVOKE.Script_haltOnResultAtIndex(swigCPtr, index), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint haltOnAllResultsExceptCount() {
    uint ret = asapicsharpPINVOKE.Script_haltOnAllResultsExceptCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestResult haltOnAllResultsExceptAtIndex(uint index) {
    // Borrowed wrapper, like haltOnResultAtIndex; iterate from 0 to haltOnAllResultsExceptCount
    // minus 1.
    TestResult ret = new TestResult(asapicsharpPINVOKE.Script_haltOnAllResultsExceptAtIndex(swigCPtr, index), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint skipDevicesOnResultCount() {
    uint ret = asapicsharpPINVOKE.Script_skipDevicesOnResultCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestResult skipDevicesOnResultAtIndex(uint index) {
    // Borrowed wrapper; iterate from 0 to skipDevicesOnResultCount minus 1.
    TestResult ret = new TestResult(asapicsharpPINVOKE.Script_skipDevicesOnResultAtIndex(swigCPtr, index), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool promptingEnabled() {
    bool ret = asapicsharpPINVOKE.Script_promptingEnabled(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ejectOpticalsAtEnd() {
    bool ret = asapicsharpPINVOKE.Script_ejectOpticalsAtEnd(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint currentPass() {
    uint ret = asapicsharpPINVOKE.Script_currentPass(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isTestRunning(Test test) {
    // test is passed by handle; a null test reaches the native side as a null pointer.
    bool ret = asapicsharpPINVOKE.Script_isTestRunning(swigCPtr, Test.getCPtr(test));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool msgBoxSupported() {
    bool ret = asapicsharpPINVOKE.Script_msgBoxSupported(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestResult result() {
    // Owning wrapper: the native value returned here is released when the TestResult is disposed
    // or finalized, including when the check below throws after construction.
    TestResult ret = new TestResult(asapicsharpPINVOKE.Script_result(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestState state() {
    // Also built as owning, like result().
    TestState ret = new TestState(asapicsharpPINVOKE.Script_state(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint percentComplete(bool bForceRecalculate) {
    // The two percentComplete overloads call two distinct native entry points; the parameterless
    // one does not pass a default flag from managed code.
    uint ret = asapicsharpPINVOKE.Script_percentComplete__SWIG_0(swigCPtr, bForceRecalculate);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint percentComplete() {
    uint ret = asapicsharpPINVOKE.Script_percentComplete__SWIG_1(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string finalSummary() {
    // Converted to a managed string the same way as name().
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Script_finalSummary(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void aborted() {
    // Takes no arguments and returns nothing; it only forwards to the native object, as does
    // maxTimeReachs.
    asapicsharpPINVOKE.Script_aborted(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void maxTimeReachs() {
    asapicsharpPINVOKE.Script_maxTimeReachs(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint beginningTimeStamp() {
    uint ret = asapicsharpPINVOKE.Script_beginningTimeStamp(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void checkResultConditions(MultiPassTestRun mtr) {
    // mtr is passed by handle; a null mtr becomes a null pointer.
    asapicsharpPINVOKE.Script_checkResultConditions(swigCPtr, MultiPassTestRun.getCPtr(mtr));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool handleClear() {
    bool ret = asapicsharpPINVOKE.Script_handleClear(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_meldanix__OrderedHashTableTpcd__String_meldanix__DeviceImp_const_p_t getDevicesUsed() {
    // Returns an opaque typed handle wrapped as owning, so disposing it releases the native object
    // behind it; getTestsUsed follows the same rule.
    SWIGTYPE_p_meldanix__OrderedHashTableTpcd__String_meldanix__DeviceImp_const_p_t ret = new SWIGTYPE_p_meldanix__OrderedHashTableTpcd__String_meldanix__DeviceImp_const_p_t(asapicsharpPINVOKE.Script_getDevicesUsed(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_meldanix__OrderedHashTableTpcd__String_meldanix__TestImp_const_p_t getTestsUsed() {
    SWIGTYPE_p_meldanix__OrderedHashTableTpcd__String_meldanix__TestImp_const_p_t ret = new SWIGTYPE_p_meldanix__OrderedHashTableTpcd__String_meldanix__TestImp_const_p_t(asapicsharpPINVOKE.Script_getTestsUsed(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setStateManager(SWIGTYPE_p_meldanix__SharedPointerTpcd__StateManager_t stateManager) {
    // The state manager is passed through its own getCPtr handle.
    asapicsharpPINVOKE.Script_setStateManager(swigCPtr, SWIGTYPE_p_meldanix__SharedPointerTpcd__StateManager_t.getCPtr(stateManager));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isParallelOrMinTimePerTest() {
    bool ret = asapicsharpPINVOKE.Script_isParallelOrMinTimePerTest(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool referenceEquals(Script that) {
    // Equality is decided by the native call on the two handles, not by managed object identity; a
    // null that becomes a zero handle is passed through.
    bool ret = asapicsharpPINVOKE.Script_referenceEquals(swigCPtr, Script.getCPtr(that));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void loadFromFile(string file) {
    // One of three loaders, alongside loadFromString and loadFromScript, each sending its source
    // to its own native entry point.
    asapicsharpPINVOKE.Script_loadFromFile(swigCPtr, file);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void loadFromScript(XmlScript script) {
    // script is passed by handle; a null XmlScript becomes a null pointer.
    asapicsharpPINVOKE.Script_loadFromScript(swigCPtr, XmlScript.getCPtr(script));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
