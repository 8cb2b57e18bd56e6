/*
 * Carries an opaque native date-time pointer so it can move between native calls. It has no
 * members to read the value and no Dispose or ownership flag, so it never frees the pointer
 * itself.
 */
namespace Meldanix.DataStore {

public class SWIGTYPE_p_meldanix__DateTime {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The second argument is neither stored nor used.
  /// </summary>
  internal SWIGTYPE_p_meldanix__DateTime(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// This gives a zero handle, for subclasses that have no native pointer yet.
  /// </summary>
  protected SWIGTYPE_p_meldanix__DateTime() {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_meldanix__DateTime obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

}
