/*
 * Wraps a native data-type value in a managed object whose lifetime follows the inherited
 * ownership flag. Instances come from the enum constructor, the copy constructor, index or string
 * lookup, or one static factory per kind. Each of these passes true for ownership, so Dispose or
 * the finalizer deletes the native copy. Every member forwards its handle to asapicsharpPINVOKE,
 * then rethrows any exception the native side left pending before returning the result. The nested
 * enum supplies the kind codes that the enum constructor sends across as integers.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;
using meldanix;

public class DataType : ApiWrapper {
  /// <summary>
  /// Keeps the unconverted native pointer for DataType-specific calls. The base class is given the
  /// pointer returned by DataTypeUpcast instead.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. Every public constructor and
  /// static factory in this class passes true.
  /// </summary>
  internal DataType(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.DataTypeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so a null argument reaches native code as a null pointer
  /// instead of throwing here.
  /// </summary>
  internal static HandleRef getCPtr(DataType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~DataType() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared before the delete, and the lock serialises callers, so a second
  /// Dispose or the finalizer cannot delete the native object twice. The handle is zeroed whether
  /// or not it was owned, so later member calls pass a null pointer. The base class's Dispose runs
  /// last.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_DataType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The enum travels as its integer code; for example, DOUBLE_VAL passes 3. The pending-exception
  /// check runs after the wrapper is built, so a native failure surfaces as an exception from this
  /// constructor.
  /// </summary>
  public DataType(DataType.DataType_ENUM enum_val) : this(asapicsharpPINVOKE.new_DataType__SWIG_0((int)enum_val), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast to the enum without a range check.
  /// </summary>
  public DataType.DataType_ENUM enumValue() {
    DataType.DataType_ENUM ret = (DataType.DataType_ENUM)asapicsharpPINVOKE.DataType_enumValue(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null rhs is passed as a zero handle through getCPtr. The comparison itself happens in native
  /// code, as it does for operatorNotEquals.
  /// </summary>
  public bool operatorEquals(DataType rhs) {
    bool ret = asapicsharpPINVOKE.DataType_operatorEquals(swigCPtr, DataType.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(DataType rhs) {
    bool ret = asapicsharpPINVOKE.DataType_operatorNotEquals(swigCPtr, DataType.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint constantCount() {
    uint ret = asapicsharpPINVOKE.DataType_constantCount();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owning wrapper for the constant at index; pair it with constantCount to
  /// enumerate the constants.
  /// </summary>
  public static DataType getConstantByIndex(uint index) {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_getConstantByIndex(index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native string pointer is wrapped by MeldanixStringHelper with ownership true, and its
  /// ToString result is returned.
  /// </summary>
  public string toString() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DataType_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The two overloads call separate native entries. The one without caseMatters leaves that choice
  /// to the native side, and the native side also decides what an unmatched value yields.
  /// </summary>
  public static DataType getConstantByString(string value, bool caseMatters) {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_getConstantByString__SWIG_0(value, caseMatters), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType getConstantByString(string value) {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_getConstantByString__SWIG_1(value), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Converts the result the same way toString does, through MeldanixStringHelper with ownership
  /// true.
  /// </summary>
  public string stringValue() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DataType_stringValue(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each static factory from here on returns a fresh owning wrapper for one kind. Every call
  /// therefore allocates a native object that the caller disposes or leaves to the finalizer.
  /// </summary>
  public static DataType UINT32() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_UINT32(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType INT32() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_INT32(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType UINT64() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_UINT64(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType DOUBLE() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_DOUBLE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType STRING() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_STRING(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType BOOLEAN() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_BOOLEAN(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType PERCENT() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_PERCENT(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType STRINGARRAY() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_STRINGARRAY(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType UINT32ARRAY() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_UINT32ARRAY(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType INT32ARRAY() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_INT32ARRAY(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType DISCRETEMEASUREMENT() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_DISCRETEMEASUREMENT(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType TABLE() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_TABLE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType DISCRETEMEASUREMENTARRAY() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_DISCRETEMEASUREMENTARRAY(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType NONDISCRETEMEASUREMENT() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_NONDISCRETEMEASUREMENT(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType LOCALIZEDSTRING() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_LOCALIZEDSTRING(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType LOCALIZEDSTRINGARRAY() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_LOCALIZEDSTRINGARRAY(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds an independent, owned copy through the native copy constructor. A null other is sent as
  /// a zero handle.
  /// </summary>
  public DataType(DataType other) : this(asapicsharpPINVOKE.new_DataType__SWIG_1(DataType.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Codes run from 0 (UINT32_VAL) to 15 (LOCALIZEDSTRINGARRAY_VAL) in declaration order, the same
  /// order as the static factories above. DataType_MAX is 16, the number of real kinds, and
  /// DataType_UNDEFINED shares that value, so the two cannot be told apart once cast.
  /// </summary>
  public enum DataType_ENUM {
    UINT32_VAL,
    INT32_VAL,
    UINT64_VAL,
    DOUBLE_VAL,
    STRING_VAL,
    BOOLEAN_VAL,
    PERCENT_VAL,
    STRINGARRAY_VAL,
    UINT32ARRAY_VAL,
    INT32ARRAY_VAL,
    DISCRETEMEASUREMENT_VAL,
    TABLE_VAL,
    DISCRETEMEASUREMENTARRAY_VAL,
    NONDISCRETEMEASUREMENT_VAL,
    LOCALIZEDSTRING_VAL,
    LOCALIZEDSTRINGARRAY_VAL,
    DataType_MAX,
    DataType_UNDEFINED = DataType_MAX
  }

}

}
