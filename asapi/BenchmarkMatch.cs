/*
 * Wraps a native object that also serves as a ScriptElement: the base gets the pointer as
 * converted by the native upcast, while this class keeps the unconverted pointer in its own
 * handle.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A script element that matches benchmarks.
/// </summary>
public class BenchmarkMatch : ScriptElement {
  private HandleRef swigCPtr;

  internal BenchmarkMatch(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.BenchmarkMatchUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BenchmarkMatch obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BenchmarkMatch() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // Clears the owner flag it shares with ScriptElement, so base.Dispose later sees no
        // ownership.
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_BenchmarkMatch(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

}

}
