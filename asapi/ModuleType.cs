/*
 * Wraps a native enumeration-like object for module types, with four named constants: ALL, DIAG,
 * SYSINFO and INDICATOR. Each factory, lookup and copy returns a new owned wrapper. Two wrappers
 * for the same constant are therefore different managed objects and must be compared with
 * operatorEquals or enumValue rather than ==. ModuleType_ENUM mirrors the native values, which
 * cross the native boundary as ints.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class ModuleType : ApiWrapper {
  private HandleRef swigCPtr;

  /// <summary>
  /// Same split as Module: the base gets the upcast pointer and the ownership flag, and this class
  /// keeps its own typed handle.
  /// </summary>
  internal ModuleType(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.ModuleTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ModuleType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ModuleType() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Clearing swigCMemOwn before base.Dispose leaves the base with the flag already false after
      // delete_ModuleType has run.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_ModuleType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Builds a native object from the enum's int value; for example, DIAG_VAL passes 1.
  /// </summary>
  public ModuleType(ModuleType.ModuleType_ENUM enum_val) : this(asapicsharpPINVOKE.new_ModuleType__SWIG_0((int)enum_val), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public ModuleType.ModuleType_ENUM enumValue() {
    // Cast without a range check, so an int outside the enum comes back as an unnamed value.
    ModuleType.ModuleType_ENUM ret = (ModuleType.ModuleType_ENUM)asapicsharpPINVOKE.ModuleType_enumValue(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorEquals(ModuleType rhs) {
    // Compares native values, not wrapper identity. A null rhs reaches native code as a zero
    // pointer.
    bool ret = asapicsharpPINVOKE.ModuleType_operatorEquals(swigCPtr, ModuleType.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(ModuleType rhs) {
    bool ret = asapicsharpPINVOKE.ModuleType_operatorNotEquals(swigCPtr, ModuleType.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint constantCount() {
    uint ret = asapicsharpPINVOKE.ModuleType_constantCount();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is passed through unchecked. constantCount() gives the count to iterate against, and
  /// any larger index is handled by native code.
  /// </summary>
  public static ModuleType getConstantByIndex(uint index) {
    ModuleType ret = new ModuleType(asapicsharpPINVOKE.ModuleType_getConstantByIndex(index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ModuleType_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ModuleType getConstantByString(string value, bool caseMatters) {
    // caseMatters is passed to the native lookup, while the one-argument overload leaves that
    // choice to native code. Native code decides what an unknown string yields, and the result is
    // still wrapped as owned.
    ModuleType ret = new ModuleType(asapicsharpPINVOKE.ModuleType_getConstantByString__SWIG_0(value, caseMatters), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ModuleType getConstantByString(string value) {
    ModuleType ret = new ModuleType(asapicsharpPINVOKE.ModuleType_getConstantByString__SWIG_1(value), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string stringValue() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ModuleType_stringValue(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ModuleType ALL() {
    ModuleType ret = new ModuleType(asapicsharpPINVOKE.ModuleType_ALL(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ModuleType DIAG() {
    ModuleType ret = new ModuleType(asapicsharpPINVOKE.ModuleType_DIAG(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ModuleType SYSINFO() {
    ModuleType ret = new ModuleType(asapicsharpPINVOKE.ModuleType_SYSINFO(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ModuleType INDICATOR() {
    ModuleType ret = new ModuleType(asapicsharpPINVOKE.ModuleType_INDICATOR(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ModuleType(ModuleType other) : this(asapicsharpPINVOKE.new_ModuleType__SWIG_1(ModuleType.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public enum ModuleType_ENUM {
    ALL_VAL,
    DIAG_VAL,
    SYSINFO_VAL,
    INDICATOR_VAL,
    /// <summary>
    /// Values count from 0: ALL_VAL is 0, DIAG_VAL 1, SYSINFO_VAL 2 and INDICATOR_VAL 3, so
    /// ModuleType_MAX is 4, one past the last constant.
    /// </summary>
    ModuleType_MAX,
    /// <summary>
    /// Set explicitly to 4, the same value as ModuleType_MAX, so a native 4 cast to this enum
    /// equals both members.
    /// </summary>
    ModuleType_UNDEFINED = 4
  }

}

}
