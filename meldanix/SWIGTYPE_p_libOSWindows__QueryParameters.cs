/*
 * Holds a native pointer in a HandleRef so that interop code can pass it to native calls.
 */
namespace meldanix {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_libOSWindows__QueryParameters {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_libOSWindows__QueryParameters(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_libOSWindows__QueryParameters() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_libOSWindows__QueryParameters obj) {
    // A null wrapper maps to a zero pointer, so callers may pass null on to native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
