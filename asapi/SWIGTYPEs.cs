/*
 * Holds pointers to native types that the wrapper layer passes around without exposing their
 * members: each class stores one IntPtr in a HandleRef and offers only getCPtr to read it back.
 * None of these classes implements IDisposable or has a finalizer, so collecting a wrapper
 * releases nothing native, and the native object must stay alive for as long as any wrapper of it
 * is used.
 */
namespace asapi {
    using System;
    using System.Runtime.InteropServices;

/// <summary>
/// The opaque native types that sort before SWIGTYPE_p_meldanix__StateManager (the rest are in
/// asapi.cs): each wraps a pointer it does not own.
/// </summary>
public class SWIGTYPE_p_asapi5__TestRun {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_asapi5__TestRun(IntPtr cPtr, bool futureUse) {
    // The wrapper is the HandleRef's owner, which keeps it reachable while a platform call holds
    // the handle.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives a subclass a zero handle with no owner object; getCPtr then returns IntPtr.Zero for it.
  /// </summary>
  protected SWIGTYPE_p_asapi5__TestRun() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Static so that a null reference can be passed: it becomes a zero handle rather than a
  /// NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_asapi5__TestRun obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Wrappers use default reference equality, so two made from one pointer are unequal; compare the
/// Handle of each getCPtr result to test for the same native object.
/// </summary>
public class SWIGTYPE_p_f_r_q_const__meldanix__String_p_void__bool {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_r_q_const__meldanix__String_p_void__bool(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_r_q_const__meldanix__String_p_void__bool() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Null gives a zero handle; any other wrapper returns its stored handle unchanged, zero
  /// included.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_f_r_q_const__meldanix__String_p_void__bool obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_meldanix__ArrayTasapi5__TestResult_t {
  private HandleRef swigCPtr;

  /// <summary>
  /// There is no null check: a wrapper around IntPtr.Zero can exist, and getCPtr then cannot tell
  /// it apart from a null reference.
  /// </summary>
  internal SWIGTYPE_p_meldanix__ArrayTasapi5__TestResult_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__ArrayTasapi5__TestResult_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__ArrayTasapi5__TestResult_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_meldanix__ArrayTasapi5__TestRun_const_p_t {
  /// <summary>
  /// Assigned only in the constructors and never changed, so reading it from several threads needs
  /// no lock.
  /// </summary>
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__ArrayTasapi5__TestRun_const_p_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__ArrayTasapi5__TestRun_const_p_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__ArrayTasapi5__TestRun_const_p_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Accepts whatever IntPtr the internal constructor receives; nothing checks that it points at an
/// object of the expected kind.
/// </summary>
public class SWIGTYPE_p_meldanix__ArrayTpcd__String_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__ArrayTpcd__String_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__ArrayTpcd__String_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__ArrayTpcd__String_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_meldanix__ArrayTunsigned_int_t {
  /// <summary>
  /// Private, so a subclass cannot store a real pointer here; it must keep its own handle, since
  /// the protected constructor fixes this one at zero.
  /// </summary>
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__ArrayTunsigned_int_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__ArrayTunsigned_int_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__ArrayTunsigned_int_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_meldanix__CapabilityImp {
  private HandleRef swigCPtr;

  /// <summary>
  /// Building the wrapper makes no native call; the native object is first touched when the handle
  /// reaches a platform call.
  /// </summary>
  internal SWIGTYPE_p_meldanix__CapabilityImp(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__CapabilityImp() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Returns the HandleRef struct by value, so changing the copy does not alter the wrapper.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__CapabilityImp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_meldanix__DeviceImp {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__DeviceImp(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The HandleRef's wrapper is null here, not this, so the handle keeps nothing reachable.
  /// </summary>
  protected SWIGTYPE_p_meldanix__DeviceImp() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__DeviceImp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_meldanix__Language {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__Language(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__Language() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__Language obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Unlike the disposable wrappers of this namespace, it has no finalizer: collecting this object
/// drops only its managed HandleRef.
/// </summary>
public class SWIGTYPE_p_meldanix__ManagedArrayTasapi5__ScriptSystemObject_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__ManagedArrayTasapi5__ScriptSystemObject_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__ManagedArrayTasapi5__ScriptSystemObject_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__ManagedArrayTasapi5__ScriptSystemObject_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_meldanix__ManagedArrayTasapi5__TestRunSpec_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__ManagedArrayTasapi5__TestRunSpec_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__ManagedArrayTasapi5__TestRunSpec_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Yields IntPtr.Zero for null, so a native parameter of this kind can be passed as null from C#.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__ManagedArrayTasapi5__TestRunSpec_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_meldanix__ManagedArrayTasapi5__TestSet_t {
  private HandleRef swigCPtr;

  /// <summary>
  /// Holds the pointer as given for the wrapper's whole life; there is no method to replace or
  /// clear it.
  /// </summary>
  internal SWIGTYPE_p_meldanix__ManagedArrayTasapi5__TestSet_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__ManagedArrayTasapi5__TestSet_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__ManagedArrayTasapi5__TestSet_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Which platform calls accept this handle is fixed by their declarations, not by this class, which
/// has no members of its own to call.
/// </summary>
public class SWIGTYPE_p_meldanix__ManagedOrderedHashTableTpcd__String_asapi5__ScriptTestSetting_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__ManagedOrderedHashTableTpcd__String_asapi5__ScriptTestSetting_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__ManagedOrderedHashTableTpcd__String_asapi5__ScriptTestSetting_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// The Wrapper of the returned handle is this object for pointer-built instances and null for
  /// instances made by the protected constructor.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__ManagedOrderedHashTableTpcd__String_asapi5__ScriptTestSetting_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Not sealed: it can be subclassed through the protected constructor, though the subclass then
/// starts with a zero handle here.
/// </summary>
public class SWIGTYPE_p_meldanix__MessageBox2CancelMessage {
  private HandleRef swigCPtr;

  /// <summary>
  /// A pointer wrapped here must stay valid for every later use of the handle, as nothing in this
  /// class extends the native object's life.
  /// </summary>
  internal SWIGTYPE_p_meldanix__MessageBox2CancelMessage(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__MessageBox2CancelMessage() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__MessageBox2CancelMessage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_meldanix__MessageBox2Request {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__MessageBox2Request(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__MessageBox2Request() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__MessageBox2Request obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_meldanix__MessageBox2RequestMessage {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__MessageBox2RequestMessage(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__MessageBox2RequestMessage() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__MessageBox2RequestMessage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_meldanix__ModuleImp {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__ModuleImp(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Used by a subclass that has no native pointer yet; getCPtr on such an instance gives a zero
  /// handle whose Wrapper is null.
  /// </summary>
  protected SWIGTYPE_p_meldanix__ModuleImp() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__ModuleImp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_meldanix__Mutex {
  private HandleRef swigCPtr;

  /// <summary>
  /// The wrapper object is not registered anywhere, so it may be collected as soon as no managed
  /// reference or call holds it.
  /// </summary>
  internal SWIGTYPE_p_meldanix__Mutex(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__Mutex() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__Mutex obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_meldanix__OperatingSystemSet {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__OperatingSystemSet(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__OperatingSystemSet() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Null and a zero-pointer wrapper both give IntPtr.Zero, so callers that must tell them apart
  /// check for null first.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__OperatingSystemSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_meldanix__OrderedHashTableTpcd__String_asapi5__DeviceToTest_t {
  private HandleRef swigCPtr;

  /// <summary>
  /// Nothing ties this wrapper to an owner of the native object; deleting that object is left to
  /// code outside this class.
  /// </summary>
  internal SWIGTYPE_p_meldanix__OrderedHashTableTpcd__String_asapi5__DeviceToTest_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__OrderedHashTableTpcd__String_asapi5__DeviceToTest_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__OrderedHashTableTpcd__String_asapi5__DeviceToTest_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_meldanix__OrderedHashTableTpcd__String_asapi5__TestToRun_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__OrderedHashTableTpcd__String_asapi5__TestToRun_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__OrderedHashTableTpcd__String_asapi5__TestToRun_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Follows the same null-to-zero rule as the other holders; the returned handle can go straight
  /// to any platform call that expects this kind.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__OrderedHashTableTpcd__String_asapi5__TestToRun_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_meldanix__OrderedHashTableTpcd__String_meldanix__DeviceImp_const_p_t {
  private HandleRef swigCPtr;

  /// <summary>
  /// Built only from a pointer, never from another wrapper: there is no copy constructor, so
  /// sharing a wrapper means passing the same instance.
  /// </summary>
  internal SWIGTYPE_p_meldanix__OrderedHashTableTpcd__String_meldanix__DeviceImp_const_p_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__OrderedHashTableTpcd__String_meldanix__DeviceImp_const_p_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__OrderedHashTableTpcd__String_meldanix__DeviceImp_const_p_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// getCPtr is internal, so code outside this assembly can hold this wrapper but can never read its
/// pointer.
/// </summary>
public class SWIGTYPE_p_meldanix__OrderedHashTableTpcd__String_meldanix__TestImp_const_p_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__OrderedHashTableTpcd__String_meldanix__TestImp_const_p_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__OrderedHashTableTpcd__String_meldanix__TestImp_const_p_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__OrderedHashTableTpcd__String_meldanix__TestImp_const_p_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_meldanix__ParameterImp {
  private HandleRef swigCPtr;

  /// <summary>
  /// Throws nothing and accepts IntPtr.Zero, so a zero pointer from native code still becomes a
  /// non-null wrapper.
  /// </summary>
  internal SWIGTYPE_p_meldanix__ParameterImp(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__ParameterImp() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__ParameterImp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_meldanix__PropertyCategoryImp {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__PropertyCategoryImp(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__PropertyCategoryImp() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// An instance built with the protected constructor returns a handle whose Wrapper is null and
  /// whose Handle is zero.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__PropertyCategoryImp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_meldanix__PropertyImp {
  private HandleRef swigCPtr;

  /// <summary>
  /// Construction has no side effects, so wrapping the same pointer repeatedly only produces
  /// distinct objects.
  /// </summary>
  internal SWIGTYPE_p_meldanix__PropertyImp(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__PropertyImp() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__PropertyImp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_meldanix__SharedPointerTpcd__StateManager_t {
  private HandleRef swigCPtr;

  /// <summary>
  /// The HandleRef is created here with this as its owner, so getCPtr results from this instance
  /// carry a reference back to it.
  /// </summary>
  internal SWIGTYPE_p_meldanix__SharedPointerTpcd__StateManager_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__SharedPointerTpcd__StateManager_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__SharedPointerTpcd__StateManager_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_meldanix__SmartPointersTpcd__AlertImp_t__SharedPointer {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__SmartPointersTpcd__AlertImp_t__SharedPointer(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__SmartPointersTpcd__AlertImp_t__SharedPointer() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Hands out the stored HandleRef, or a zero one for null, and never a raw IntPtr.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__SmartPointersTpcd__AlertImp_t__SharedPointer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
