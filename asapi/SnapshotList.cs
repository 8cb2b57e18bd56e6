/*
 * Wraps a native snapshot list that each public constructor creates and then owns; size and get
 * read from it, and Dispose or the finalizer deletes it. After every native call, any pending
 * native exception is rethrown as a managed exception.
 */
using System;
using System.Runtime.InteropServices;

namespace asapi {

public class SnapshotList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SnapshotList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SnapshotList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SnapshotList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Only an owned, non-zero pointer is deleted, and the flag is cleared first, so a second
      // Dispose call (for example from the finalizer) cannot delete the list again.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_SnapshotList(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public SnapshotList() : this(asapicsharpPINVOKE.new_SnapshotList__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint size() {
    uint ret = asapicsharpPINVOKE.SnapshotList_size(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Snapshot get(uint index) {
    Snapshot ret = new Snapshot(asapicsharpPINVOKE.SnapshotList_get(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a native copy of another list; a null other is passed on as a zero handle.
  /// </summary>
  public SnapshotList(SnapshotList other) : this(asapicsharpPINVOKE.new_SnapshotList__SWIG_1(SnapshotList.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
