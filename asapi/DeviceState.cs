/*
 * Wraps a native enumeration of device states as an object. It converts between the object,
 * DeviceState_ENUM, and strings, and lists all constants by index. Every factory and lookup
 * returns a new owning wrapper. Because == on this class compares references, states must be
 * compared with operatorEquals and operatorNotEquals, which ask native code.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class DeviceState : ApiWrapper {
  private HandleRef swigCPtr;

  internal DeviceState(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.DeviceStateUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DeviceState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeviceState() {
    Dispose();
  }

  /// <summary>
  /// Same ownership rule as the other wrappers: delete only when owned, then hand off to
  /// base.Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_DeviceState(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The enum crosses to native code as its int value, for example DISABLED_VAL as 1.
  /// </summary>
  public DeviceState(DeviceState_ENUM enum_val) : this(asapicsharpPINVOKE.new_DeviceState__SWIG_0((int)enum_val), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public DeviceState_ENUM enumValue() {
    // The native int is cast back without validation, so a value outside 0 to 4 still yields an
    // unnamed DeviceState_ENUM.
    DeviceState_ENUM ret = (DeviceState_ENUM)asapicsharpPINVOKE.DeviceState_enumValue(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null rhs reaches native code as a zero pointer, through getCPtr.
  /// </summary>
  public bool operatorEquals(DeviceState rhs) {
    bool ret = asapicsharpPINVOKE.DeviceState_operatorEquals(swigCPtr, DeviceState.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(DeviceState rhs) {
    bool ret = asapicsharpPINVOKE.DeviceState_operatorNotEquals(swigCPtr, DeviceState.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Enumerating all states means calling getConstantByIndex for each index from 0 to
  /// constantCount() - 1.
  /// </summary>
  public static uint constantCount() {
    uint ret = asapicsharpPINVOKE.DeviceState_constantCount();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Always returns an owned wrapper; no null check is made on the returned pointer.
  /// </summary>
  public static DeviceState getConstantByIndex(uint index) {
    DeviceState ret = new DeviceState(asapicsharpPINVOKE.DeviceState_getConstantByIndex(index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceState_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// caseMatters selects exact-case or case-insensitive matching. The single-argument overload
  /// below calls a separate native entry instead.
  /// </summary>
  public static DeviceState getConstantByString(string value, bool caseMatters) {
    DeviceState ret = new DeviceState(asapicsharpPINVOKE.DeviceState_getConstantByString__SWIG_0(value, caseMatters), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceState getConstantByString(string value) {
    DeviceState ret = new DeviceState(asapicsharpPINVOKE.DeviceState_getConstantByString__SWIG_1(value), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string stringValue() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceState_stringValue(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call builds a new object, so ReferenceEquals(FUNCTIONAL(), FUNCTIONAL()) is false while
  /// operatorEquals reports equality. The same holds for the other three constants.
  /// </summary>
  public static DeviceState FUNCTIONAL() {
    DeviceState ret = new DeviceState(asapicsharpPINVOKE.DeviceState_FUNCTIONAL(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceState DISABLED() {
    DeviceState ret = new DeviceState(asapicsharpPINVOKE.DeviceState_DISABLED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceState MISCONFIGURED() {
    DeviceState ret = new DeviceState(asapicsharpPINVOKE.DeviceState_MISCONFIGURED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceState OTHER() {
    DeviceState ret = new DeviceState(asapicsharpPINVOKE.DeviceState_OTHER(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DeviceState(DeviceState other) : this(asapicsharpPINVOKE.new_DeviceState__SWIG_1(DeviceState.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The four real states are 0 through 3. DeviceState_MAX and DeviceState_UNDEFINED both equal 4,
  /// so once cast they cannot be told apart.
  /// </summary>
  public enum DeviceState_ENUM {
    FUNCTIONAL_VAL = 0,
    DISABLED_VAL = 1,
    MISCONFIGURED_VAL = 2,
    OTHER_VAL = 3,
    DeviceState_MAX = 4,
    DeviceState_UNDEFINED = 4
  }

}

}
