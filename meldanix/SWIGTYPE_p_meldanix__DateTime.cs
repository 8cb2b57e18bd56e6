/*
 * Carries a native pointer as an opaque handle for interop calls.
 */
namespace meldanix {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_meldanix__DateTime {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__DateTime(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__DateTime() {
    // With no pointer supplied, the handle is zero and tied to no object, the same value getCPtr
    // returns for null.
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__DateTime obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
