/*
 * Wraps a native list of AppStateItem entries, such as the one returned by
 * AppStateDataStore.getItems. Entries are read by index through size and get, and each read checks
 * for a pending native exception.
 */
using System;
using System.Runtime.InteropServices;

namespace Meldanix.DataStore {

public class AppStateItemList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AppStateItemList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AppStateItemList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AppStateItemList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Deleting the list here does not dispose AppStateItem wrappers already obtained from get.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        datastorecsharpPINVOKE.delete_AppStateItemList(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The count comes back as uint, so callers looping with an int index need a cast.
  /// </summary>
  public uint size() {
    uint ret = datastorecsharpPINVOKE.AppStateItemList_size(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AppStateItem get(uint index) {
    // Each call creates a new wrapper that owns its pointer, so every item returned here needs its
    // own Dispose.
    AppStateItem ret = new AppStateItem(datastorecsharpPINVOKE.AppStateItemList_get(swigCPtr, index), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a native list that this wrapper owns.
  /// </summary>
  public AppStateItemList() : this(datastorecsharpPINVOKE.new_AppStateItemList(), true) {
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
