/*
 * Wraps three native objects as managed classes: a test, a test match and a test match parameter.
 * Each class forwards every call through an asapicsharpPINVOKE entry point. Each wrapper keeps a
 * HandleRef to its native object, hands an upcast pointer to its base class, and deletes the
 * native object in Dispose only while its inherited ownership flag is set. After every native call
 * the pending native exception is checked and rethrown before any result is returned. Native
 * strings become managed strings through a helper. Native objects are wrapped with an ownership
 * flag that decides whether the wrapper claims them.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed view of a native test, all read through the native handle: its identity, descriptive
/// strings, flags, parameters, devices, owning module and tips.
/// </summary>
public class Test : ApiWrapper {
  /// <summary>
  /// Pointer to the native object as this derived type, kept apart from the upcast pointer held by
  /// the base; Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by TestUpcast, so base methods address the base part,
  /// while swigCPtr keeps the raw pointer for Test's own calls; with cMemoryOwn true, Dispose calls
  /// delete_Test.
  /// </summary>
  internal Test(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.TestUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives the handle to pass to native calls; a null wrapper yields a zero handle instead of
  /// throwing, so native code receives a null pointer.
  /// </summary>
  public static HandleRef getCPtr(Test obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose so an owned native test is still released when the caller never disposed the
  /// wrapper.
  /// </summary>
  ~Test() {
    Dispose();
  }

  /// <summary>
  /// Deletes at most once: the lock serialises an explicit call with the finalizer, and the handle
  /// is zeroed afterwards, so a later call finds nothing to delete. The base part is disposed last,
  /// after the derived handle is cleared.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // Cleared before delete_Test so that a repeated or finalizer call cannot pass the check
        // again.
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_Test(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // After this, the finalizer will not run Dispose a second time.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Holds the numeric values returned by Test_type; type() casts that int straight to this enum.
  /// </summary>
  public enum TestType {
    DIAGNOSTIC = 	1,
    BENCHMARK = 	2,
    TEST_TYPE_INTERACTIVE = 	3
  }

  /// <summary>
  /// Creates a new native test and owns it. The pending-exception check runs after the chained
  /// constructor, so the wrapper already exists when a native error is rethrown from here.
  /// </summary>
  public Test() : this(asapicsharpPINVOKE.new_Test__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a native test from an implementation handle such as getImp returns; a null arg0 reaches
  /// native code as a zero pointer via getCPtr, and the new wrapper owns the result.
  /// </summary>
  public Test(SWIGTYPE_p_meldanix__TestImp arg0) : this(asapicsharpPINVOKE.new_Test__SWIG_1(SWIGTYPE_p_meldanix__TestImp.getCPtr(arg0)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public string guid() {
    // The native call returns a string pointer, which the helper wraps with its flag set to true;
    // ToString then converts it. The exception check comes after the conversion, as in every
    // string getter below.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Test_guid(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Test.TestType type() {
    // The cast does not validate, so a native value outside 1 to 3 still becomes a TestType, just
    // one with no named member.
    Test.TestType ret = (Test.TestType)asapicsharpPINVOKE.Test_type(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string keyInModule() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Test_keyInModule(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string localizedName() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Test_localizedName(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string localizedDescription() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Test_localizedDescription(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string customerErrorCode() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Test_customerErrorCode(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string helpConcept() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Test_helpConcept(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isInteractive() {
    bool ret = asapicsharpPINVOKE.Test_isInteractive(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool createsOwnGUI() {
    bool ret = asapicsharpPINVOKE.Test_createsOwnGUI(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isDestructive() {
    bool ret = asapicsharpPINVOKE.Test_isDestructive(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DeviceCapability deviceCapabilitiesSupported() {
    // Unlike the pointer getters below, this always builds a wrapper with ownership true, even
    // when the native call returned a zero pointer.
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.Test_deviceCapabilitiesSupported(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool supportsParallelTesting() {
    bool ret = asapicsharpPINVOKE.Test_supportsParallelTesting(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_meldanix__OperatingSystemSet disabledOperatingSystems() {
    // Wrapped with ownership false, so the returned object does not claim the native set.
    SWIGTYPE_p_meldanix__OperatingSystemSet ret = new SWIGTYPE_p_meldanix__OperatingSystemSet(asapicsharpPINVOKE.Test_disabledOperatingSystems(swigCPtr), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestParameter firstParameter() {
    // firstParameter and nextParameter take no position argument, so which parameter nextParameter
    // yields depends on state behind the native handle. A zero pointer maps to null, which gives a
    // caller's walk its end.
    IntPtr cPtr = asapicsharpPINVOKE.Test_firstParameter(swigCPtr);
    // Ownership false, in contrast to tip(), whose wrappers claim the native object.
    TestParameter ret = (cPtr == IntPtr.Zero) ? null : new TestParameter(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestParameter nextParameter() {
    IntPtr cPtr = asapicsharpPINVOKE.Test_nextParameter(swigCPtr);
    TestParameter ret = (cPtr == IntPtr.Zero) ? null : new TestParameter(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestParameter parameter(string parameterKey) {
    // Looks a parameter up by key; when the native side returns a zero pointer for a missing key,
    // the caller gets null rather than an exception.
    IntPtr cPtr = asapicsharpPINVOKE.Test_parameter(swigCPtr, parameterKey);
    TestParameter ret = (cPtr == IntPtr.Zero) ? null : new TestParameter(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Device firstDevice() {
    // Same first/next pattern as the parameters, over devices: no position argument, and null on a
    // zero pointer.
    IntPtr cPtr = asapicsharpPINVOKE.Test_firstDevice(swigCPtr);
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Device nextDevice() {
    IntPtr cPtr = asapicsharpPINVOKE.Test_nextDevice(swigCPtr);
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Module module() {
    // The owning module comes back as a non-owning wrapper, or null when the native pointer is
    // zero.
    IntPtr cPtr = asapicsharpPINVOKE.Test_module(swigCPtr);
    Module ret = (cPtr == IntPtr.Zero) ? null : new Module(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isEnabled() {
    bool ret = asapicsharpPINVOKE.Test_isEnabled(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint tipCount() {
    // tip(index) does no managed range check, so callers compare index against this count
    // themselves.
    uint ret = asapicsharpPINVOKE.Test_tipCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Tip tip(uint index) {
    // Ownership true: every call yields a new wrapper that claims the returned tip, and the
    // returned pointer is not checked for zero.
    Tip ret = new Tip(asapicsharpPINVOKE.Test_tip(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString(uint indent, bool smallVersion) {
    // The three overloads call three distinct native entry points rather than filling in defaults
    // here, so indent and smallVersion reach the native side only when the caller supplies them.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Test_toString__SWIG_0(swigCPtr, indent, smallVersion), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString(uint indent) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Test_toString__SWIG_1(swigCPtr, indent), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Test_toString__SWIG_2(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_meldanix__TestImp getImp() {
    // Returns the implementation handle of the kind the second constructor accepts: non-owning,
    // and null on a zero pointer.
    IntPtr cPtr = asapicsharpPINVOKE.Test_getImp(swigCPtr);
    SWIGTYPE_p_meldanix__TestImp ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_meldanix__TestImp(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// Managed view of a native script element that selects tests. Its settings are string-valued, it
/// converts to and from XML, and it builds the association messages.
/// </summary>
public class TestMatch : ScriptElement {
  private HandleRef swigCPtr;

  /// <summary>
  /// Same split as Test: the base gets the TestMatchUpcast pointer, and swigCPtr keeps the
  /// TestMatch pointer.
  /// </summary>
  internal TestMatch(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.TestMatchUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Internal here, unlike Test.getCPtr; a null wrapper still maps to a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(TestMatch obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TestMatch() {
    Dispose();
  }

  /// <summary>
  /// Same at-most-once deletion as Test.Dispose, using delete_TestMatch.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_TestMatch(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public TestMatch() : this(asapicsharpPINVOKE.new_TestMatch__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new owned TestMatch from an XML node. A null node reaches native code as a zero
  /// pointer, and even a zero result is wrapped, with no null check.
  /// </summary>
  public static TestMatch createFromXmlNode(SWIGTYPE_p_meldanix__XmlNode testNode) {
    TestMatch ret = new TestMatch(asapicsharpPINVOKE.TestMatch_createFromXmlNode(SWIGTYPE_p_meldanix__XmlNode.getCPtr(testNode)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string getItemNotEnumeratedMessage(string parentDescription) {
    // This and the next two message builders take the parent's description and return native text.
    // They override ScriptElement members, so callers reach them through the base type.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatch_getItemNotEnumeratedMessage(swigCPtr, parentDescription), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string getItemHasNoAssociationsMessage(string parentDescription) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatch_getItemHasNoAssociationsMessage(swigCPtr, parentDescription), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string getItemNotAssociatedMessage(string parentDescription) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatch_getItemNotAssociatedMessage(swigCPtr, parentDescription), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setCapabilities(string capabilities) {
    // Every setter takes a string, including the flag and time settings; any parsing or checking
    // of the text happens natively, and native errors surface through the pending-exception check.
    asapicsharpPINVOKE.TestMatch_setCapabilities(swigCPtr, capabilities);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setKey(string key) {
    asapicsharpPINVOKE.TestMatch_setKey(swigCPtr, key);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setModule(string module) {
    asapicsharpPINVOKE.TestMatch_setModule(swigCPtr, module);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setIsInteractive(string isInteractive) {
    asapicsharpPINVOKE.TestMatch_setIsInteractive(swigCPtr, isInteractive);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setIsDestructive(string isDestructive) {
    asapicsharpPINVOKE.TestMatch_setIsDestructive(swigCPtr, isDestructive);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setMinTimePerTest(string minTimePerTest) {
    asapicsharpPINVOKE.TestMatch_setMinTimePerTest(swigCPtr, minTimePerTest);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setMaxTimePerTest(string maxTimePerTest) {
    asapicsharpPINVOKE.TestMatch_setMaxTimePerTest(swigCPtr, maxTimePerTest);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setIsRequired(string required) {
    // Takes a string while isRequired() returns a bool, so the conversion between the two happens
    // on the native side.
    asapicsharpPINVOKE.TestMatch_setIsRequired(swigCPtr, required);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setIsEnabled(string isEnabled) {
    asapicsharpPINVOKE.TestMatch_setIsEnabled(swigCPtr, isEnabled);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public string capabilities() {
    // The getters return the stored settings as strings, mirroring the string setters above.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatch_capabilities(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string key() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatch_key(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string module() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatch_module(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string isInteractive() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatch_isInteractive(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string isDestructive() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatch_isDestructive(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string minTimePerTest() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatch_minTimePerTest(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string maxTimePerTest() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatch_maxTimePerTest(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string isEnabled() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatch_isEnabled(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isRequired() {
    // Unlike the getters before it, this returns a bool rather than a string.
    bool ret = asapicsharpPINVOKE.TestMatch_isRequired(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string toShortString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatch_toShortString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatch_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_meldanix__ManagedArrayTasapi5__ScriptSystemObject_t enumerateSystemObjects() {
    // Wraps the enumerated array with ownership true, always building the wrapper even on a zero
    // pointer.
    SWIGTYPE_p_meldanix__ManagedArrayTasapi5__ScriptSystemObject_t ret = new SWIGTYPE_p_meldanix__ManagedArrayTasapi5__ScriptSystemObject_t(asapicsharpPINVOKE.TestMatch_enumerateSystemObjects(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_meldanix__XmlElement createXmlNode() {
    // The XML element comes back non-owning, and null on a zero pointer, while createFromXmlNode's
    // result is owning.
    IntPtr cPtr = asapicsharpPINVOKE.TestMatch_createXmlNode(swigCPtr);
    SWIGTYPE_p_meldanix__XmlElement ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_meldanix__XmlElement(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool operatorEquals(ScriptElement rhs) {
    // rhs is passed as its ScriptElement handle, so a null rhs becomes a zero pointer; the
    // comparison itself happens natively.
    bool ret = asapicsharpPINVOKE.TestMatch_operatorEquals(swigCPtr, ScriptElement.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int classId() {
    int ret = asapicsharpPINVOKE.TestMatch_classId(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void viewAssociationWith(ScriptElement rhs, AssociationViewer viewer) {
    // Passes both handles to the native side; null rhs or viewer arguments become zero pointers.
    asapicsharpPINVOKE.TestMatch_viewAssociationWith(swigCPtr, ScriptElement.getCPtr(rhs), AssociationViewer.getCPtr(viewer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void viewAssociationWithDeviceMatch(ScriptElement rhs, AssociationViewer viewer) {
    // Not an override, so unlike viewAssociationWith it is reachable only through a TestMatch
    // reference.
    asapicsharpPINVOKE.TestMatch_viewAssociationWithDeviceMatch(swigCPtr, ScriptElement.getCPtr(rhs), AssociationViewer.getCPtr(viewer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy constructor: native code copies other, and this wrapper owns the copy. A null other is
  /// passed as a zero pointer.
  /// </summary>
  public TestMatch(TestMatch other) : this(asapicsharpPINVOKE.new_TestMatch__SWIG_1(TestMatch.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// Managed view of a native key/value test setting, with a flag for whether the value is set.
/// </summary>
public class TestMatchParameter : ScriptTestSetting {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the TestMatchParameterUpcast pointer, while swigCPtr keeps the derived
  /// pointer.
  /// </summary>
  internal TestMatchParameter(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.TestMatchParameterUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TestMatchParameter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TestMatchParameter() {
    Dispose();
  }

  /// <summary>
  /// Same at-most-once deletion as Test.Dispose, using delete_TestMatchParameter.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_TestMatchParameter(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// With bIsSet the caller states whether the value counts as set; the two-argument overload calls
  /// a separate native constructor, which decides that flag.
  /// </summary>
  public TestMatchParameter(string paramKey, string paramValue, bool bIsSet) : this(asapicsharpPINVOKE.new_TestMatchParameter__SWIG_0(paramKey, paramValue, bIsSet), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public TestMatchParameter(string paramKey, string paramValue) : this(asapicsharpPINVOKE.new_TestMatchParameter__SWIG_1(paramKey, paramValue), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static TestMatchParameter createFromXmlNode(SWIGTYPE_p_meldanix__XmlNode parameterNode) {
    // The result is owning and is wrapped even when the native pointer is zero.
    TestMatchParameter ret = new TestMatchParameter(asapicsharpPINVOKE.TestMatchParameter_createFromXmlNode(SWIGTYPE_p_meldanix__XmlNode.getCPtr(parameterNode)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string key() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatchParameter_key(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string value() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatchParameter_value(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool isSet() {
    bool ret = asapicsharpPINVOKE.TestMatchParameter_isSet(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string toShortString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatchParameter_toShortString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatchParameter_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_meldanix__XmlElement createXmlNode() {
    // Non-owning XML element, null on a zero pointer, matching TestMatch.createXmlNode.
    IntPtr cPtr = asapicsharpPINVOKE.TestMatchParameter_createXmlNode(swigCPtr);
    SWIGTYPE_p_meldanix__XmlElement ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_meldanix__XmlElement(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool operatorEquals(ScriptTestSetting rhs) {
    // Takes a ScriptTestSetting rather than a ScriptElement; a null rhs is passed as a zero
    // pointer.
    bool ret = asapicsharpPINVOKE.TestMatchParameter_operatorEquals(swigCPtr, ScriptTestSetting.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copy constructor: native code copies other and this wrapper owns the copy, with a null other
  /// passed as a zero pointer.
  /// </summary>
  public TestMatchParameter(TestMatchParameter other) : this(asapicsharpPINVOKE.new_TestMatchParameter__SWIG_2(TestMatchParameter.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
