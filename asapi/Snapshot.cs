/*
 * Wraps a native snapshot of devices together with its time stamp and locale. Snapshots created
 * here are owned by this wrapper, and devices are read one at a time by index alongside
 * deviceCount().
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class Snapshot : IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Snapshot(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Snapshot obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Snapshot() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_Snapshot(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a native snapshot owned by this wrapper, so Dispose or the finalizer deletes it.
  /// </summary>
  public Snapshot() : this(asapicsharpPINVOKE.new_Snapshot__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint deviceCount() {
    uint ret = asapicsharpPINVOKE.Snapshot_deviceCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is passed to native code without a check here. A zero pointer from native code
  /// becomes null; otherwise the result is a Device wrapper that does not own the native device.
  /// </summary>
  public Device deviceAtIndex(uint index) {
    IntPtr cPtr = asapicsharpPINVOKE.Snapshot_deviceAtIndex(swigCPtr, index);
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike deviceAtIndex, this result wrapper is created with ownership true for the native value
  /// it receives; locale() does the same.
  /// </summary>
  public DateTime timeStamp() {
    DateTime ret = new DateTime(asapicsharpPINVOKE.Snapshot_timeStamp(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AsapiLocale locale() {
    AsapiLocale ret = new AsapiLocale(asapicsharpPINVOKE.Snapshot_locale(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// save and remove act on the native snapshot only; the managed wrapper and its ownership flag
  /// stay unchanged.
  /// </summary>
  public void save() {
    asapicsharpPINVOKE.Snapshot_save(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void remove() {
    asapicsharpPINVOKE.Snapshot_remove(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a native copy of other that the new wrapper owns; a null other passes a zero handle to
  /// the native copy.
  /// </summary>
  public Snapshot(Snapshot other) : this(asapicsharpPINVOKE.new_Snapshot__SWIG_1(Snapshot.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
