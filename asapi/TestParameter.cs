/*
 * Exposes a native test parameter to managed code. Each public method passes the held native
 * pointer to a P/Invoke entry point and converts the result into a managed string, number or
 * owning wrapper. It then rethrows any exception the native side left pending. The class keeps its
 * own pointer while its base receives an upcast pointer. Dispose releases the native object at
 * most once, and only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace asapi {

public class TestParameter : ApiWrapper {
  /// <summary>
  /// Native pointer used by every call in this class; Dispose resets it to a zero handle, so later
  /// calls pass a null pointer to the native side.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer returned by the upcast call, while this class stores the
  /// unconverted pointer, so the two values may differ.
  /// </summary>
  internal TestParameter(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.TestParameterUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls; a null argument yields a zero handle
  /// instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(TestParameter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TestParameter() {
    Dispose();
  }

  /// <summary>
  /// Runs both from explicit calls and from the finalizer. Clearing the ownership flag before the
  /// delete means a second call skips the native delete, so the object is freed at most once.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_TestParameter(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The new wrapper is marked as owner, so Dispose or finalization deletes the native object it
  /// creates.
  /// </summary>
  public TestParameter(SWIGTYPE_p_meldanix__ParameterImp pParam) : this(asapicsharpPINVOKE.new_TestParameter(SWIGTYPE_p_meldanix__ParameterImp.getCPtr(pParam)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public string key() {
    // The helper is handed ownership of the returned native string, and ToString turns it into a
    // managed string before the pending-exception check runs.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestParameter_key(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DataType type() {
    // Result wrappers are created as owners, so disposing the returned object deletes the native
    // result it holds.
    DataType ret = new DataType(asapicsharpPINVOKE.TestParameter_type(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string localizedName() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestParameter_localizedName(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string localizedDescription() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestParameter_localizedDescription(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint priority() {
    uint ret = asapicsharpPINVOKE.TestParameter_priority(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Value value() {
    Value ret = new Value(asapicsharpPINVOKE.TestParameter_value(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes verify explicitly; the overload below calls a separate native entry point that takes no
  /// verify argument.
  /// </summary>
  public bool setValue(Value value, bool verify) {
    bool ret = asapicsharpPINVOKE.TestParameter_setValue__SWIG_0(swigCPtr, Value.getCPtr(value), verify);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool setValue(Value value) {
    bool ret = asapicsharpPINVOKE.TestParameter_setValue__SWIG_1(swigCPtr, Value.getCPtr(value));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each toString overload maps to its own native entry point, with fewer arguments supplied as
  /// the list shortens.
  /// </summary>
  public string toString(uint indent, bool smallVersion) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestParameter_toString__SWIG_0(swigCPtr, indent, smallVersion), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString(uint indent) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestParameter_toString__SWIG_1(swigCPtr, indent), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestParameter_toString__SWIG_2(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ParameterSource valueSource() {
    ParameterSource ret = new ParameterSource(asapicsharpPINVOKE.TestParameter_valueSource(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
