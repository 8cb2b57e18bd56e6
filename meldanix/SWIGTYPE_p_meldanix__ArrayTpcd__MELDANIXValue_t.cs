/*
 * Wraps a native pointer as an opaque handle that interop calls can pass along.
 */
namespace meldanix {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_meldanix__ArrayTpcd__MELDANIXValue_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__ArrayTpcd__MELDANIXValue_t(IntPtr cPtr, bool futureUse) {
    // Pairing the pointer with this wrapper keeps the wrapper from being collected while a native
    // call is using the handle.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__ArrayTpcd__MELDANIXValue_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__ArrayTpcd__MELDANIXValue_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
