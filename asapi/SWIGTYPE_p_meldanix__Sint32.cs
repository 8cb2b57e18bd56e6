/*
 * Carries a native pointer it does not own; the HandleRef keeps this wrapper from being collected
 * while a native call is using the pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace asapi {

public class SWIGTYPE_p_meldanix__Sint32 {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__Sint32(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__Sint32() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__Sint32 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
