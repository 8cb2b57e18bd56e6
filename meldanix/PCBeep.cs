/*
 * Wraps a native beep object reached through P/Invoke calls, keeping its pointer in a HandleRef
 * and freeing it in Dispose or the finalizer when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace meldanix {

public class PCBeep : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PCBeep(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PCBeep obj) {
    // A null wrapper maps to a zero handle for the native call.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PCBeep() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // Ownership is cleared before deleting and the handle zeroed after, so a later Dispose or
        // finalizer run skips the native delete.
        swigCMemOwn = false;
        oswindowscsharpPINVOKE.delete_PCBeep(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public bool beep(ushort freq, uint duration) {
    bool ret = oswindowscsharpPINVOKE.PCBeep_beep(swigCPtr, freq, duration);
    return ret;
  }

  public PCBeep() : this(oswindowscsharpPINVOKE.new_PCBeep(), true) {
  }

}

}
