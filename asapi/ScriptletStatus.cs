/*
 * Wraps a native enumeration constant for scriptlet check statuses. The static factories (ALL,
 * PASS, FAIL, ATTENTION, getConstantByIndex and getConstantByString) each fetch a constant from
 * native code and return a new wrapper marked as owning it. enumValue converts a wrapper to the
 * nested managed enum for comparisons. constantCount paired with getConstantByIndex lets a caller
 * list the statuses without naming each one.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The status of a scriptlet check in the event data store; ALL matches every one.
/// getConstantByString gives ScriptletStatus_LASTVALUE for an unknown name.
/// </summary>
public class ScriptletStatus : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ScriptletStatus(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ScriptletStatus obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScriptletStatus() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_ScriptletStatus(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// This is a plain cast of the native int with no range check. A number beyond the listed members
  /// comes back unnamed instead of raising an error.
  /// </summary>
  public ScriptletStatus.ScriptletStatus_ENUM enumValue() {
    ScriptletStatus.ScriptletStatus_ENUM ret = (ScriptletStatus.ScriptletStatus_ENUM)asapicsharpPINVOKE.ScriptletStatus_enumValue(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint constantCount() {
    uint ret = asapicsharpPINVOKE.ScriptletStatus_constantCount();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index goes to native code unchecked. Any native error is rethrown by the pending-exception
  /// check.
  /// </summary>
  public static ScriptletStatus getConstantByIndex(uint index) {
    ScriptletStatus ret = new ScriptletStatus(asapicsharpPINVOKE.ScriptletStatus_getConstantByIndex(index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ScriptletStatus getConstantByString(string value) {
    ScriptletStatus ret = new ScriptletStatus(asapicsharpPINVOKE.ScriptletStatus_getConstantByString(value), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ScriptletStatus_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every call creates a distinct wrapper, so reference equality between two ALL() results is
  /// false. Compare enumValue() values instead.
  /// </summary>
  public static ScriptletStatus ALL() {
    ScriptletStatus ret = new ScriptletStatus(asapicsharpPINVOKE.ScriptletStatus_ALL(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ScriptletStatus PASS() {
    ScriptletStatus ret = new ScriptletStatus(asapicsharpPINVOKE.ScriptletStatus_PASS(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ScriptletStatus FAIL() {
    ScriptletStatus ret = new ScriptletStatus(asapicsharpPINVOKE.ScriptletStatus_FAIL(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ScriptletStatus ATTENTION() {
    ScriptletStatus ret = new ScriptletStatus(asapicsharpPINVOKE.ScriptletStatus_ATTENTION(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The values count from zero: ALL_VAL is 0, PASS_VAL is 1, FAIL_VAL is 2, ATTENTION_VAL is 3 and
  /// ScriptletStatus_MAX is 4. As a result, default(ScriptletStatus_ENUM) is ALL_VAL, not a real
  /// status.
  /// </summary>
  public enum ScriptletStatus_ENUM {
    ALL_VAL,
    PASS_VAL,
    FAIL_VAL,
    ATTENTION_VAL,
    ScriptletStatus_MAX,
    /// <summary>
    /// UNDEFINED and LASTVALUE both equal MAX, which is 4, so a value of 4 cannot be told apart
    /// among the three names, and ToString may print any of them.
    /// </summary>
    ScriptletStatus_UNDEFINED = ScriptletStatus_MAX,
    ScriptletStatus_LASTVALUE = ScriptletStatus_MAX
  }

}

}
