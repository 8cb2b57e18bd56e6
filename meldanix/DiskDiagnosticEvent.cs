/*
 * Wraps a native disk diagnostic event object behind a managed, disposable handle. Construction
 * passes a values array to the native side and takes ownership of the object it returns. The
 * accessors then pass the held handle to native calls for the pass flag, the timestamp and the
 * disk description strings. Dispose, called directly or from the finalizer, frees the native
 * object at most once and leaves a zero handle behind.
 */
namespace meldanix {
using System;
using System.Runtime.InteropServices;

public class DiskDiagnosticEvent : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DiskDiagnosticEvent(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer rather than this
  /// method throwing.
  /// </summary>
  internal static HandleRef getCPtr(DiskDiagnosticEvent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DiskDiagnosticEvent() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Ownership is cleared before the delete so that a second Dispose or the finalizer cannot
      // free the same object twice; wrappers that do not own their object only drop the handle.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        oswindowscsharpPINVOKE.delete_DiskDiagnosticEvent(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public DiskDiagnosticEvent(SWIGTYPE_p_meldanix__ArrayTpcd__MELDANIXValue_t values) : this(oswindowscsharpPINVOKE.new_DiskDiagnosticEvent(SWIGTYPE_p_meldanix__ArrayTpcd__MELDANIXValue_t.getCPtr(values)), true) {
    if (oswindowscsharpPINVOKE.SWIGPendingException.Pending) throw oswindowscsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static SWIGTYPE_p_libOSWindows__QueryParameters queryParameters() {
    SWIGTYPE_p_libOSWindows__QueryParameters ret = new SWIGTYPE_p_libOSWindows__QueryParameters(oswindowscsharpPINVOKE.DiskDiagnosticEvent_queryParameters(), false);
    return ret;
  }

  public bool passed() {
    bool ret = oswindowscsharpPINVOKE.DiskDiagnosticEvent_passed(swigCPtr);
    return ret;
  }

  public EventDateTime dateTime() {
    EventDateTime ret = new EventDateTime(oswindowscsharpPINVOKE.DiskDiagnosticEvent_dateTime(swigCPtr), true);
    return ret;
  }

  public string diskFriendlyName() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(oswindowscsharpPINVOKE.DiskDiagnosticEvent_diskFriendlyName(swigCPtr), true).ToString();
    return ret;
  }

  public string diskHardwareId() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(oswindowscsharpPINVOKE.DiskDiagnosticEvent_diskHardwareId(swigCPtr), true).ToString();
    return ret;
  }

  public string diskVolumeNames() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(oswindowscsharpPINVOKE.DiskDiagnosticEvent_diskVolumeNames(swigCPtr), true).ToString();
    return ret;
  }
}

}
