/*
 * Wraps a native test set as a ScriptElement subtype and forwards every call to
 * asapicsharpPINVOKE, rethrowing any pending native exception afterwards. Two handles exist for
 * one object. TestSet methods use swigCPtr, while the base class receives the pointer converted by
 * TestSetUpcast. The string constructors, the static factories and the copy constructor all
 * produce owning wrappers. createXmlNode is the one method here that hands out a non-owning
 * wrapper. Dispose deletes through delete_TestSet, then chains to the base Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace asapi {

public class TestSet : ScriptElement {
  /// <summary>
  /// Holds the TestSet-typed pointer used for all TestSet calls. The base class keeps its own
  /// handle, built from TestSetUpcast, for ScriptElement calls.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cPtr is converted to the base type before ScriptElement stores it, and is then kept unchanged
  /// here. The ownership flag lives in the base class field swigCMemOwn.
  /// </summary>
  internal TestSet(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.TestSetUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TestSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TestSet() {
    Dispose();
  }

  /// <summary>
  /// Clears the shared swigCMemOwn flag before deleting, so the flag is already false when
  /// base.Dispose runs. The handle is zeroed and finalization suppressed even when nothing is
  /// deleted.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_TestSet(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// All settings arrive as strings, including the parallel flag, pass count and times, and native
  /// code interprets them. Each shorter overload calls its own native constructor instead of
  /// chaining to this one.
  /// </summary>
  public TestSet(string testsetDescription, string testsetIsParallel, string testsetPasses, string testsetMinTimePerTest, string testsetMaxTimePerTest) : this(asapicsharpPINVOKE.new_TestSet__SWIG_0(testsetDescription, testsetIsParallel, testsetPasses, testsetMinTimePerTest, testsetMaxTimePerTest), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public TestSet(string testsetDescription, string testsetIsParallel, string testsetPasses, string testsetMinTimePerTest) : this(asapicsharpPINVOKE.new_TestSet__SWIG_1(testsetDescription, testsetIsParallel, testsetPasses, testsetMinTimePerTest), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public TestSet(string testsetDescription, string testsetIsParallel, string testsetPasses) : this(asapicsharpPINVOKE.new_TestSet__SWIG_2(testsetDescription, testsetIsParallel, testsetPasses), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public TestSet(string testsetDescription, string testsetIsParallel) : this(asapicsharpPINVOKE.new_TestSet__SWIG_3(testsetDescription, testsetIsParallel), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public TestSet(string testsetDescription) : this(asapicsharpPINVOKE.new_TestSet__SWIG_4(testsetDescription), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Calls its own native default constructor and produces an owning wrapper like the overloads
  /// above.
  /// </summary>
  public TestSet() : this(asapicsharpPINVOKE.new_TestSet__SWIG_5(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static TestSet createFromXmlNode(SWIGTYPE_p_meldanix__XmlNode testSetNode) {
    // Wraps the result as owning without a zero-pointer check, so it never returns null and the
    // caller is responsible for disposing it.
    TestSet ret = new TestSet(asapicsharpPINVOKE.TestSet_createFromXmlNode(SWIGTYPE_p_meldanix__XmlNode.getCPtr(testSetNode)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestSet createTestSet(SWIGTYPE_p_meldanix__OrderedHashTableTpcd__String_asapi5__DeviceToTest_t devices, SWIGTYPE_p_meldanix__OrderedHashTableTpcd__String_asapi5__TestToRun_t tests) {
    // Both ordered tables are passed by handle only, and the returned native TestSet is wrapped as
    // owning.
    TestSet ret = new TestSet(asapicsharpPINVOKE.TestSet_createTestSet(SWIGTYPE_p_meldanix__OrderedHashTableTpcd__String_asapi5__DeviceToTest_t.getCPtr(devices), SWIGTYPE_p_meldanix__OrderedHashTableTpcd__String_asapi5__TestToRun_t.getCPtr(tests)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns nothing, so any output can only come through the native arrays passed in by handle.
  /// </summary>
  public static void createTestSetsFromSpecs(SWIGTYPE_p_meldanix__ManagedArrayTasapi5__TestRunSpec_t testRunSpecs, SWIGTYPE_p_meldanix__ManagedArrayTasapi5__TestSet_t testSets) {
    asapicsharpPINVOKE.TestSet_createTestSetsFromSpecs(SWIGTYPE_p_meldanix__ManagedArrayTasapi5__TestRunSpec_t.getCPtr(testRunSpecs), SWIGTYPE_p_meldanix__ManagedArrayTasapi5__TestSet_t.getCPtr(testSets));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setDescription(string value) {
    asapicsharpPINVOKE.TestSet_setDescription(swigCPtr, value);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setIsParallel(bool value) {
    asapicsharpPINVOKE.TestSet_setIsParallel(swigCPtr, value);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setPasses(uint value) {
    asapicsharpPINVOKE.TestSet_setPasses(swigCPtr, value);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setMinTimePerTest(uint value) {
    asapicsharpPINVOKE.TestSet_setMinTimePerTest(swigCPtr, value);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setMaxTimePerTest(uint value) {
    asapicsharpPINVOKE.TestSet_setMaxTimePerTest(swigCPtr, value);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setPromptingEnabled(bool value) {
    asapicsharpPINVOKE.TestSet_setPromptingEnabled(swigCPtr, value);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public string description() {
    // The native string is wrapped by MeldanixStringHelper with ownership true and read through
    // ToString(). toShortString and toString below follow the same path.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestSet_description(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isParallel() {
    bool ret = asapicsharpPINVOKE.TestSet_isParallel(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint passes() {
    uint ret = asapicsharpPINVOKE.TestSet_passes(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint minTimePerTest() {
    uint ret = asapicsharpPINVOKE.TestSet_minTimePerTest(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint maxTimePerTest() {
    uint ret = asapicsharpPINVOKE.TestSet_maxTimePerTest(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool promptingEnabled() {
    bool ret = asapicsharpPINVOKE.TestSet_promptingEnabled(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string toShortString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestSet_toShortString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestSet_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void viewAssociations(AssociationViewer viewer) {
    asapicsharpPINVOKE.TestSet_viewAssociations(swigCPtr, AssociationViewer.getCPtr(viewer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_meldanix__ManagedArrayTasapi5__TestRunSpec_t getTestRunSpecs(SWIGTYPE_p_meldanix__ArrayTpcd__String_t missingItems) {
    // The returned array wrapper is owning. missingItems is only passed by handle, and nothing is
    // read back from it on the managed side.
    SWIGTYPE_p_meldanix__ManagedArrayTasapi5__TestRunSpec_t ret = new SWIGTYPE_p_meldanix__ManagedArrayTasapi5__TestRunSpec_t(asapicsharpPINVOKE.TestSet_getTestRunSpecs(swigCPtr, SWIGTYPE_p_meldanix__ArrayTpcd__String_t.getCPtr(missingItems)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_meldanix__ManagedArrayTasapi5__ScriptSystemObject_t enumerateSystemObjects() {
    SWIGTYPE_p_meldanix__ManagedArrayTasapi5__ScriptSystemObject_t ret = new SWIGTYPE_p_meldanix__ManagedArrayTasapi5__ScriptSystemObject_t(asapicsharpPINVOKE.TestSet_enumerateSystemObjects(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isMixedTestSet() {
    bool ret = asapicsharpPINVOKE.TestSet_isMixedTestSet(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_meldanix__XmlElement createXmlNode() {
    IntPtr cPtr = asapicsharpPINVOKE.TestSet_createXmlNode(swigCPtr);
    // Unlike the factories, this result is wrapped as non-owning, so disposing it never deletes
    // the native XML element. A zero pointer yields null.
    SWIGTYPE_p_meldanix__XmlElement ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_meldanix__XmlElement(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// rhs is passed as a ScriptElement handle, and a null rhs becomes a zero handle.
  /// </summary>
  public override bool operatorEquals(ScriptElement rhs) {
    bool ret = asapicsharpPINVOKE.TestSet_operatorEquals(swigCPtr, ScriptElement.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the value straight from TestSet_classId, which overrides the ScriptElement version.
  /// </summary>
  public override int classId() {
    int ret = asapicsharpPINVOKE.TestSet_classId(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new owning native copy of other. A null other becomes a zero handle.
  /// </summary>
  public TestSet(TestSet other) : this(asapicsharpPINVOKE.new_TestSet__SWIG_6(TestSet.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
