namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A native table of cells.
/// </summary>
public class Table : IDisposable {
  /// <summary>
  /// A Table carries only its handle and lifetime. The native table is freed only when this wrapper
  /// owns it.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Table(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Table obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Table() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A borrowed or already released pointer skips the delete.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_Table(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

}

}
