namespace meldanix {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds a native meldanix::String (a UTF-16 block) that a SWIG module returned. With own true it
/// frees the block on Dispose or in its finalizer, at most once.
/// </summary>
public class MeldanixStringHelper : IDisposable {
  private IntPtr swigCPtr;
  protected bool swigCMemOwn;

  internal MeldanixStringHelper(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  public static MeldanixStringHelper newMeldanixStringHelper(IntPtr cPtr, bool own) {
    return new MeldanixStringHelper(cPtr, own);
  }

  ~MeldanixStringHelper() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        Marshal.FreeHGlobal(swigCPtr);
      }
      swigCPtr = IntPtr.Zero;
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The string's text; null for a null native string.
  /// </summary>
  public override string ToString() {
    lock(this) {
      return swigCPtr == IntPtr.Zero ? null : Marshal.PtrToStringUni(swigCPtr);
    }
  }
}

}
