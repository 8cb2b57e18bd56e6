/*
 * Wraps a native array of FileAttribute records. Length and GetAt read the array, Add appends to
 * it, and MakeMemory is forwarded to the native side unchanged. Elements returned by GetAt are
 * borrowed wrappers, so they must not outlive the array.
 */
namespace libDiskScanner {

using System;
using System.Runtime.InteropServices;

public class FileAttributeArray : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FileAttributeArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FileAttributeArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FileAttributeArray() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DiskScannerCSharpPINVOKE.delete_FileAttributeArray(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public FileAttributeArray() : this(DiskScannerCSharpPINVOKE.new_FileAttributeArray(), true) {
  }

  /// <summary>
  /// Returns a uint; a loop bound written as Length() - 1 wraps to uint.MaxValue when the array is
  /// empty, so check for zero first.
  /// </summary>
  public uint Length() {
    uint ret = DiskScannerCSharpPINVOKE.FileAttributeArray_Length(swigCPtr);
    return ret;
  }

  public FileAttribute GetAt(uint index) {
    IntPtr cPtr = DiskScannerCSharpPINVOKE.FileAttributeArray_GetAt(swigCPtr, index);
    // The index reaches the native side without a managed bounds check; a zero pointer back
    // becomes null.
    FileAttribute ret = (cPtr == IntPtr.Zero) ? null : new FileAttribute(cPtr, false);
    return ret;
  }

  public void Add(FileAttribute item) {
    // Only the item's pointer crosses the boundary, and a null item sends a zero handle.
    DiskScannerCSharpPINVOKE.FileAttributeArray_Add(swigCPtr, FileAttribute.getCPtr(item));
  }

  public void MakeMemory() {
    DiskScannerCSharpPINVOKE.FileAttributeArray_MakeMemory(swigCPtr);
  }

}

}
