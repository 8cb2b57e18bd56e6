/*
 * Wraps a native TestResult object behind a managed handle so C# code can create, compare, name
 * and combine test outcome values. Each instance keeps a pointer to the native object plus a flag
 * saying whether this wrapper must delete it; Dispose or the finalizer releases it. Every method
 * forwards to an asapicsharpPINVOKE entry point, then checks SWIGPendingException and rethrows any
 * error raised during the native call before returning its result. The static factories and
 * constructors return new owning wrappers, and TestResult_ENUM mirrors the outcome values by
 * position.
 */
namespace asapi {

public class TestResult : System.IDisposable {
  /// <summary>
  /// Pairs this wrapper with the native pointer. HandleRef keeps the wrapper from being collected
  /// while a native call using the pointer is still running. After Dispose it holds IntPtr.Zero.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object. Dispose clears it before
  /// deleting, so a second Dispose or a later finalizer run does not delete the same object again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts a pointer returned by a native call. The pointer is not checked for zero here, and
  /// cMemoryOwn decides whether Dispose will later delete it.
  /// </summary>
  internal TestResult(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Turns a possibly null wrapper into a handle for native calls. A null wrapper yields a zero
  /// handle instead of throwing, and a disposed wrapper also yields a zero handle because Dispose
  /// resets swigCPtr.
  /// </summary>
  public static System.Runtime.InteropServices.HandleRef getCPtr(TestResult obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization. It still
  /// reaches the same release path, so an undisposed owning wrapper frees its native object when
  /// collected.
  /// </summary>
  ~TestResult() {
    Dispose();
  }

  /// <summary>
  /// Locks on the instance so Dispose and the finalizer cannot both pass the ownership check and
  /// delete the native object twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      // Deletes only when there is a real pointer and this wrapper owns it. A non-owning wrapper
      // just drops its handle and leaves the native object alone.
      if (swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_TestResult(swigCPtr);
      }
      // The handle is reset whether or not anything was deleted. Any later method call on this
      // instance therefore sends a zero pointer to the native side.
      swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      // Called inside the lock on every Dispose, so the finalizer will not run afterwards. Calling
      // Dispose more than once only repeats the reset.
      System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Passes the enum as its declaration position; for example PASS_VAL goes across as 47. The
  /// chained constructor runs first, so the wrapper already owns the native object if the
  /// pending-exception check then throws. In that case the caller never receives the object, and
  /// only the finalizer can release it.
  /// </summary>
  public TestResult(TestResult.TestResult_ENUM enum_val) : this(asapicsharpPINVOKE.new_TestResult__SWIG_0((int)enum_val), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Casts the native integer back to the enum. A C# cast does not validate the number, so a value
  /// outside 0 through 48 comes back as an unnamed enum value rather than an exception.
  /// </summary>
  public TestResult.TestResult_ENUM enumValue() {
    TestResult.TestResult_ENUM ret = (TestResult.TestResult_ENUM)asapicsharpPINVOKE.TestResult_enumValue(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Compares the native values. This is not the == operator: no operator overload is declared, so
  /// == on two TestResult instances compares references. A null rhs is sent as a zero handle
  /// through getCPtr.
  /// </summary>
  public bool operatorEquals(TestResult rhs) {
    bool ret = asapicsharpPINVOKE.TestResult_operatorEquals(swigCPtr, TestResult.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native counterpart of operatorEquals with the same handling of a null rhs. Use it instead of
  /// != for the same reference-comparison reason.
  /// </summary>
  public bool operatorNotEquals(TestResult rhs) {
    bool ret = asapicsharpPINVOKE.TestResult_operatorNotEquals(swigCPtr, TestResult.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports how many constants the native side exposes. It is the only source in this class for a
  /// bound on the index given to getConstantByIndex.
  /// </summary>
  public static uint constantCount() {
    uint ret = asapicsharpPINVOKE.TestResult_constantCount();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index goes to the native side unchecked; C# does no range test. Each call returns a new
  /// owning wrapper that the caller must dispose.
  /// </summary>
  public static TestResult getConstantByIndex(uint index) {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_getConstantByIndex(index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call returns a string object. It is wrapped in MeldanixStringHelper with ownership
  /// set to true and then converted to a managed string with ToString.
  /// </summary>
  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestResult_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up a constant by its text. The caseMatters flag is passed straight through, and what an
  /// unmatched string produces is decided natively, not here.
  /// </summary>
  public static TestResult getConstantByString(string value, bool caseMatters) {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_getConstantByString__SWIG_0(value, caseMatters), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses a separate native entry point that takes no case flag. Any default case handling
  /// therefore lives on the native side.
  /// </summary>
  public static TestResult getConstantByString(string value) {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_getConstantByString__SWIG_1(value), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Converts the native string the same way toString does, through an owning MeldanixStringHelper.
  /// </summary>
  public string stringValue() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestResult_stringValue(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native integer value unchanged, with no conversion to TestResult_ENUM.
  /// </summary>
  public int value() {
    int ret = asapicsharpPINVOKE.TestResult_value(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native priority number as is. This class does not use it in any comparison itself.
  /// </summary>
  public int priority() {
    int ret = asapicsharpPINVOKE.TestResult_priority(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every factory like this one allocates a new native object and an owning wrapper on each call.
  /// Two PASS() calls give distinct instances: == between them is false, while operatorEquals
  /// compares their values.
  /// </summary>
  public static TestResult PASS() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_PASS(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same factory pattern as PASS(); the result is owned by the caller and should be disposed.
  /// </summary>
  public static TestResult DONGLECHECKFAILED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_DONGLECHECKFAILED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult LICENSEEXPIRED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_LICENSEEXPIRED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult LICENSEAUTHENTICATIONFAILED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_LICENSEAUTHENTICATIONFAILED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult UNKNOWNERROR() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_UNKNOWNERROR(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult TESTNOTSTARTED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_TESTNOTSTARTED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult TESTINGINPROGRESS() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_TESTINGINPROGRESS(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult INTERNALERROR() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_INTERNALERROR(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Its enum counterpart, FAIL_VAL, is position 0, the first member of TestResult_ENUM.
  /// </summary>
  public static TestResult FAIL() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_FAIL(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult USERABORTED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_USERABORTED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult DEVICEBUSY() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_DEVICEBUSY(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult INSUFFICIENTPRIVILEGE() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_INSUFFICIENTPRIVILEGE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult NOTSUPPORTED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_NOTSUPPORTED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult CANNOTRUN() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_CANNOTRUN(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult BADPARAMS() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_BADPARAMS(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult NOMEDIA() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_NOMEDIA(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult NODEVICE() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_NODEVICE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult NOTEST() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_NOTEST(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The factories appear in a different order from TestResult_ENUM, so their order here says
  /// nothing about the enum positions.
  /// </summary>
  public static TestResult NOMODULE() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_NOMODULE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult EXECFAILED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_EXECFAILED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult MODULEFAILEDTOSTART() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_MODULEFAILEDTOSTART(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult DUPLICATEGUID() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_DUPLICATEGUID(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult MAXTIMEEXCEEDED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_MAXTIMEEXCEEDED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult EXITEDABNORMALLY() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_EXITEDABNORMALLY(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult INCORRECTMEDIA() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_INCORRECTMEDIA(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult NOCABLE() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_NOCABLE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult NOCONNECTION() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_NOCONNECTION(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult NOINDICATOR() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_NOINDICATOR(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult DEVICENOTTESTABLE() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_DEVICENOTTESTABLE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult DEVICEDISABLED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_DEVICEDISABLED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult MISCONFIGURED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_MISCONFIGURED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult DEVICETESTINGBLOCKED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_DEVICETESTINGBLOCKED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult NODIALTONE() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_NODIALTONE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult NOTAPPLICABLE() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_NOTAPPLICABLE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult NOSIGNAL() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_NOSIGNAL(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult LOWSIGNALSTRENGTH() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_LOWSIGNALSTRENGTH(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same allocate, check-pending-error and return sequence as every other factory in
  /// this class.
  /// </summary>
  public static TestResult WARN() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_WARN(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult INDETERMINATE() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_INDETERMINATE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult SKIPPED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_SKIPPED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult TESTNOTAVAILABLEINDEMO() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_TESTNOTAVAILABLEINDEMO(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult COMPLETED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_COMPLETED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult TESTINGHALTED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_TESTINGHALTED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult DEVICEABORTED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_DEVICEABORTED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult TIMEDOUT() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_TIMEDOUT(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// For the factories with underscores in their names, the enum member adds _VAL to the same
  /// spelling, for example PARTS_MATCH_COMPLETED_VAL.
  /// </summary>
  public static TestResult PARTS_MATCH_COMPLETED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_PARTS_MATCH_COMPLETED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult UNKNOWN_PARTS_FOUND() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_UNKNOWN_PARTS_FOUND(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult AMBIGUOUS_PARTS_FOUND() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_AMBIGUOUS_PARTS_FOUND(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The last factory in the list. Like the others, it throws after allocation if the native side
  /// left a pending exception, leaving the new wrapper to the finalizer.
  /// </summary>
  public static TestResult MORE_TESTING_REQUIRED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_MORE_TESTING_REQUIRED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetches native text through an owning MeldanixStringHelper, as toString and stringValue do.
  /// This class does not pass a language or culture argument.
  /// </summary>
  public string localizedName() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestResult_localizedName(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Combines a native array of unsigned counts into one result; how counts map to results is
  /// computed natively. The array wrapper is passed only as its handle, and this method does not
  /// take ownership of it.
  /// </summary>
  public static TestResult overallResult(SWIGTYPE_p_meldanix__ArrayTunsigned_int_t testResultCounts) {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_overallResult__SWIG_0(SWIGTYPE_p_meldanix__ArrayTunsigned_int_t.getCPtr(testResultCounts)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload that combines an array of TestResult objects instead of counts. Its input is likewise
  /// passed only as a handle, and the returned wrapper owns its new native result.
  /// </summary>
  public static TestResult overallResult(SWIGTYPE_p_meldanix__ArrayTasapi5__TestResult_t arrTestResults) {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_overallResult__SWIG_1(SWIGTYPE_p_meldanix__ArrayTasapi5__TestResult_t.getCPtr(arrTestResults)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a new wrapper from the native object that the constructor entry point returns for
  /// other's handle. That object gets its own owning handle, separate from other's swigCPtr. A null
  /// other is sent as a zero handle.
  /// </summary>
  public TestResult(TestResult other) : this(asapicsharpPINVOKE.new_TestResult__SWIG_1(TestResult.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }
  /// <summary>
  /// Member values are positional, starting at 0 with FAIL_VAL and ending at 47 with PASS_VAL.
  /// Inserting, removing or reordering a member changes the integer the enum constructor sends and
  /// the meaning enumValue gives to each native integer.
  /// </summary>
  public enum TestResult_ENUM {
    FAIL_VAL,
    DONGLECHECKFAILED_VAL,
    LICENSEEXPIRED_VAL,
    LICENSEAUTHENTICATIONFAILED_VAL,
    UNKNOWNERROR_VAL,
    INTERNALERROR_VAL,
    DEVICEBUSY_VAL,
    INSUFFICIENTPRIVILEGE_VAL,
    NOTSUPPORTED_VAL,
    CANNOTRUN_VAL,
    BADPARAMS_VAL,
    DUPLICATEGUID_VAL,
    NODEVICE_VAL,
    NOTEST_VAL,
    NOMODULE_VAL,
    EXECFAILED_VAL,
    MODULEFAILEDTOSTART_VAL,
    EXITEDABNORMALLY_VAL,
    MAXTIMEEXCEEDED_VAL,
    USERABORTED_VAL,
    NOMEDIA_VAL,
    INCORRECTMEDIA_VAL,
    NOCABLE_VAL,
    NOCONNECTION_VAL,
    NOINDICATOR_VAL,
    DEVICENOTTESTABLE_VAL,
    DEVICEDISABLED_VAL,
    MISCONFIGURED_VAL,
    DEVICETESTINGBLOCKED_VAL,
    NODIALTONE_VAL,
    NOTAPPLICABLE_VAL,
    NOSIGNAL_VAL,
    LOWSIGNALSTRENGTH_VAL,
    WARN_VAL,
    INDETERMINATE_VAL,
    SKIPPED_VAL,
    TESTNOTAVAILABLEINDEMO_VAL,
    COMPLETED_VAL,
    TESTINGHALTED_VAL,
    DEVICEABORTED_VAL,
    TIMEDOUT_VAL,
    UNKNOWN_PARTS_FOUND_VAL,
    AMBIGUOUS_PARTS_FOUND_VAL,
    PARTS_MATCH_COMPLETED_VAL,
    MORE_TESTING_REQUIRED_VAL,
    TESTINGINPROGRESS_VAL,
    TESTNOTSTARTED_VAL,
    PASS_VAL,
    /// <summary>
    /// TestResult_MAX is 48, the count of the real members above it. TestResult_UNDEFINED is set
    /// equal to it, so both names cast to and from the same integer.
    /// </summary>
    TestResult_MAX,
    TestResult_UNDEFINED = TestResult_MAX
  }

}

}
