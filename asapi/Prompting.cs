/*
 * Carries a native prompting object by pointer and has no members besides disposal; the owner flag
 * given at construction decides whether Dispose deletes it.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// How a script prompts the user.
/// </summary>
public class Prompting : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Prompting(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Prompting obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Prompting() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_Prompting(swigCPtr);
      }
      // Zeroed even when the object is not owned, so getCPtr on a disposed wrapper gives
      // IntPtr.Zero.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

}

}
