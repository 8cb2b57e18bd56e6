/*
 * Wraps a native test-run log record in a disposable managed handle and exposes its fields through
 * accessors, each of which calls into asapicsharpPINVOKE with the stored pointer. Every accessor
 * follows the same sequence: it makes the native call, rethrows any exception the native side left
 * pending, and then returns the value. String results pass through MeldanixStringHelper. Object
 * results come back as new wrappers that own their native object. Event logs and property-change
 * logs are read by pairing a count method with an index method.
 */
namespace asapi {

using System;

public class TestRunLog : System.IDisposable {
  /// <summary>
  /// Native pointer tied to this wrapper; HandleRef keeps the wrapper from being collected while a
  /// native call using it is in progress, and Dispose resets it to zero.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete its native object on Dispose; false for pointers it only
  /// borrows.
  /// </summary>
  protected bool swigCMemOwn;

  internal TestRunLog(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(TestRunLog obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer rather than
    // failing here with a NullReferenceException.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TestRunLog() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared before the delete, so a second Dispose, or the finalizer after
  /// an explicit Dispose, never deletes twice; the lock serialises concurrent callers. The handle
  /// is zeroed even for non-owning wrappers, and SuppressFinalize stops the finalizer once disposal
  /// has happened.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_TestRunLog(swigCPtr);
      }
      swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public string testName() {
    // The native return value is wrapped in a helper created with ownership true and turned into a
    // managed string; only after that does the pending check convert a native failure into a
    // managed throw.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestRunLog_testName(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string deviceName() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestRunLog_deviceName(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string testGuid() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestRunLog_testGuid(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string deviceGuid() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestRunLog_deviceGuid(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string errorCode() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestRunLog_errorCode(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DeviceCapability deviceType() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.TestRunLog_deviceType(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestResult result() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestRunLog_result(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTime timeStamp() {
    // DateTime is built with the same (pointer, owns) constructor as the other wrapper results,
    // which System.DateTime does not offer, so this is a wrapper type rather than the framework
    // struct.
    DateTime ret = new DateTime(asapicsharpPINVOKE.TestRunLog_timeStamp(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint testRunEventLogCount() {
    uint ret = asapicsharpPINVOKE.TestRunLog_testRunEventLogCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Iterate with indexes below testRunEventLogCount; the index is forwarded unchanged with no
  /// range check on this side. Each call returns a new owning wrapper, so calling twice with the
  /// same index gives two wrappers to dispose.
  /// </summary>
  public TestRunEventLog testRunEventLogAtIndex(uint index) {
    TestRunEventLog ret = new TestRunEventLog(asapicsharpPINVOKE.TestRunLog_testRunEventLogAtIndex(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint propertiesChangedCount() {
    uint ret = asapicsharpPINVOKE.TestRunLog_propertiesChangedCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same count-and-index pairing as the event logs, with propertiesChangedCount as the
  /// bound.
  /// </summary>
  public PropertyChangeLog getPropertyChangeLog(uint index) {
    PropertyChangeLog ret = new PropertyChangeLog(asapicsharpPINVOKE.TestRunLog_getPropertyChangeLog(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copies through the native constructor and owns the resulting copy; passing null sends a zero
  /// pointer by way of getCPtr.
  /// </summary>
  public TestRunLog(TestRunLog other) : this(asapicsharpPINVOKE.new_TestRunLog(TestRunLog.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
