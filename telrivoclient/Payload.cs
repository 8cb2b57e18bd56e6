/*
 * Wraps a native payload record that holds identity, file locations, status, and download and
 * install counters. Each getter and setter forwards one P/Invoke call on the held pointer. The
 * constructors create a native object owned by this wrapper, and Dispose deletes it once. Setters
 * taking strings or a PayloadStatus check afterwards for a pending native exception and rethrow
 * it; the bool and uint setters do not. String getters turn the returned pointer into a managed
 * string through a helper, and status() returns a new owning PayloadStatus wrapper.
 */
namespace telrivoclient {
using System;
using System.Runtime.InteropServices;

public class Payload : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable during any P/Invoke call that uses the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Payload(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Payload obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Payload() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Clearing the flag before the delete means a repeated Dispose skips it. SuppressFinalize
      // then stops the finalizer from running at all.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        telrivoclientcsharpPINVOKE.delete_Payload(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The status goes in as its native pointer, and a null status becomes a zero pointer. Any error
  /// the native constructor records is rethrown after the object is wrapped.
  /// </summary>
  public Payload(string guid, PayloadStatus status) : this(telrivoclientcsharpPINVOKE.new_Payload__SWIG_0(guid, PayloadStatus.getCPtr(status)), true) {
    if (telrivoclientcsharpPINVOKE.SWIGPendingException.Pending) throw telrivoclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setHash(string arg0) {
    // The managed string is handed to native code, and the next line rethrows any exception
    // recorded there; the other string setters follow the same pattern.
    telrivoclientcsharpPINVOKE.Payload_setHash(swigCPtr, arg0);
    if (telrivoclientcsharpPINVOKE.SWIGPendingException.Pending) throw telrivoclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setVersion(string arg0) {
    telrivoclientcsharpPINVOKE.Payload_setVersion(swigCPtr, arg0);
    if (telrivoclientcsharpPINVOKE.SWIGPendingException.Pending) throw telrivoclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setTitle(string arg0) {
    telrivoclientcsharpPINVOKE.Payload_setTitle(swigCPtr, arg0);
    if (telrivoclientcsharpPINVOKE.SWIGPendingException.Pending) throw telrivoclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setUrl(string arg0) {
    telrivoclientcsharpPINVOKE.Payload_setUrl(swigCPtr, arg0);
    if (telrivoclientcsharpPINVOKE.SWIGPendingException.Pending) throw telrivoclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setLocalFilePath(string arg0) {
    telrivoclientcsharpPINVOKE.Payload_setLocalFilePath(swigCPtr, arg0);
    if (telrivoclientcsharpPINVOKE.SWIGPendingException.Pending) throw telrivoclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setRemoteFileName(string arg0) {
    telrivoclientcsharpPINVOKE.Payload_setRemoteFileName(swigCPtr, arg0);
    if (telrivoclientcsharpPINVOKE.SWIGPendingException.Pending) throw telrivoclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setImagePath(string arg0) {
    telrivoclientcsharpPINVOKE.Payload_setImagePath(swigCPtr, arg0);
    if (telrivoclientcsharpPINVOKE.SWIGPendingException.Pending) throw telrivoclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setStatus(PayloadStatus arg0) {
    // A null status reaches native code as a zero pointer through getCPtr.
    telrivoclientcsharpPINVOKE.Payload_setStatus(swigCPtr, PayloadStatus.getCPtr(arg0));
    if (telrivoclientcsharpPINVOKE.SWIGPendingException.Pending) throw telrivoclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setDisplayedToUser(bool arg0) {
    // Unlike the string and status setters, no pending-exception check follows this call or the
    // uint setters below.
    telrivoclientcsharpPINVOKE.Payload_setDisplayedToUser(swigCPtr, arg0);
  }

  public void setCreateRestorePoint(bool arg0) {
    telrivoclientcsharpPINVOKE.Payload_setCreateRestorePoint(swigCPtr, arg0);
  }

  public void setLastDownloadTimestamp(uint arg0) {
    // The value is an unsigned 32-bit number, so it ranges from 0 to 4294967295.
    telrivoclientcsharpPINVOKE.Payload_setLastDownloadTimestamp(swigCPtr, arg0);
  }

  public void setDownloadAttempts(uint arg0) {
    // The attempt counters are also uint, so the caller cannot pass a negative count.
    telrivoclientcsharpPINVOKE.Payload_setDownloadAttempts(swigCPtr, arg0);
  }

  public void setLastInstallTimestamp(uint arg0) {
    telrivoclientcsharpPINVOKE.Payload_setLastInstallTimestamp(swigCPtr, arg0);
  }

  public void setInstallAttempts(uint arg0) {
    telrivoclientcsharpPINVOKE.Payload_setInstallAttempts(swigCPtr, arg0);
  }

  public string guid() {
    // The helper receives the native pointer and true, and its ToString result is returned. The
    // other string getters work the same way.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(telrivoclientcsharpPINVOKE.Payload_guid(swigCPtr), true).ToString();
    return ret;
  }

  public string hash() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(telrivoclientcsharpPINVOKE.Payload_hash(swigCPtr), true).ToString();
    return ret;
  }

  public string version() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(telrivoclientcsharpPINVOKE.Payload_version(swigCPtr), true).ToString();
    return ret;
  }

  public string title() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(telrivoclientcsharpPINVOKE.Payload_title(swigCPtr), true).ToString();
    return ret;
  }

  public string url() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(telrivoclientcsharpPINVOKE.Payload_url(swigCPtr), true).ToString();
    return ret;
  }

  public string localFilePath() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(telrivoclientcsharpPINVOKE.Payload_localFilePath(swigCPtr), true).ToString();
    return ret;
  }

  public string remoteFileName() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(telrivoclientcsharpPINVOKE.Payload_remoteFileName(swigCPtr), true).ToString();
    return ret;
  }

  public string imagePath() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(telrivoclientcsharpPINVOKE.Payload_imagePath(swigCPtr), true).ToString();
    return ret;
  }

  public PayloadStatus status() {
    // The new wrapper owns the returned pointer, so disposing it, or its finalizer, deletes that
    // native status.
    PayloadStatus ret = new PayloadStatus(telrivoclientcsharpPINVOKE.Payload_status(swigCPtr), true);
    return ret;
  }

  public bool displayedToUser() {
    // Plain values such as bool and uint come back directly from the P/Invoke call with no
    // conversion.
    bool ret = telrivoclientcsharpPINVOKE.Payload_displayedToUser(swigCPtr);
    return ret;
  }

  public bool createRestorePoint() {
    bool ret = telrivoclientcsharpPINVOKE.Payload_createRestorePoint(swigCPtr);
    return ret;
  }

  public uint lastDownloadTimestamp() {
    uint ret = telrivoclientcsharpPINVOKE.Payload_lastDownloadTimestamp(swigCPtr);
    return ret;
  }

  public uint downloadAttempts() {
    uint ret = telrivoclientcsharpPINVOKE.Payload_downloadAttempts(swigCPtr);
    return ret;
  }

  public uint lastInstallTimestamp() {
    uint ret = telrivoclientcsharpPINVOKE.Payload_lastInstallTimestamp(swigCPtr);
    return ret;
  }

  public uint installAttempts() {
    uint ret = telrivoclientcsharpPINVOKE.Payload_installAttempts(swigCPtr);
    return ret;
  }

  public bool operatorEquals(Payload rhs) {
    // The comparison is done natively. A null rhs is passed as a zero pointer, and any native
    // error is rethrown.
    bool ret = telrivoclientcsharpPINVOKE.Payload_operatorEquals(swigCPtr, Payload.getCPtr(rhs));
    if (telrivoclientcsharpPINVOKE.SWIGPendingException.Pending) throw telrivoclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(Payload rhs) {
    bool ret = telrivoclientcsharpPINVOKE.Payload_operatorNotEquals(swigCPtr, Payload.getCPtr(rhs));
    if (telrivoclientcsharpPINVOKE.SWIGPendingException.Pending) throw telrivoclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    // Named with a lowercase t and distinct from object.ToString, which this class does not
    // override. String interpolation of a Payload therefore does not call it.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(telrivoclientcsharpPINVOKE.Payload_toString(swigCPtr), true).ToString();
    return ret;
  }

  /// <summary>
  /// Builds a second native object from other's pointer and marks it owned by the new wrapper, so
  /// each wrapper deletes its own object.
  /// </summary>
  public Payload(Payload other) : this(telrivoclientcsharpPINVOKE.new_Payload__SWIG_1(Payload.getCPtr(other)), true) {
    if (telrivoclientcsharpPINVOKE.SWIGPendingException.Pending) throw telrivoclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
