/*
 * Managed wrappers for native property objects. Each class holds a HandleRef to a native instance
 * and forwards every method to an asapicsharpPINVOKE entry point. After each call it rethrows any
 * exception the native side left pending, so native errors surface as managed exceptions from the
 * calling method. An ownership flag fixed at construction decides whether Dispose deletes the
 * native instance; wrappers made over objects owned elsewhere pass false and delete nothing.
 * Derived classes hand an upcast pointer to their base, keep their own typed pointer, and Dispose
 * clears their own pointer before calling base.Dispose.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native category value. The base ApiWrapper receives the pointer converted by
/// PropertyCategoryUpcast together with the same ownership flag, while this class keeps the
/// unconverted pointer for its own calls.
/// </summary>
public class PropertyCategory : ApiWrapper {
  /// <summary>
  /// Typed pointer used by every call on this class. Dispose sets it to zero, after which calls
  /// pass a zero handle to the native side.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The HandleRef also references this wrapper, so the wrapper cannot be collected while a native
  /// call using the handle is still running.
  /// </summary>
  internal PropertyCategory(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.PropertyCategoryUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so passing null to any method or copy constructor sends a null
  /// pointer to the native call rather than throwing here.
  /// </summary>
  internal static HandleRef getCPtr(PropertyCategory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer routes through Dispose, so native memory owned by a wrapper that was never
  /// disposed is released when the collector finalizes it.
  /// </summary>
  ~PropertyCategory() {
    Dispose();
  }

  /// <summary>
  /// Runs under a lock on this instance, so a finalizer and an explicit call cannot both delete.
  /// The ownership flag is cleared before the delete and the pointer is zeroed afterwards, so
  /// calling Dispose twice on an owning wrapper deletes once. A wrapper built with cMemoryOwn false
  /// never deletes.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_PropertyCategory(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // Stops the finalizer from running Dispose again after an explicit dispose.
      GC.SuppressFinalize(this);
      // Lets the base class release its own upcast view of the same native object once this
      // class's pointer is cleared.
      base.Dispose();
    }
  }

  /// <summary>
  /// Creates a new native category from a name, and this wrapper owns it.
  /// </summary>
  public PropertyCategory(string name) : this(asapicsharpPINVOKE.new_PropertyCategory__SWIG_0(name), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy constructor: the native side builds a new instance from cap, and this wrapper owns it. A
  /// null cap is passed as a null pointer.
  /// </summary>
  public PropertyCategory(PropertyCategory cap) : this(asapicsharpPINVOKE.new_PropertyCategory__SWIG_1(PropertyCategory.getCPtr(cap)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds an owned category from an opaque implementation handle, such as one returned by imp().
  /// </summary>
  public PropertyCategory(SWIGTYPE_p_meldanix__PropertyCategoryImp cap) : this(asapicsharpPINVOKE.new_PropertyCategory__SWIG_2(SWIGTYPE_p_meldanix__PropertyCategoryImp.getCPtr(cap)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Assigns rhs to the native object behind this wrapper. The returned wrapper is created with
  /// ownership false, so disposing it deletes nothing.
  /// </summary>
  public PropertyCategory operatorAssign(PropertyCategory rhs) {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_operatorAssign(swigCPtr, PropertyCategory.getCPtr(rhs)), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    // The native call returns a string object. The helper is created with ownership true and then
    // converted to a managed string.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.PropertyCategory_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Equality is decided natively. Comparing two wrappers with == tests only managed reference
  /// identity, so two factory results for the same constant differ under == but can be compared
  /// here.
  /// </summary>
  public bool operatorEquals(PropertyCategory rhs) {
    bool ret = asapicsharpPINVOKE.PropertyCategory_operatorEquals(swigCPtr, PropertyCategory.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(PropertyCategory rhs) {
    bool ret = asapicsharpPINVOKE.PropertyCategory_operatorNotEquals(swigCPtr, PropertyCategory.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Combines two categories into a new native value. The returned wrapper owns that value and
  /// frees it on Dispose, unlike the result of operatorOrEquals.
  /// </summary>
  public PropertyCategory operatorOr(PropertyCategory rhs) {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_operatorOr(swigCPtr, PropertyCategory.getCPtr(rhs)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Combines rhs into this object natively. The returned wrapper is non-owning, so disposing it
  /// leaves the native value in place.
  /// </summary>
  public PropertyCategory operatorOrEquals(PropertyCategory rhs) {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_operatorOrEquals(swigCPtr, PropertyCategory.getCPtr(rhs)), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The answer is computed natively from this category and the given type.
  /// </summary>
  public bool isCapable(PropertyCategory type) {
    bool ret = asapicsharpPINVOKE.PropertyCategory_isCapable(swigCPtr, PropertyCategory.getCPtr(type));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning opaque handle to the native implementation. Passing it to the
  /// implementation constructor yields a new owned wrapper.
  /// </summary>
  public SWIGTYPE_p_meldanix__PropertyCategoryImp imp() {
    SWIGTYPE_p_meldanix__PropertyCategoryImp ret = new SWIGTYPE_p_meldanix__PropertyCategoryImp(asapicsharpPINVOKE.PropertyCategory_imp(swigCPtr), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mirrors the named constants, numbered from zero in declaration order: ALL_VAL is 0,
  /// INVALID_VAL is 1, Key_VAL is 4 and ErrorDevId_VAL is 24.
  /// </summary>
  public enum PropertyCategory_ENUM {
    ALL_VAL,
    INVALID_VAL,
    SysInfo_VAL,
    FRU_VAL,
    Key_VAL,
    CompositeKey_VAL,
    ParentKey_VAL,
    RequiredForEnumeration_VAL,
    RequiredForTests_VAL,
    Internal_VAL,
    ChildBusId_VAL,
    ArchitectureVersion_VAL,
    Summary_VAL,
    Profile_VAL,
    ID_VAL,
    Tier1_VAL,
    Tier2_VAL,
    Tier3_VAL,
    Group_VAL,
    Volatile_VAL,
    Inventory_VAL,
    LinkInFromDevice_VAL,
    SecurityInfo_VAL,
    PerformanceMeasurement_VAL,
    ErrorDevId_VAL,
    /// <summary>
    /// One past the last constant, 24 + 1 = 25. PropertyCategory_UNDEFINED shares this value, so it
    /// matches no named constant above.
    /// </summary>
    PropertyCategory_MAX = ErrorDevId_VAL+1,
    PropertyCategory_UNDEFINED = PropertyCategory_MAX
  }

  /// <summary>
  /// Looks up a constant by its text natively, with caseMatters choosing case-sensitive matching.
  /// The result is owned by the returned wrapper.
  /// </summary>
  static public PropertyCategory getConstantByString(string value, bool caseMatters) {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_getConstantByString__SWIG_0(value, caseMatters), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload without the case flag; the native side decides which matching applies.
  /// </summary>
  static public PropertyCategory getConstantByString(string value) {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_getConstantByString__SWIG_1(value), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the constant count from the native side; together with getConstantByIndex it allows
  /// enumerating constants by position.
  /// </summary>
  static public uint constantCount() {
    uint ret = asapicsharpPINVOKE.PropertyCategory_constantCount();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is handled natively. Each call returns a new owned wrapper, even for the same index.
  /// </summary>
  static public PropertyCategory getConstantByIndex(uint index) {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_getConstantByIndex(index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The factories from here to ErrorDevId each return a new owned wrapper for one named constant.
  /// Two calls give two distinct wrappers, and each should be disposed on its own.
  /// </summary>
  static public PropertyCategory ALL() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_ALL(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public PropertyCategory INVALID() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_INVALID(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public PropertyCategory SysInfo() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_SysInfo(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public PropertyCategory FRU() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_FRU(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public PropertyCategory Key() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_Key(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public PropertyCategory CompositeKey() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_CompositeKey(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public PropertyCategory ParentKey() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_ParentKey(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public PropertyCategory RequiredForEnumeration() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_RequiredForEnumeration(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public PropertyCategory RequiredForTests() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_RequiredForTests(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public PropertyCategory Internal() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_Internal(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public PropertyCategory ChildBusId() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_ChildBusId(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public PropertyCategory ArchitectureVersion() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_ArchitectureVersion(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public PropertyCategory Summary() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_Summary(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public PropertyCategory Profile() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_Profile(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public PropertyCategory ID() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_ID(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public PropertyCategory Tier1() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_Tier1(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public PropertyCategory Tier2() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_Tier2(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public PropertyCategory Tier3() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_Tier3(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public PropertyCategory Group() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_Group(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public PropertyCategory Volatile() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_Volatile(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public PropertyCategory Inventory() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_Inventory(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public PropertyCategory LinkInFromDevice() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_LinkInFromDevice(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public PropertyCategory SecurityInfo() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_SecurityInfo(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public PropertyCategory PerformanceMeasurement() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_PerformanceMeasurement(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Last factory, matching ErrorDevId_VAL, the final enum member before PropertyCategory_MAX.
  /// </summary>
  static public PropertyCategory ErrorDevId() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_ErrorDevId(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Converts the enum to its int value before the native call, so Key_VAL passes 4 and
  /// ErrorDevId_VAL passes 24.
  /// </summary>
  public PropertyCategory(PropertyCategory_ENUM cat) : this(asapicsharpPINVOKE.new_PropertyCategory__SWIG_3((int)cat), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds one native change record. It has no wrapper base class, so both the ownership flag and the
/// pointer live here.
/// </summary>
public class PropertyChange : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object. It is cleared before the delete, so the
  /// delete happens at most once.
  /// </summary>
  protected bool  swigCMemOwn;

  internal PropertyChange(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PropertyChange obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PropertyChange() {
    Dispose();
  }

  /// <summary>
  /// Virtual so derived wrappers can take part in disposal. It deletes only when the pointer is
  /// non-zero and owned, then zeroes the pointer so later calls do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_PropertyChange(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public string getValueStr() {
    // The value is rendered as text natively; the helper takes ownership of the returned string
    // before converting it.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.PropertyChange_getValueStr(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTime getTimeStamp() {
    // The returned DateTime is built from the native pointer with ownership true, so that object
    // owns the native timestamp it wraps.
    DateTime ret = new DateTime(asapicsharpPINVOKE.PropertyChange_getTimeStamp(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copy constructor: a new owned native record is built from other, and a null other is passed as
  /// a null pointer.
  /// </summary>
  public PropertyChange(PropertyChange other) : this(asapicsharpPINVOKE.new_PropertyChange__SWIG_1(PropertyChange.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native change notification that exposes the property before and after the change. The
/// base IPropertyChange receives the PropertyChangedUpcast pointer and the same ownership flag.
/// </summary>
public class PropertyChanged : IPropertyChange {
  private HandleRef swigCPtr;

  internal PropertyChanged(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.PropertyChangedUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PropertyChanged obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PropertyChanged() {
    Dispose();
  }

  /// <summary>
  /// Same sequence as PropertyCategory.Dispose: delete when owned, zero the pointer, suppress
  /// finalization, then let the base clear its view.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_PropertyChanged(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Returns null when the native side gives a zero pointer. Otherwise it returns a non-owning
  /// DeviceProperty, which deletes nothing on Dispose.
  /// </summary>
  public DeviceProperty oldProperty() {
    IntPtr cPtr = asapicsharpPINVOKE.PropertyChanged_oldProperty(swigCPtr);
    DeviceProperty ret = (cPtr == IntPtr.Zero) ? null : new DeviceProperty(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same null and ownership rules as oldProperty, applied to the property after the change.
  /// </summary>
  public DeviceProperty newProperty() {
    IntPtr cPtr = asapicsharpPINVOKE.PropertyChanged_newProperty(swigCPtr);
    DeviceProperty ret = (cPtr == IntPtr.Zero) ? null : new DeviceProperty(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates an empty native notification owned by this wrapper.
  /// </summary>
  public PropertyChanged() : this(asapicsharpPINVOKE.new_PropertyChanged__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy constructor that builds a new owned native notification from other.
  /// </summary>
  public PropertyChanged(PropertyChanged other) : this(asapicsharpPINVOKE.new_PropertyChanged__SWIG_1(PropertyChanged.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native log of changes. getChangeCount reports how many entries it holds, and getChangeId
/// fetches one of them as a PropertyChange.
/// </summary>
public class PropertyChangeLog : IDisposable {
  private HandleRef swigCPtr;
  protected bool  swigCMemOwn;

  internal PropertyChangeLog(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PropertyChangeLog obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PropertyChangeLog() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_PropertyChangeLog(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// 64-bit identifier read natively on each call.
  /// </summary>
  public ulong testRunModificationId() {
    ulong ret = asapicsharpPINVOKE.PropertyChangeLog_testRunModificationId(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string propertyKey() {
    // Each string accessor takes ownership of the native string through the helper and returns a
    // managed copy.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.PropertyChangeLog_propertyKey(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string name() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.PropertyChangeLog_name(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string description() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.PropertyChangeLog_description(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The count is read natively each time rather than cached here.
  /// </summary>
  public uint getChangeCount() {
    uint ret = asapicsharpPINVOKE.PropertyChangeLog_getChangeCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call returns a new owning PropertyChange wrapper, even for a changeId already fetched, so
  /// every result must be disposed or left to finalization.
  /// </summary>
  public PropertyChange getChangeId(uint changeId) {
    PropertyChange ret = new PropertyChange(asapicsharpPINVOKE.PropertyChangeLog_getChangeId(swigCPtr, changeId), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copy constructor that creates a new owned native log from other.
  /// </summary>
  public PropertyChangeLog(PropertyChangeLog other) : this(asapicsharpPINVOKE.new_PropertyChangeLog__SWIG_1(PropertyChangeLog.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A category-tree node carrying one DeviceProperty. The base ICategoryNode receives the
/// PropertyNodeUpcast pointer, and the overrides forward to the PropertyNode entry points.
/// </summary>
public class PropertyNode : ICategoryNode {
  private HandleRef swigCPtr;

  internal PropertyNode(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.PropertyNodeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PropertyNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PropertyNode() {
    Dispose();
  }

  /// <summary>
  /// Same disposal sequence as the other derived wrappers: delete the owned object, clear this
  /// pointer, then call base.Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_PropertyNode(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Returns null when the native side gives a zero pointer; otherwise it returns a non-owning
  /// DeviceProperty.
  /// </summary>
  public DeviceProperty property() {
    IntPtr cPtr = asapicsharpPINVOKE.PropertyNode_property(swigCPtr);
    DeviceProperty ret = (cPtr == IntPtr.Zero) ? null : new DeviceProperty(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ICategoryNode.TYPE type() {
    // The native integer is cast straight to ICategoryNode.TYPE with no range check, so a value
    // with no named member still comes back as an enum value.
    ICategoryNode.TYPE ret = (ICategoryNode.TYPE)asapicsharpPINVOKE.PropertyNode_type(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string name() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.PropertyNode_name(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string description() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.PropertyNode_description(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool dispatchToHandler(ICategoryHandler handler) {
    // Passes the handler's pointer to the native side, or a zero handle when handler is null. The
    // bool result is whatever the native dispatch returns.
    bool ret = asapicsharpPINVOKE.PropertyNode_dispatchToHandler(swigCPtr, ICategoryHandler.getCPtr(handler));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The copy constructor is the only public constructor; it builds a new owned native node from
  /// other.
  /// </summary>
  public PropertyNode(PropertyNode other) : this(asapicsharpPINVOKE.new_PropertyNode(PropertyNode.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
