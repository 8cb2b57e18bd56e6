/*
 * Wraps a native enumeration-like value for where a parameter came from: not set, a settings file,
 * or the client. Instances are built from the managed ParameterSource_ENUM, fetched as named
 * constants, or looked up by index or by string. They are compared and converted back through
 * native calls. The object uses the ownership flag inherited from ApiWrapper and frees its own
 * native pointer before handing off to the base class.
 */
namespace asapi {
using System;
using System.Runtime.InteropServices;

public class ParameterSource : ApiWrapper {
  /// <summary>
  /// Pointer typed as ParameterSource, used for this class's own native calls.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The same native object is held twice: ParameterSourceUpcast converts it for ApiWrapper, while
  /// swigCPtr keeps the derived pointer that this class's calls use.
  /// </summary>
  internal ParameterSource(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.ParameterSourceUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ParameterSource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ParameterSource() {
    Dispose();
  }

  /// <summary>
  /// Deletes through the derived delete entry point after clearing the inherited ownership flag, so
  /// base.Dispose runs with the flag already false; all of this happens under the object lock.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_ParameterSource(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Values count from zero: NOTSET_VAL is 0, SETTINGSFILE_VAL is 1, CLIENT_VAL is 2 and
  /// ParameterSource_MAX is 3. ParameterSource_UNDEFINED shares 3 with MAX, so the two compare
  /// equal and a switch cannot list both.
  /// </summary>
  public enum ParameterSource_ENUM {
    NOTSET_VAL,
    SETTINGSFILE_VAL,
    CLIENT_VAL,
    ParameterSource_MAX,
    ParameterSource_UNDEFINED = ParameterSource_MAX
  }

  /// <summary>
  /// The enum is passed as its int value, so CLIENT_VAL reaches native code as 2.
  /// </summary>
  public ParameterSource(ParameterSource_ENUM enum_val) : this(asapicsharpPINVOKE.new_ParameterSource__SWIG_0((int)enum_val), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public ParameterSource_ENUM enumValue() {
    // The native int is cast back without a range check; a number outside the declared members
    // still comes back as a ParameterSource_ENUM holding that number.
    ParameterSource_ENUM ret = (ParameterSource_ENUM)asapicsharpPINVOKE.ParameterSource_enumValue(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorEquals(ParameterSource rhs) {
    // Comparison is done natively, not by reference; a null rhs is sent as a null pointer.
    bool ret = asapicsharpPINVOKE.ParameterSource_operatorEquals(swigCPtr, ParameterSource.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(ParameterSource rhs) {
    bool ret = asapicsharpPINVOKE.ParameterSource_operatorNotEquals(swigCPtr, ParameterSource.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint constantCount() {
    uint ret = asapicsharpPINVOKE.ParameterSource_constantCount();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ParameterSource getConstantByIndex(uint index) {
    // Each lookup returns a new owned wrapper, so two calls for the same constant give distinct
    // objects; compare them with operatorEquals.
    ParameterSource ret = new ParameterSource(asapicsharpPINVOKE.ParameterSource_getConstantByIndex(index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ParameterSource_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ParameterSource getConstantByString(string value, bool caseMatters) {
    ParameterSource ret = new ParameterSource(asapicsharpPINVOKE.ParameterSource_getConstantByString__SWIG_0(value, caseMatters), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ParameterSource getConstantByString(string value) {
    // This overload calls a separate native entry point, so case handling without caseMatters is
    // decided natively.
    ParameterSource ret = new ParameterSource(asapicsharpPINVOKE.ParameterSource_getConstantByString__SWIG_1(value), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string stringValue() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ParameterSource_stringValue(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ParameterSource NOTSET() {
    ParameterSource ret = new ParameterSource(asapicsharpPINVOKE.ParameterSource_NOTSET(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ParameterSource SETTINGSFILE() {
    ParameterSource ret = new ParameterSource(asapicsharpPINVOKE.ParameterSource_SETTINGSFILE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ParameterSource CLIENT() {
    ParameterSource ret = new ParameterSource(asapicsharpPINVOKE.ParameterSource_CLIENT(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native copy; the new wrapper owns it separately from other.
  /// </summary>
  public ParameterSource(ParameterSource other) : this(asapicsharpPINVOKE.new_ParameterSource__SWIG_1(ParameterSource.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
