/*
 * Wraps a native test-run specification behind a HandleRef so that C# code can configure and query
 * it through the asapicsharpPINVOKE entry points. Every public method passes swigCPtr to one
 * native function and then checks SWIGPendingException, so a native failure is thrown in C# right
 * after the call that caused it. The swigCMemOwn flag records ownership. The public constructors
 * create owning wrappers, which delete the native object in Dispose. Objects returned by device(),
 * test() and similar accessors are wrapped without ownership. Dispose runs either explicitly or
 * from the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace asapi {

public class TestRunSpec : IDisposable {
  /// <summary>
  /// Keeps the native pointer together with this wrapper so the wrapper stays reachable while a
  /// P/Invoke call is running. Dispose resets it to a zero handle, so any call made after disposal
  /// passes a null pointer to native code.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. Dispose clears it before deleting,
  /// so a second Dispose can never delete the object again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer; cMemoryOwn decides whether Dispose will delete it. Both
  /// public constructors chain here with true, while the accessors below create wrappers with
  /// false.
  /// </summary>
  internal TestRunSpec(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TestRunSpec obj) {
    // Substitutes a zero handle for a null obj, so passing null to a native call sends a null
    // pointer instead of throwing a NullReferenceException in C#.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose calls GC.SuppressFinalize on this
  /// instance.
  /// </summary>
  ~TestRunSpec() {
    Dispose();
  }

  /// <summary>
  /// The lock serialises concurrent Dispose calls on one instance. The native delete happens only
  /// for a non-zero, owned handle, but the handle is zeroed in every case, so repeated calls do
  /// nothing further.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_TestRunSpec(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The native object for device and test is created before the wrapper exists and is owned by it
  /// (true). If the native constructor flagged an exception, the constructor throws after wrapping.
  /// </summary>
  public TestRunSpec(Device device, Test test) : this(asapicsharpPINVOKE.new_TestRunSpec__SWIG_0(Device.getCPtr(device), Test.getCPtr(test)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool testHasSetting(string settingKey) {
    bool ret = asapicsharpPINVOKE.TestRunSpec_testHasSetting(swigCPtr, settingKey);
    // Native errors are not returned as values. They are parked in SWIGPendingException during the
    // call and rethrown here, so ret is discarded whenever Pending is set. Every method below
    // repeats this check.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void applySetting(ScriptTestSetting testSetting) {
    asapicsharpPINVOKE.TestRunSpec_applySetting(swigCPtr, ScriptTestSetting.getCPtr(testSetting));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void applyMinTime(uint minTime) {
    asapicsharpPINVOKE.TestRunSpec_applyMinTime(swigCPtr, minTime);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void applyMaxTime(uint maxTime) {
    asapicsharpPINVOKE.TestRunSpec_applyMaxTime(swigCPtr, maxTime);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void applyPromptingEnabled(bool prompt) {
    asapicsharpPINVOKE.TestRunSpec_applyPromptingEnabled(swigCPtr, prompt);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setParameter(TestParameter parameter, Value value) {
    asapicsharpPINVOKE.TestRunSpec_setParameter(swigCPtr, TestParameter.getCPtr(parameter), Value.getCPtr(value));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void removeParameter(TestParameter parameter) {
    asapicsharpPINVOKE.TestRunSpec_removeParameter(swigCPtr, TestParameter.getCPtr(parameter));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setIsParallel(bool isParallel) {
    asapicsharpPINVOKE.TestRunSpec_setIsParallel(swigCPtr, isParallel);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setErrorLimit(uint errorLimit) {
    asapicsharpPINVOKE.TestRunSpec_setErrorLimit(swigCPtr, errorLimit);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setMessageBoxSupported(bool bMessageBoxSupported) {
    asapicsharpPINVOKE.TestRunSpec_setMessageBoxSupported(swigCPtr, bMessageBoxSupported);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the handle of pStateManager is passed, and null becomes a zero handle through getCPtr.
  /// </summary>
  public void setStateManager(SWIGTYPE_p_meldanix__StateManager pStateManager) {
    asapicsharpPINVOKE.TestRunSpec_setStateManager(swigCPtr, SWIGTYPE_p_meldanix__StateManager.getCPtr(pStateManager));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setEnabled(bool bEnable) {
    asapicsharpPINVOKE.TestRunSpec_setEnabled(swigCPtr, bEnable);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Device device() {
    IntPtr cPtr = asapicsharpPINVOKE.TestRunSpec_device(swigCPtr);
    // Wrapped with ownership false, so disposing the returned Device never deletes the native
    // device. A zero pointer from native code yields null.
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Test test() {
    IntPtr cPtr = asapicsharpPINVOKE.TestRunSpec_test(swigCPtr);
    Test ret = (cPtr == IntPtr.Zero) ? null : new Test(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestParameter parameter(string parameterKey) {
    IntPtr cPtr = asapicsharpPINVOKE.TestRunSpec_parameter(swigCPtr, parameterKey);
    // Returns null when the native lookup gives a zero pointer, and otherwise a non-owning
    // wrapper.
    TestParameter ret = (cPtr == IntPtr.Zero) ? null : new TestParameter(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint parameterCount() {
    uint ret = asapicsharpPINVOKE.TestRunSpec_parameterCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestParameter parameterAtIndex(uint index) {
    // Unlike parameter(), this checks for no zero pointer, so it always returns a non-null
    // TestParameter wrapper, even when native code returns zero.
    TestParameter ret = new TestParameter(asapicsharpPINVOKE.TestRunSpec_parameterAtIndex(swigCPtr, index), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint minTime() {
    uint ret = asapicsharpPINVOKE.TestRunSpec_minTime(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint maxTime() {
    uint ret = asapicsharpPINVOKE.TestRunSpec_maxTime(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isParallel() {
    bool ret = asapicsharpPINVOKE.TestRunSpec_isParallel(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint errorLimit() {
    uint ret = asapicsharpPINVOKE.TestRunSpec_errorLimit(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool messageBoxSupported() {
    bool ret = asapicsharpPINVOKE.TestRunSpec_messageBoxSupported(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint indexInScript() {
    uint ret = asapicsharpPINVOKE.TestRunSpec_indexInScript(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint idInScript() {
    uint ret = asapicsharpPINVOKE.TestRunSpec_idInScript(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool enabled() {
    bool ret = asapicsharpPINVOKE.TestRunSpec_enabled(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void clearTestRunObservers() {
    asapicsharpPINVOKE.TestRunSpec_clearTestRunObservers(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void registerTestRunObserver(TestRunObserver observer) {
    // Only the observer's handle crosses to native code, and this wrapper keeps no managed
    // reference to observer.
    asapicsharpPINVOKE.TestRunSpec_registerTestRunObserver(swigCPtr, TestRunObserver.getCPtr(observer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public MultiPassTestRun multiPassTestRun() {
    IntPtr cPtr = asapicsharpPINVOKE.TestRunSpec_multiPassTestRun(swigCPtr);
    // Same ownership rule as device(): the MultiPassTestRun is non-owning, and a zero pointer
    // yields null.
    MultiPassTestRun ret = (cPtr == IntPtr.Zero) ? null : new MultiPassTestRun(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new owning native object from other. A null other is passed as a zero handle.
  /// </summary>
  public TestRunSpec(TestRunSpec other) : this(asapicsharpPINVOKE.new_TestRunSpec__SWIG_1(TestRunSpec.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
