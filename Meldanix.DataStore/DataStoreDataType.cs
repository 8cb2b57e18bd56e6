/*
 * Wraps a native data-type object and forwards each query to a matching native entry point in
 * datastorecsharpPINVOKE. Every call passes swigCPtr and then checks SWIGPendingException,
 * rethrowing any error the native side recorded. Dispose deletes the native object once, and only
 * if this wrapper owns it. The finalizer goes through the same path.
 */
namespace Meldanix.DataStore {
using meldanix;

public class DataStoreDataType : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; a wrapper built with false leaves it alone.
  /// </summary>
  protected bool swigCMemOwn;

  internal DataStoreDataType(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef keeps this wrapper reachable until any native call that received the handle has
    // returned.
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(DataStoreDataType obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer instead of C#
    // throwing.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~DataStoreDataType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // The flag is cleared before the delete, so a second Dispose, from user code or the
      // finalizer, cannot delete twice. The handle reset below also makes later calls pass a zero
      // pointer.
      if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        datastorecsharpPINVOKE.delete_DataStoreDataType(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
    }
  }

  public virtual string type() {
    // The returned native string is wrapped with ownership true and converted to a C# string
    // before the pending-exception check runs.
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.DataStoreDataType_type(swigCPtr), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorEquals(DataStoreDataType rhs) {
    // Equality is decided natively; a null rhs arrives there as a zero pointer.
    bool ret = datastorecsharpPINVOKE.DataStoreDataType_operatorEquals(swigCPtr, DataStoreDataType.getCPtr(rhs));
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(DataStoreDataType rhs) {
    bool ret = datastorecsharpPINVOKE.DataStoreDataType_operatorNotEquals(swigCPtr, DataStoreDataType.getCPtr(rhs));
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string name() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.DataStoreDataType_name(swigCPtr), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isPlaceHolder() {
    bool ret = datastorecsharpPINVOKE.DataStoreDataType_isPlaceHolder(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.DataStoreDataType_toString(swigCPtr), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
