namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Writes the diagnostic log as text.
/// </summary>
public class TextAppender : IDisposable {
  /// <summary>
  /// Only lifetime is exposed. An owning wrapper frees the native appender on Dispose or finalize.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TextAppender(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TextAppender obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TextAppender() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Borrowed or already released handles skip the delete.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_TextAppender(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

}

}
