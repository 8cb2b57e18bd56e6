/*
 * Wraps a native value object for event kinds, pairing a managed enum with a native instance that
 * converts to and from strings. Instances come from the enum constructor, the copy constructor,
 * lookup by index or string, or the static factories, each of which returns a new owning wrapper.
 * Comparison goes through native operatorEquals and operatorNotEquals, because == on two wrappers
 * compares managed references only. Dispose frees this class's pointer and then calls
 * base.Dispose, whose constructor received the upcast pointer.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class EventType : ApiWrapper {
  /// <summary>
  /// Pointer typed as this class; the base holds the same object after conversion by
  /// EventTypeUpcast.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer while this class keeps the original, so each level calls
  /// native functions with its own pointer type.
  /// </summary>
  internal EventType(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.EventTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EventType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EventType() {
    Dispose();
  }

  /// <summary>
  /// Deletes through this class's pointer first; swigCMemOwn is the inherited field, so it is
  /// already false by the time base.Dispose runs.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_EventType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      // Runs inside the lock after this handle is cleared, so base cleanup always comes last.
      base.Dispose();
    }
  }

  /// <summary>
  /// The enum is cast to int for the native constructor; for example ERR_VAL passes 1.
  /// </summary>
  public EventType(EventType_ENUM enum_val) : this(asapicsharpPINVOKE.new_EventType__SWIG_0((int)enum_val), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public EventType_ENUM enumValue() {
    // The native int is cast back without a check, so a number with no named member still yields
    // an EventType_ENUM holding that number.
    EventType_ENUM ret = (EventType_ENUM)asapicsharpPINVOKE.EventType_enumValue(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorEquals(EventType rhs) {
    bool ret = asapicsharpPINVOKE.EventType_operatorEquals(swigCPtr, EventType.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(EventType rhs) {
    bool ret = asapicsharpPINVOKE.EventType_operatorNotEquals(swigCPtr, EventType.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint constantCount() {
    uint ret = asapicsharpPINVOKE.EventType_constantCount();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static EventType getConstantByIndex(uint index) {
    // Each call builds a new owning wrapper; the index is not checked in managed code, so any
    // range check is left to native code.
    EventType ret = new EventType(asapicsharpPINVOKE.EventType_getConstantByIndex(index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    // The native string is adopted by the helper with ownership true and converted to a managed
    // string.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.EventType_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static EventType getConstantByString(string value, bool caseMatters) {
    EventType ret = new EventType(asapicsharpPINVOKE.EventType_getConstantByString__SWIG_0(value, caseMatters), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses a separate native entry point from the two-argument overload, so its case handling is not
  /// set by this class.
  /// </summary>
  public static EventType getConstantByString(string value) {
    EventType ret = new EventType(asapicsharpPINVOKE.EventType_getConstantByString__SWIG_1(value), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string stringValue() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.EventType_stringValue(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each factory call returns a distinct owning wrapper, so results are compared with
  /// operatorEquals rather than ==.
  /// </summary>
  public static EventType UNINITIALIZED() {
    EventType ret = new EventType(asapicsharpPINVOKE.EventType_UNINITIALIZED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static EventType ERR() {
    EventType ret = new EventType(asapicsharpPINVOKE.EventType_ERR(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static EventType WARNING() {
    EventType ret = new EventType(asapicsharpPINVOKE.EventType_WARNING(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static EventType INFORMATIVE() {
    EventType ret = new EventType(asapicsharpPINVOKE.EventType_INFORMATIVE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static EventType PROGRESS() {
    EventType ret = new EventType(asapicsharpPINVOKE.EventType_PROGRESS(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string localizedString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.EventType_localizedString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EventType(EventType other) : this(asapicsharpPINVOKE.new_EventType__SWIG_1(EventType.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The named kinds occupy 0 to 4; EventType_MAX and EventType_UNDEFINED are aliases for 5, one
  /// past PROGRESS_VAL, and cast to the same value.
  /// </summary>
  public enum EventType_ENUM {
    UNINITIALIZED_VAL = 0,
    ERR_VAL = 1,
    WARNING_VAL = 2,
    INFORMATIVE_VAL = 3,
    PROGRESS_VAL = 4,
    EventType_MAX = 5,
    EventType_UNDEFINED = 5
  }

}

}
