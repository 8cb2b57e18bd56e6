/*
 * Wraps a native enumeration constant for scriptlet categories. The static factories (ALL, HEALTH,
 * SECURITY, getConstantByIndex and getConstantByString) each fetch a constant from native code and
 * return a new owned wrapper. enumValue maps a wrapper back onto the nested managed enum, which is
 * what switch statements and comparisons should use. constantCount and getConstantByIndex let a
 * caller reach the constants without naming them.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The category of a scriptlet in the event data store; ALL matches every one. getConstantByString
/// gives ScriptletCategory_LASTVALUE for an unknown name.
/// </summary>
public class ScriptletCategory : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ScriptletCategory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ScriptletCategory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScriptletCategory() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_ScriptletCategory(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The native int is cast straight to the enum with no range check. A value outside the listed
  /// members stays as a bare number rather than raising an error.
  /// </summary>
  public ScriptletCategory.ScriptletCategory_ENUM enumValue() {
    ScriptletCategory.ScriptletCategory_ENUM ret = (ScriptletCategory.ScriptletCategory_ENUM)asapicsharpPINVOKE.ScriptletCategory_enumValue(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint constantCount() {
    uint ret = asapicsharpPINVOKE.ScriptletCategory_constantCount();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is forwarded unchecked. A native error surfaces through the pending-exception check.
  /// </summary>
  public static ScriptletCategory getConstantByIndex(uint index) {
    ScriptletCategory ret = new ScriptletCategory(asapicsharpPINVOKE.ScriptletCategory_getConstantByIndex(index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ScriptletCategory getConstantByString(string value) {
    ScriptletCategory ret = new ScriptletCategory(asapicsharpPINVOKE.ScriptletCategory_getConstantByString(value), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ScriptletCategory_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call builds a fresh wrapper, so two ALL() results are different objects and == compares
  /// only references. Compare their enumValue() results instead.
  /// </summary>
  public static ScriptletCategory ALL() {
    ScriptletCategory ret = new ScriptletCategory(asapicsharpPINVOKE.ScriptletCategory_ALL(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ScriptletCategory HEALTH() {
    ScriptletCategory ret = new ScriptletCategory(asapicsharpPINVOKE.ScriptletCategory_HEALTH(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ScriptletCategory SECURITY() {
    ScriptletCategory ret = new ScriptletCategory(asapicsharpPINVOKE.ScriptletCategory_SECURITY(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The values count from zero: ALL_VAL is 0, HEALTH_VAL is 1, SECURITY_VAL is 2 and
  /// ScriptletCategory_MAX is 3. As a result, default(ScriptletCategory_ENUM) reads as ALL_VAL.
  /// </summary>
  public enum ScriptletCategory_ENUM {
    ALL_VAL,
    HEALTH_VAL,
    SECURITY_VAL,
    ScriptletCategory_MAX,
    /// <summary>
    /// UNDEFINED and LASTVALUE share MAX's value of 3, so an enum holding 3 cannot tell them apart,
    /// and its ToString may print any of the three names.
    /// </summary>
    ScriptletCategory_UNDEFINED = ScriptletCategory_MAX,
    ScriptletCategory_LASTVALUE = ScriptletCategory_MAX
  }

}

}
