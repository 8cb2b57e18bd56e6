/*
 * Holds a native request object behind a HandleRef. The public constructor creates the object and
 * owns it. Dispose or the finalizer deletes it under a lock, only while it is owned and only once.
 * Nothing is exposed beyond creating and releasing it.
 */
namespace libDiskScanner {

using System;
using System.Runtime.InteropServices;

public class DiskScannerRequest : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DiskScannerRequest(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DiskScannerRequest obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DiskScannerRequest() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DiskScannerCSharpPINVOKE.delete_DiskScannerRequest(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public DiskScannerRequest() : this(DiskScannerCSharpPINVOKE.new_DiskScannerRequest(), true) {
  }

}

}
