/*
 * Wraps a native exception object built from a message string. The class implements only
 * IDisposable and derives from no exception type, so C# cannot throw or catch it. It is created,
 * handed around as a handle, and disposed.
 */
namespace Meldanix.DataStore {
using meldanix;

public class IdAlreadyUsedException : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Dispose deletes the native object only while this is true.
  /// </summary>
  protected bool swigCMemOwn;

  internal IdAlreadyUsedException(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(IdAlreadyUsedException obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IdAlreadyUsedException() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Clearing the flag before the delete stops a repeated Dispose or the finalizer from
      // deleting twice.
      if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        datastorecsharpPINVOKE.delete_IdAlreadyUsedException(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The message goes to the native constructor, and the wrapper takes ownership of the result.
  /// </summary>
  public IdAlreadyUsedException(string msg) : this(datastorecsharpPINVOKE.new_IdAlreadyUsedException(msg), true) {
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
