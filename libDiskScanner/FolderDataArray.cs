/*
 * Wraps a native array of FolderData nodes with the same Length, GetAt, Add and MakeMemory calls
 * as FileAttributeArray. GetAt returns borrowed wrappers, or null for a zero pointer, so disposing
 * an element leaves the array's contents untouched.
 */
namespace libDiskScanner {

using System;
using System.Runtime.InteropServices;

public class FolderDataArray : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FolderDataArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FolderDataArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FolderDataArray() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DiskScannerCSharpPINVOKE.delete_FolderDataArray(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public FolderDataArray() : this(DiskScannerCSharpPINVOKE.new_FolderDataArray(), true) {
  }

  public uint Length() {
    uint ret = DiskScannerCSharpPINVOKE.FolderDataArray_Length(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The index is not checked on the managed side, so callers keep it below Length().
  /// </summary>
  public FolderData GetAt(uint index) {
    IntPtr cPtr = DiskScannerCSharpPINVOKE.FolderDataArray_GetAt(swigCPtr, index);
    FolderData ret = (cPtr == IntPtr.Zero) ? null : new FolderData(cPtr, false);
    return ret;
  }

  public void Add(FolderData item) {
    // Only the item's pointer crosses the boundary; adding the item does not change its wrapper's
    // ownership flag.
    DiskScannerCSharpPINVOKE.FolderDataArray_Add(swigCPtr, FolderData.getCPtr(item));
  }

  public void MakeMemory() {
    DiskScannerCSharpPINVOKE.FolderDataArray_MakeMemory(swigCPtr);
  }

}

}
