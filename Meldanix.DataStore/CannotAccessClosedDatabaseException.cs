/*
 * Holds a handle to a native exception object that carries a message. It implements IDisposable
 * rather than deriving from System.Exception, so it is created and disposed like the other
 * wrappers and is not thrown.
 */
using System;
using System.Runtime.InteropServices;

namespace Meldanix.DataStore {

public class CannotAccessClosedDatabaseException : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CannotAccessClosedDatabaseException(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CannotAccessClosedDatabaseException obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CannotAccessClosedDatabaseException() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        datastorecsharpPINVOKE.delete_CannotAccessClosedDatabaseException(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The message goes to the native constructor, and this wrapper owns the object returned.
  /// </summary>
  public CannotAccessClosedDatabaseException(string msg) : this(datastorecsharpPINVOKE.new_CannotAccessClosedDatabaseException(msg), true) {
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
