/*
 * Holds a native pointer in a HandleRef without ever freeing it; getCPtr passes it back to native
 * calls and turns a null wrapper into a zero handle.
 */
using System;
using System.Runtime.InteropServices;

namespace asapi {

public class SWIGTYPE_p_meldanix__ArrayTpcd__Uint32_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__ArrayTpcd__Uint32_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__ArrayTpcd__Uint32_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__ArrayTpcd__Uint32_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
