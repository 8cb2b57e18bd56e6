/*
 * Wraps a native benchmark-to-run object in a managed subclass of ScriptSystemObject and forwards
 * every call through asapicsharpPINVOKE with the stored native handle. The constructor passes an
 * upcast pointer to the base class and keeps the original pointer in its own field, so each class
 * level holds its own handle to the one native object. After each native call, a pending native
 * error recorded in SWIGPendingException is thrown as a managed exception before any result is
 * returned. Returned wrappers either own their native object (TestRunSpec values, the
 * default-association array) or are views that do not own it (Test, BenchmarkMatch, the parameter
 * table).
 */
namespace asapi {
using System;
using System.Runtime.InteropServices;

public class BenchmarkToRun : ScriptSystemObject {
  /// <summary>
  /// Pointer to the native object typed as this class; the base class stores the separate upcast
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;

  internal BenchmarkToRun(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.BenchmarkToRunUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Declared with new so callers get this class's pointer rather than the base's; a null wrapper
  /// maps to a zero handle instead of throwing.
  /// </summary>
  internal static new HandleRef getCPtr(BenchmarkToRun obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer calls the same Dispose, which is idempotent, so an explicit Dispose followed by
  /// finalization cannot delete twice.
  /// </summary>
  ~BenchmarkToRun() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only when the handle is non-zero and this wrapper owns it.
  /// swigCMemOwn is cleared before the delete, and because that flag is the shared protected base
  /// field, the later base.Dispose only clears the base handle and does not delete the object a
  /// second time.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_BenchmarkToRun(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The true flag makes this wrapper the owner of the newly created native object, so Dispose
  /// deletes it.
  /// </summary>
  public BenchmarkToRun() : this(asapicsharpPINVOKE.new_BenchmarkToRun__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The Test and BenchmarkMatch arguments are passed as raw pointers; a null argument becomes a
  /// zero pointer through getCPtr.
  /// </summary>
  public BenchmarkToRun(Test benchmark, BenchmarkMatch sourceBenchmarkMatch, bool bEnabled) : this(asapicsharpPINVOKE.new_BenchmarkToRun__SWIG_1(Test.getCPtr(benchmark), BenchmarkMatch.getCPtr(sourceBenchmarkMatch), bEnabled), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void applySetting(ScriptTestSetting testSetting) {
    asapicsharpPINVOKE.BenchmarkToRun_applySetting(swigCPtr, ScriptTestSetting.getCPtr(testSetting));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public override string guid() {
    // The native string result goes through meldanix.MeldanixStringHelper.newMeldanixStringHelper
    // with true and is converted with ToString; the pending-exception check comes after this
    // conversion.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.BenchmarkToRun_guid(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ApiWrapper getAsapiObject() {
    IntPtr cPtr = asapicsharpPINVOKE.BenchmarkToRun_getAsapiObject(swigCPtr);
    // A zero pointer yields null; otherwise the result is typed as Test and wrapped with ownership
    // false, so disposing it leaves the native object alive.
    Test ret = (cPtr == IntPtr.Zero) ? null : new Test(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ScriptElement sourceScriptElement() {
    IntPtr cPtr = asapicsharpPINVOKE.BenchmarkToRun_sourceScriptElement(swigCPtr);
    BenchmarkMatch ret = (cPtr == IntPtr.Zero) ? null : new BenchmarkMatch(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool enabled() {
    bool ret = asapicsharpPINVOKE.BenchmarkToRun_enabled(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_meldanix__ManagedOrderedHashTableTpcd__String_asapi5__ScriptTestSetting_t parameters() {
    // Unlike getAsapiObject there is no zero check, and the table wrapper does not own the native
    // data.
    SWIGTYPE_p_meldanix__ManagedOrderedHashTableTpcd__String_asapi5__ScriptTestSetting_t ret = new SWIGTYPE_p_meldanix__ManagedOrderedHashTableTpcd__String_asapi5__ScriptTestSetting_t(asapicsharpPINVOKE.BenchmarkToRun_parameters(swigCPtr), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool canAssociateWith(ScriptSystemObject rhs) {
    bool ret = asapicsharpPINVOKE.BenchmarkToRun_canAssociateWith(swigCPtr, ScriptSystemObject.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool canAssociateWithDeviceToTest(ScriptSystemObject rhs) {
    bool ret = asapicsharpPINVOKE.BenchmarkToRun_canAssociateWithDeviceToTest(swigCPtr, ScriptSystemObject.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override TestRunSpec getAssociationWith(ScriptSystemObject rhs) {
    // The returned TestRunSpec is owning (true), so its Dispose deletes the native result.
    TestRunSpec ret = new TestRunSpec(asapicsharpPINVOKE.BenchmarkToRun_getAssociationWith(swigCPtr, ScriptSystemObject.getCPtr(rhs)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestRunSpec getAssociationWithDeviceToTest(ScriptSystemObject rhs) {
    TestRunSpec ret = new TestRunSpec(asapicsharpPINVOKE.BenchmarkToRun_getAssociationWithDeviceToTest(swigCPtr, ScriptSystemObject.getCPtr(rhs)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool hasDefaultAssociations() {
    bool ret = asapicsharpPINVOKE.BenchmarkToRun_hasDefaultAssociations(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_meldanix__ManagedArrayTasapi5__TestRunSpec_t getDefaultAssociations() {
    // The array wrapper is created with ownership true, so disposing it deletes the native array.
    SWIGTYPE_p_meldanix__ManagedArrayTasapi5__TestRunSpec_t ret = new SWIGTYPE_p_meldanix__ManagedArrayTasapi5__TestRunSpec_t(asapicsharpPINVOKE.BenchmarkToRun_getDefaultAssociations(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int classId() {
    int ret = asapicsharpPINVOKE.BenchmarkToRun_classId(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a native copy of other and owns that copy; a null other is passed as a zero pointer.
  /// </summary>
  public BenchmarkToRun(BenchmarkToRun other) : this(asapicsharpPINVOKE.new_BenchmarkToRun__SWIG_2(BenchmarkToRun.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
