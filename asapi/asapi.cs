/*
 * Gives each of several native pointer types its own managed class, so interop code can carry an
 * address around without knowing what it points to. Each class holds one HandleRef, built from an
 * IntPtr passed to its internal constructor. Its static getCPtr turns an instance, or null, back
 * into a HandleRef for a native call. The classes share no state, have no members other than that
 * pointer, and nothing here frees the memory the pointer refers to.
 */
namespace asapi {
    using System;
    using System.Runtime.InteropServices;
    
/// <summary>
/// Holds an address without exposing the native object's fields. Because each pointer kind has its
/// own class, an address of one kind cannot be passed where a method expects another kind.
/// </summary>
public class SWIGTYPE_p_meldanix__StateManager {
  /// <summary>
  /// Pairs the raw address with this wrapper object. When the HandleRef is passed to a platform
  /// invoke call, the garbage collector keeps the wrapper alive until that call returns.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Only code in this assembly can build a wrapper from a raw address. The address is stored
  /// exactly as given, and a zero IntPtr yields a wrapper whose native pointer is null.
  /// </summary>
  internal SWIGTYPE_p_meldanix__StateManager(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets subclasses build an empty wrapper whose address is IntPtr.Zero and whose wrapper
  /// reference is null, so nothing is kept alive on its behalf.
  /// </summary>
  protected SWIGTYPE_p_meldanix__StateManager() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Maps a null wrapper to a zero HandleRef so a native call receives a null pointer rather than
  /// throwing. Any other instance returns its stored handle unchanged, so a wrapper made from a
  /// zero IntPtr also gives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__StateManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Same layout and rules as the class above, typed for a different native pointer so the two cannot
/// be swapped in a call.
/// </summary>
public class SWIGTYPE_p_meldanix__Table {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__Table(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__Table() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__Table obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_meldanix__TestImp {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__TestImp(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__TestImp() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__TestImp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_meldanix__TestRunEventImp {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__TestRunEventImp(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__TestRunEventImp() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__TestRunEventImp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_meldanix__TipImp {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__TipImp(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__TipImp() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__TipImp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Same pattern again: the instance carries only an address, and its value can only be read or
/// written through native calls that take this handle.
/// </summary>
public class SWIGTYPE_p_meldanix__Uint32 {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__Uint32(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__Uint32() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__Uint32 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_meldanix__Uint64 {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__Uint64(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__Uint64() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__Uint64 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_meldanix__ValueImp {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__ValueImp(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__ValueImp() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__ValueImp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Follows the same pattern; getCPtr yields a zero HandleRef for null, just as the other classes
/// do.
/// </summary>
public class SWIGTYPE_p_meldanix__VersionImp {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__VersionImp(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__VersionImp() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__VersionImp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_meldanix__XmlElement {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__XmlElement(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__XmlElement() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__XmlElement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Same pattern, kept separate from the class above it so that each native signature accepts only
/// its own pointer kind.
/// </summary>
public class SWIGTYPE_p_meldanix__XmlNode {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__XmlNode(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__XmlNode() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__XmlNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_p_char {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_char(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_char() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_char obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Same pattern; the wrapper stores the address only and never copies or reads the value behind it.
/// </summary>
public class SWIGTYPE_p_unsigned_int {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_unsigned_int(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_unsigned_int() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_unsigned_int obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_unsigned_short {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_unsigned_short(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_unsigned_short() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_unsigned_short obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// The last class in the file follows the same construction and null-to-zero rule, and like the
/// rest it never releases the address it holds.
/// </summary>
public class SWIGTYPE_p_void {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
