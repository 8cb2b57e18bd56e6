/*
 * Wraps a native value naming the kind of an alert. Instances come from the enum constructor, from
 * static lookups by index or by string, or from one static factory per named kind, and each
 * returns a new wrapper that owns its native value. enumValue maps back to the managed
 * AlertType_ENUM, and native calls answer every equality and text question. Disposal follows the
 * same owning-pointer pattern as the other wrappers.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class AlertType : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag: when true, Dispose deletes the native value once, then clears the flag.
  /// </summary>
  protected bool swigCMemOwn;

  internal AlertType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AlertType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AlertType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_AlertType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The managed enum is passed as its int value, so ALL_VAL becomes 0 and CRITICAL_VAL becomes 10.
  /// Passing AlertType_MAX or either of its aliases sends 11.
  /// </summary>
  public AlertType(AlertType.AlertType_ENUM enum_val) : this(asapicsharpPINVOKE.new_AlertType__SWIG_0((int)enum_val), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public AlertType.AlertType_ENUM enumValue() {
    // The native int is cast without a range check, so a value outside 0 to 11 still yields an
    // AlertType_ENUM holding that number.
    AlertType.AlertType_ENUM ret = (AlertType.AlertType_ENUM)asapicsharpPINVOKE.AlertType_enumValue(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Equality is decided natively. This class does not override == or Equals, so C# == on two
  /// AlertType wrappers compares references: two wrappers for the same kind are unequal under ==
  /// but can be equal here. A null rhs is passed as a zero pointer.
  /// </summary>
  public bool operatorEquals(AlertType rhs) {
    bool ret = asapicsharpPINVOKE.AlertType_operatorEquals(swigCPtr, AlertType.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is a separate native call, not the negation of operatorEquals computed here.
  /// </summary>
  public bool operatorNotEquals(AlertType rhs) {
    bool ret = asapicsharpPINVOKE.AlertType_operatorNotEquals(swigCPtr, AlertType.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The count comes from native code and is not checked here against the members of
  /// AlertType_ENUM.
  /// </summary>
  public static uint constantCount() {
    uint ret = asapicsharpPINVOKE.AlertType_constantCount();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owning wrapper. The index is not checked here, and any error native code records
  /// is thrown after the call.
  /// </summary>
  public static AlertType getConstantByIndex(uint index) {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_getConstantByIndex(index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    // The text comes from a different native entry than stringValue below, and nothing here
    // relates the two results.
    string ret =  meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.AlertType_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lookup by name, with caseMatters choosing case-sensitive matching. The one-argument overload
  /// below calls a separate native entry that takes no flag.
  /// </summary>
  public static AlertType getConstantByString(string value, bool caseMatters) {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_getConstantByString__SWIG_0(value, caseMatters), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertType getConstantByString(string value) {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_getConstantByString__SWIG_1(value), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string stringValue() {
    string ret =  meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.AlertType_stringValue(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each static factory below makes a fresh owned native object on every call, so callers should
  /// dispose the result. Compare results with operatorEquals, not ==.
  /// </summary>
  public static AlertType ALL() {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_ALL(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertType HARDWARE_ISSUE() {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_HARDWARE_ISSUE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertType DRIVER_ISSUE() {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_DRIVER_ISSUE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertType OS_ISSUE() {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_OS_ISSUE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertType OS_CRASH() {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_OS_CRASH(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertType OS_UNEXPECTED_SHUTDOWN() {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_OS_UNEXPECTED_SHUTDOWN(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertType OS_STARTUP_TIME() {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_OS_STARTUP_TIME(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertType SOFTWARE_ISSUE() {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_SOFTWARE_ISSUE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertType APPLICATION_CRASH() {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_APPLICATION_CRASH(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertType MESSAGE() {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_MESSAGE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertType CRITICAL() {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_CRITICAL(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The new wrapper owns the native copy made from other; a null other is passed as a zero
  /// pointer.
  /// </summary>
  public AlertType(AlertType other) : this(asapicsharpPINVOKE.new_AlertType__SWIG_1(AlertType.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Members are numbered from 0 in declaration order: ALL_VAL = 0 through CRITICAL_VAL = 10, then
  /// AlertType_MAX = 11. AlertType_UNDEFINED and AlertType_LASTVALUE share that 11, so a switch
  /// cannot list more than one of these three as case labels.
  /// </summary>
  public enum AlertType_ENUM {
    ALL_VAL,
    HARDWARE_ISSUE_VAL,
    DRIVER_ISSUE_VAL,
    OS_ISSUE_VAL,
    OS_CRASH_VAL,
    OS_UNEXPECTED_SHUTDOWN_VAL,
    OS_STARTUP_TIME_VAL,
    SOFTWARE_ISSUE_VAL,
    APPLICATION_CRASH_VAL,
    MESSAGE_VAL,
    CRITICAL_VAL,
    AlertType_MAX,
    AlertType_UNDEFINED = AlertType_MAX,
    AlertType_LASTVALUE = AlertType_MAX
  }

}

}
