/*
 * Wraps one native key/value pair. The public constructor creates a native item and owns it, and
 * items returned by AppStateItemList.get also arrive owning their pointer. key and value each read
 * a string back through a native call, convert it with MeldanixStringHelper and rethrow any
 * pending exception.
 */
using System;
using System.Runtime.InteropServices;

namespace Meldanix.DataStore {

public class AppStateItem : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AppStateItem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AppStateItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AppStateItem() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Deletes only when a pointer is held and this wrapper owns it. The flag is cleared first,
      // so the delete runs at most once even if Dispose is called again.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        datastorecsharpPINVOKE.delete_AppStateItem(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Both strings go straight to the native constructor, and this wrapper owns the resulting
  /// object.
  /// </summary>
  public AppStateItem(string key, string value) : this(datastorecsharpPINVOKE.new_AppStateItem(key, value), true) {
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public string key() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.AppStateItem_key(swigCPtr), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string value() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.AppStateItem_value(swigCPtr), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
