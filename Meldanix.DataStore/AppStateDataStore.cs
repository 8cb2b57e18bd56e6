/*
 * Wraps a native key/value store through P/Invoke calls on datastorecsharpPINVOKE. Each instance
 * holds a pointer to a native object and a flag saying whether this wrapper must free it. Every
 * public method passes that pointer to one native entry point, then checks for a pending exception
 * and throws it before returning anything. Entries carry a key, data and an optional group, and
 * can be counted or listed either whole or per group. Dispose, called directly or from the
 * finalizer, deletes the native object at most once and leaves the wrapper holding a zero pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Meldanix.DataStore {

public class AppStateDataStore : IDisposable {
  /// <summary>
  /// The native pointer is wrapped in a HandleRef with this wrapper as its owner, so the wrapper
  /// stays reachable while a call that uses the pointer is running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. It is cleared before the delete so
  /// that a second Dispose cannot free the object again.
  /// </summary>
  protected bool swigCMemOwn;

  internal AppStateDataStore(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AppStateDataStore obj) {
    // A null wrapper maps to a zero pointer, so callers such as the copy constructor can pass null
    // straight through to native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AppStateDataStore() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes an explicit Dispose against the finalizer or another thread. After the
    // first pass the handle is zero, so later calls skip the delete and only reset the handle.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        datastorecsharpPINVOKE.delete_AppStateDataStore(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // With the native side released and the handle zeroed, the finalizer has nothing left to do.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The wrapper created here owns the new native object and deletes it in Dispose.
  /// </summary>
  public AppStateDataStore() : this(datastorecsharpPINVOKE.new_AppStateDataStore__SWIG_0(), true) {
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void insert(string key, string data, string group) {
    datastorecsharpPINVOKE.AppStateDataStore_insert__SWIG_0(swigCPtr, key, data, group);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works like the three-argument insert but takes no group argument, and it calls a separate
  /// native entry point.
  /// </summary>
  public void insert(string key, string data) {
    datastorecsharpPINVOKE.AppStateDataStore_insert__SWIG_1(swigCPtr, key, data);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public string data(string key) {
    // The native result is wrapped by MeldanixStringHelper and converted with ToString before the
    // pending-exception check runs.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.AppStateDataStore_data(swigCPtr, key), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool contains(string key) {
    bool ret = datastorecsharpPINVOKE.AppStateDataStore_contains(swigCPtr, key);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void remove(string key) {
    datastorecsharpPINVOKE.AppStateDataStore_remove(swigCPtr, key);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void close() {
    datastorecsharpPINVOKE.AppStateDataStore_close(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isClosed() {
    bool ret = datastorecsharpPINVOKE.AppStateDataStore_isClosed(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_meldanix__DateTime entryTime(string key) {
    // The returned wrapper is created with ownership set to true.
    SWIGTYPE_p_meldanix__DateTime ret = new SWIGTYPE_p_meldanix__DateTime(datastorecsharpPINVOKE.AppStateDataStore_entryTime(swigCPtr, key), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string group(string key) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.AppStateDataStore_group(swigCPtr, key), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int count(string group) {
    int ret = datastorecsharpPINVOKE.AppStateDataStore_count__SWIG_0(swigCPtr, group);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload takes no group argument and uses its own native entry point, unlike
  /// count(group).
  /// </summary>
  public int count() {
    int ret = datastorecsharpPINVOKE.AppStateDataStore_count__SWIG_1(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AppStateItemList getItems(string group) {
    // The list is created with ownership set, so disposing it deletes the native list. Items read
    // from the list are separate wrappers that must be disposed on their own.
    AppStateItemList ret = new AppStateItemList(datastorecsharpPINVOKE.AppStateDataStore_getItems__SWIG_0(swigCPtr, group), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AppStateItemList getItems() {
    AppStateItemList ret = new AppStateItemList(datastorecsharpPINVOKE.AppStateDataStore_getItems__SWIG_1(swigCPtr), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool checkValidity(meldanix.MeldanixStringReference errorMessage) {
    // errorMessage reaches native code as the pointer returned by
    // MeldanixStringReference.getNativePtr.
    bool ret = datastorecsharpPINVOKE.AppStateDataStore_checkValidity(swigCPtr, meldanix.MeldanixStringReference.getNativePtr(errorMessage));
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null dataStore becomes a zero pointer through getCPtr. The new wrapper owns whatever native
  /// object the copy call returns.
  /// </summary>
  public AppStateDataStore(AppStateDataStore dataStore) : this(datastorecsharpPINVOKE.new_AppStateDataStore__SWIG_1(AppStateDataStore.getCPtr(dataStore)), true) {
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public AppStateDataStore operatorAssign(AppStateDataStore rhs) {
    // Created with ownership false, so disposing the returned wrapper never deletes the native
    // object it points to.
    AppStateDataStore ret = new AppStateDataStore(datastorecsharpPINVOKE.AppStateDataStore_operatorAssign(swigCPtr, AppStateDataStore.getCPtr(rhs)), false);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
