/*
 * Wraps a native diagnostic-events object behind a handle and forwards each call through
 * oswindowscsharpPINVOKE. instance() returns a non-owning wrapper. Memory and disk events are each
 * reached through separate find, count and indexed-access calls.
 */
using System;
using System.Runtime.InteropServices;

namespace meldanix {
public class VistaDiagnosticEvents : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. It is cleared before deletion, so a repeat
  /// Dispose or the finalizer skips the delete.
  /// </summary>
  protected bool swigCMemOwn;
  
  internal VistaDiagnosticEvents(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(VistaDiagnosticEvents obj) {
    // A null wrapper maps to a zero handle instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~VistaDiagnosticEvents() {
    Dispose();
  }
  
  public virtual void Dispose() {
    // The lock stops concurrent Dispose calls from both seeing ownership set.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        oswindowscsharpPINVOKE.delete_VistaDiagnosticEvents(swigCPtr);
      }
      // The handle is zeroed even when not owned, so later calls pass a zero pointer.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }
  
  public static VistaDiagnosticEvents instance() {
    // With ownership false, disposing this wrapper never deletes the native object.
    VistaDiagnosticEvents ret = new VistaDiagnosticEvents(oswindowscsharpPINVOKE.VistaDiagnosticEvents_instance(), false);
    return ret;
  }

  public void findMemoryDiagnosticEvents() {
    oswindowscsharpPINVOKE.VistaDiagnosticEvents_findMemoryDiagnosticEvents(swigCPtr);
  }

  public uint memoryDiagnosticEventCount() {
    uint ret = oswindowscsharpPINVOKE.VistaDiagnosticEvents_memoryDiagnosticEventCount(swigCPtr);
    return ret;
  }

  public MemoryDiagnosticEvent memoryDiagnosticEvent(uint index) {
    // The element wrapper is non-owning, and the index is not range-checked here.
    MemoryDiagnosticEvent ret = new MemoryDiagnosticEvent(oswindowscsharpPINVOKE.VistaDiagnosticEvents_memoryDiagnosticEvent(swigCPtr, index), false);
    return ret;
  }

  public void findDiskDiagnosticEvents() {
    oswindowscsharpPINVOKE.VistaDiagnosticEvents_findDiskDiagnosticEvents(swigCPtr);
  }

  public uint diskDiagnosticEventCount() {
    uint ret = oswindowscsharpPINVOKE.VistaDiagnosticEvents_diskDiagnosticEventCount(swigCPtr);
    return ret;
  }

  public DiskDiagnosticEvent diskDiagnosticEvent(uint index) {
    DiskDiagnosticEvent ret = new DiskDiagnosticEvent(oswindowscsharpPINVOKE.VistaDiagnosticEvents_diskDiagnosticEvent(swigCPtr, index), false);
    return ret;
  }

}

}
