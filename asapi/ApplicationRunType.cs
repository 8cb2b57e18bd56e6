/*
 * Wraps a native value of one of three run kinds, All, Scheduled and Manual, behind a disposable
 * handle. Instances come from the enum-based constructor, the copy constructor, the named
 * factories, or a lookup by index or string, and each result owns its native object. Comparison
 * and conversion to the enum or to text all delegate to native calls, each followed by a check
 * that rethrows any exception recorded on the native side.
 */
using System;
using System.Runtime.InteropServices;

namespace asapi {

public class ApplicationRunType : IDisposable {
  internal HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ApplicationRunType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so operatorEquals and operatorNotEquals pass a null pointer to the
  /// native comparison when rhs is null.
  /// </summary>
  internal static HandleRef getCPtr(ApplicationRunType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ApplicationRunType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Deletes only a nonzero, owned handle. The handle is then zeroed in every case, so later
      // calls on this instance pass a null pointer.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_ApplicationRunType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The values are cast straight to int for the native constructor and back from int in enumValue,
  /// so the two sides agree only while these numbers match the native ones.
  /// </summary>
  public enum ApplicationRunType_ENUM {
    All_VAL = 0,
    Scheduled_VAL = 1,
    Manual_VAL = 2,
    /// <summary>
    /// These last three names share the value 3, one past Manual_VAL = 2, and no factory below
    /// returns it.
    /// </summary>
    ApplicationRunType_MAX = 3,
    ApplicationRunType_UNDEFINED = 3,
    ApplicationRunType_LASTVALUE = 3,
  }

  public ApplicationRunType(ApplicationRunType_ENUM enum_val) : this(asapicsharpPINVOKE.new_ApplicationRunType__SWIG_0((int)enum_val), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public ApplicationRunType_ENUM enumValue() {
    ApplicationRunType_ENUM ret = (ApplicationRunType_ENUM)asapicsharpPINVOKE.ApplicationRunType_enumValue(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorEquals(ApplicationRunType rhs) {
    bool ret = asapicsharpPINVOKE.ApplicationRunType_operatorEquals(swigCPtr, ApplicationRunType.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(ApplicationRunType rhs) {
    bool ret = asapicsharpPINVOKE.ApplicationRunType_operatorNotEquals(swigCPtr, ApplicationRunType.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint constantCount() {
    uint ret = asapicsharpPINVOKE.ApplicationRunType_constantCount();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// index goes to the native call without a range check here, and the returned object owns its
  /// native value.
  /// </summary>
  public static ApplicationRunType getConstantByIndex(uint index) {
    ApplicationRunType ret = new ApplicationRunType(asapicsharpPINVOKE.ApplicationRunType_getConstantByIndex(index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    // The native result is wrapped by meldanix.MeldanixStringHelper and converted to a managed
    // string with ToString.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ApplicationRunType_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload takes caseMatters explicitly. The one-argument overload uses a separate native
  /// entry point and leaves the matching rule to it.
  /// </summary>
  public static ApplicationRunType getConstantByString(string value, bool caseMatters) {
    ApplicationRunType ret = new ApplicationRunType(asapicsharpPINVOKE.ApplicationRunType_getConstantByString__SWIG_0(value, caseMatters), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ApplicationRunType getConstantByString(string value) {
    ApplicationRunType ret = new ApplicationRunType(asapicsharpPINVOKE.ApplicationRunType_getConstantByString__SWIG_1(value), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string stringValue() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ApplicationRunType_stringValue(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each factory returns a fresh owned wrapper, so two calls give distinct objects. Compare them
  /// with operatorEquals, because == compares references.
  /// </summary>
  public static ApplicationRunType All() {
    ApplicationRunType ret = new ApplicationRunType(asapicsharpPINVOKE.ApplicationRunType_All(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ApplicationRunType Scheduled() {
    ApplicationRunType ret = new ApplicationRunType(asapicsharpPINVOKE.ApplicationRunType_Scheduled(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ApplicationRunType Manual() {
    ApplicationRunType ret = new ApplicationRunType(asapicsharpPINVOKE.ApplicationRunType_Manual(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks the native side for a copy of other and owns the returned object. A null other is passed
  /// as a null pointer.
  /// </summary>
  public ApplicationRunType(ApplicationRunType other) : this(asapicsharpPINVOKE.new_ApplicationRunType__SWIG_1(ApplicationRunType.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
