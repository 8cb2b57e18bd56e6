/*
 * Wraps a native memory diagnostic event, created from a values array and owned by the wrapper
 * until disposed. Its accessors pass the stored handle to native getters for the pass flag, a
 * timestamp, the test duration and the counts of tested, untested and bad pages. Dispose, also
 * reached through the finalizer, deletes the native object only while the wrapper still owns it.
 */
namespace meldanix {
using System;
using System.Runtime.InteropServices;

public class MemoryDiagnosticEvent : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MemoryDiagnosticEvent(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MemoryDiagnosticEvent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MemoryDiagnosticEvent() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        oswindowscsharpPINVOKE.delete_MemoryDiagnosticEvent(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public MemoryDiagnosticEvent(SWIGTYPE_p_meldanix__ArrayTpcd__MELDANIXValue_t values) : this(oswindowscsharpPINVOKE.new_MemoryDiagnosticEvent(SWIGTYPE_p_meldanix__ArrayTpcd__MELDANIXValue_t.getCPtr(values)), true) {
    if (oswindowscsharpPINVOKE.SWIGPendingException.Pending) throw oswindowscsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static SWIGTYPE_p_libOSWindows__QueryParameters queryParameters() {
    // The returned wrapper is built with ownership false, so disposing it leaves the native query
    // parameters in place.
    SWIGTYPE_p_libOSWindows__QueryParameters ret = new SWIGTYPE_p_libOSWindows__QueryParameters(oswindowscsharpPINVOKE.MemoryDiagnosticEvent_queryParameters(), false);
    return ret;
  }

  public bool passed() {
    bool ret = oswindowscsharpPINVOKE.MemoryDiagnosticEvent_passed(swigCPtr);
    return ret;
  }

  public EventDateTime dateTime() {
    // Each call yields a new owning EventDateTime, which frees its native timestamp when disposed
    // or finalized.
    EventDateTime ret = new EventDateTime(oswindowscsharpPINVOKE.MemoryDiagnosticEvent_dateTime(swigCPtr), true);
    return ret;
  }

  public uint testDuration() {
    uint ret = oswindowscsharpPINVOKE.MemoryDiagnosticEvent_testDuration(swigCPtr);
    return ret;
  }

  public uint numberPagesTested() {
    uint ret = oswindowscsharpPINVOKE.MemoryDiagnosticEvent_numberPagesTested(swigCPtr);
    return ret;
  }

  public uint numberPagesUntested() {
    uint ret = oswindowscsharpPINVOKE.MemoryDiagnosticEvent_numberPagesUntested(swigCPtr);
    return ret;
  }

  public uint numberBadPages() {
    uint ret = oswindowscsharpPINVOKE.MemoryDiagnosticEvent_numberBadPages(swigCPtr);
    return ret;
  }
}

}
