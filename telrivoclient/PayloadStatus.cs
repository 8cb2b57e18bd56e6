/*
 * Wraps a native status value covering the download and installation stages of a payload.
 * Instances come from the enum constructor, the copy constructor, the static factory for each
 * named constant, or lookups by index or by string. Every factory marks the returned pointer as
 * owned by the new wrapper. enumValue casts the native integer back to PayloadStatus_ENUM, so the
 * member order must match the native numbering. Comparisons, string forms and localized text are
 * all computed natively.
 */
namespace telrivoclient {
using System;
using System.Runtime.InteropServices;

public class PayloadStatus : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PayloadStatus(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PayloadStatus obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PayloadStatus() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        telrivoclientcsharpPINVOKE.delete_PayloadStatus(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The enum is passed as its int value. For example, DOWNLOAD_FAILED_VAL is sent as 3.
  /// </summary>
  public PayloadStatus(PayloadStatus.PayloadStatus_ENUM enum_val) : this(telrivoclientcsharpPINVOKE.new_PayloadStatus__SWIG_0((int)enum_val), true) {
  }

  /// <summary>
  /// Members take implicit values 0 through 8. PayloadStatus_MAX is 9, and PayloadStatus_UNDEFINED
  /// is also 9, so the value 9 compares equal to both names.
  /// </summary>
  public enum PayloadStatus_ENUM {
    READY_TO_BE_DOWNLOADED_VAL,
    DOWNLOAD_IGNORED_VAL,
    DOWNLOAD_IN_PROGRESS_VAL,
    DOWNLOAD_FAILED_VAL,
    DOWNLOAD_SUCCEEDED_VAL,
    INSTALLATION_IGNORED_VAL,
    INSTALLATION_IN_PROGRESS_VAL,
    INSTALLATION_FAILED_VAL,
    INSTALLATION_SUCCEEDED_VAL,
    PayloadStatus_MAX,
    PayloadStatus_UNDEFINED = PayloadStatus_MAX
  }

  public PayloadStatus.PayloadStatus_ENUM enumValue() {
    // A native integer outside 0 to 9 still casts without error and yields an unnamed enum value.
    PayloadStatus.PayloadStatus_ENUM ret = (PayloadStatus.PayloadStatus_ENUM)telrivoclientcsharpPINVOKE.PayloadStatus_enumValue(swigCPtr);
    return ret;
  }

  public bool operatorEquals(PayloadStatus rhs) {
    // Equality is decided natively. A null rhs becomes a zero pointer, and any recorded native
    // error is rethrown.
    bool ret = telrivoclientcsharpPINVOKE.PayloadStatus_operatorEquals(swigCPtr, PayloadStatus.getCPtr(rhs));
    if (telrivoclientcsharpPINVOKE.SWIGPendingException.Pending) throw telrivoclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(PayloadStatus rhs) {
    bool ret = telrivoclientcsharpPINVOKE.PayloadStatus_operatorNotEquals(swigCPtr, PayloadStatus.getCPtr(rhs));
    if (telrivoclientcsharpPINVOKE.SWIGPendingException.Pending) throw telrivoclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint constantCount() {
    // Nothing on this side ties this count to the members of PayloadStatus_ENUM.
    uint ret = telrivoclientcsharpPINVOKE.PayloadStatus_constantCount();
    return ret;
  }

  public static PayloadStatus getConstantByIndex(uint index) {
    // The index is passed through with no range check here.
    PayloadStatus ret = new PayloadStatus(telrivoclientcsharpPINVOKE.PayloadStatus_getConstantByIndex(index), true);
    return ret;
  }

  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(telrivoclientcsharpPINVOKE.PayloadStatus_toString(swigCPtr), true).ToString();
    return ret;
  }

  public static PayloadStatus getConstantByString(string value, bool caseMatters) {
    PayloadStatus ret = new PayloadStatus(telrivoclientcsharpPINVOKE.PayloadStatus_getConstantByString__SWIG_0(value, caseMatters), true);
    return ret;
  }

  public static PayloadStatus getConstantByString(string value) {
    // This overload calls a separate native entry, so its default matching is decided natively,
    // not by delegating to the caseMatters overload.
    PayloadStatus ret = new PayloadStatus(telrivoclientcsharpPINVOKE.PayloadStatus_getConstantByString__SWIG_1(value), true);
    return ret;
  }

  public string stringValue() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(telrivoclientcsharpPINVOKE.PayloadStatus_stringValue(swigCPtr), true).ToString();
    return ret;
  }

  public PayloadStatus(PayloadStatus other) : this(telrivoclientcsharpPINVOKE.new_PayloadStatus__SWIG_1(PayloadStatus.getCPtr(other)), true) {
    if (telrivoclientcsharpPINVOKE.SWIGPendingException.Pending) throw telrivoclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static PayloadStatus READY_TO_BE_DOWNLOADED() {
    // Each call returns a new owning wrapper. Use operatorEquals to compare two of them, because
    // == on this class compares references.
    PayloadStatus ret = new PayloadStatus(telrivoclientcsharpPINVOKE.PayloadStatus_READY_TO_BE_DOWNLOADED(), true);
    return ret;
  }

  public static PayloadStatus DOWNLOAD_IGNORED() {
    PayloadStatus ret = new PayloadStatus(telrivoclientcsharpPINVOKE.PayloadStatus_DOWNLOAD_IGNORED(), true);
    return ret;
  }

  public static PayloadStatus DOWNLOAD_IN_PROGRESS() {
    PayloadStatus ret = new PayloadStatus(telrivoclientcsharpPINVOKE.PayloadStatus_DOWNLOAD_IN_PROGRESS(), true);
    return ret;
  }

  public static PayloadStatus DOWNLOAD_FAILED() {
    PayloadStatus ret = new PayloadStatus(telrivoclientcsharpPINVOKE.PayloadStatus_DOWNLOAD_FAILED(), true);
    return ret;
  }

  public static PayloadStatus DOWNLOAD_SUCCEEDED() {
    PayloadStatus ret = new PayloadStatus(telrivoclientcsharpPINVOKE.PayloadStatus_DOWNLOAD_SUCCEEDED(), true);
    return ret;
  }

  public static PayloadStatus INSTALLATION_IGNORED() {
    PayloadStatus ret = new PayloadStatus(telrivoclientcsharpPINVOKE.PayloadStatus_INSTALLATION_IGNORED(), true);
    return ret;
  }

  public static PayloadStatus INSTALLATION_IN_PROGRESS() {
    PayloadStatus ret = new PayloadStatus(telrivoclientcsharpPINVOKE.PayloadStatus_INSTALLATION_IN_PROGRESS(), true);
    return ret;
  }

  public static PayloadStatus INSTALLATION_FAILED() {
    PayloadStatus ret = new PayloadStatus(telrivoclientcsharpPINVOKE.PayloadStatus_INSTALLATION_FAILED(), true);
    return ret;
  }

  public static PayloadStatus INSTALLATION_SUCCEEDED() {
    PayloadStatus ret = new PayloadStatus(telrivoclientcsharpPINVOKE.PayloadStatus_INSTALLATION_SUCCEEDED(), true);
    return ret;
  }

  public string localizedString() {
    // Each string form is a separate native call, and the helper converts the returned pointer the
    // same way as in toString and stringValue.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(telrivoclientcsharpPINVOKE.PayloadStatus_localizedString(swigCPtr), true).ToString();
    return ret;
  }

}

}
