/*
 * Exposes a native event timestamp as a disposable managed wrapper. Each getter passes the held
 * handle to a native call that returns one calendar or clock field as an unsigned integer. An
 * instance can own its native object, as when it is built from a date value or returned by an
 * event's dateTime accessor. In that case Dispose or the finalizer deletes the native object once.
 */
namespace meldanix {
using System;
using System.Runtime.InteropServices;

public class EventDateTime : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EventDateTime(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EventDateTime obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EventDateTime() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        oswindowscsharpPINVOKE.delete_EventDateTime(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public EventDateTime(SWIGTYPE_p_meldanix__DateTime time) : this(oswindowscsharpPINVOKE.new_EventDateTime(SWIGTYPE_p_meldanix__DateTime.getCPtr(time)), true) {
    // An error raised natively while building the timestamp is stored as pending and rethrown here
    // as a managed exception.
    if (oswindowscsharpPINVOKE.SWIGPendingException.Pending) throw oswindowscsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_meldanix__DateTime meldanixDateTime() {
    // The result does not own its pointer, so disposing it does not free data held by this
    // timestamp.
    SWIGTYPE_p_meldanix__DateTime ret = new SWIGTYPE_p_meldanix__DateTime(oswindowscsharpPINVOKE.EventDateTime_meldanixDateTime(swigCPtr), false);
    return ret;
  }

  public uint year() {
    uint ret = oswindowscsharpPINVOKE.EventDateTime_year(swigCPtr);
    return ret;
  }

  public uint month() {
    uint ret = oswindowscsharpPINVOKE.EventDateTime_month(swigCPtr);
    return ret;
  }

  public uint day() {
    uint ret = oswindowscsharpPINVOKE.EventDateTime_day(swigCPtr);
    return ret;
  }

  public uint hour() {
    uint ret = oswindowscsharpPINVOKE.EventDateTime_hour(swigCPtr);
    return ret;
  }

  public uint minute() {
    uint ret = oswindowscsharpPINVOKE.EventDateTime_minute(swigCPtr);
    return ret;
  }

  public uint second() {
    uint ret = oswindowscsharpPINVOKE.EventDateTime_second(swigCPtr);
    return ret;
  }
}

}
