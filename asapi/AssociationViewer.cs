/*
 * Keeps a native viewer reachable by pointer and offers only disposal: Dispose, called directly or
 * by the finalizer, deletes the native object when this wrapper owns it, then zeroes the handle.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Sees the associations between script elements.
/// </summary>
public class AssociationViewer : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set from cMemoryOwn and cleared before the native delete, so a repeated Dispose skips it.
  /// </summary>
  protected bool swigCMemOwn;

  internal AssociationViewer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AssociationViewer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AssociationViewer() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_AssociationViewer(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

}

}
