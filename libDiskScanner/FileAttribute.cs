/*
 * Represents one scanned file as a native record holding a key, a name, three timestamps, an
 * attribute mask and a size, each read or written through its own native call. Scalar values are
 * copied across the boundary. Timestamp getters return borrowed FileTime wrappers over the
 * record's own members, and name getters return wrappers built with ownership true. Dispose frees
 * the record only if this wrapper owns it, which holds for the public constructor but not for
 * wrappers handed out by FileAttributeArray.GetAt.
 */
namespace libDiskScanner {

using System;
using System.Runtime.InteropServices;

public class FileAttribute : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FileAttribute(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FileAttribute obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FileAttribute() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Ownership is cleared before the native delete, so a repeated Dispose, including the
      // finalizer's, skips the delete.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DiskScannerCSharpPINVOKE.delete_FileAttribute(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public long m_key { set {
      DiskScannerCSharpPINVOKE.FileAttribute_m_key_set(swigCPtr, value);
    } 
    get {
      long ret = DiskScannerCSharpPINVOKE.FileAttribute_m_key_get(swigCPtr);
      return ret;
    } 
  }
  public SWIGTYPE_p_std__wstring m_fileName { set {
      DiskScannerCSharpPINVOKE.FileAttribute_m_fileName_set(swigCPtr, SWIGTYPE_p_std__wstring.getCPtr(value));
      // An exception the native setter recorded is rethrown here, so the failure surfaces at this
      // call.
      if (DiskScannerCSharpPINVOKE.SWIGPendingException.Pending) throw DiskScannerCSharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      SWIGTYPE_p_std__wstring ret = new SWIGTYPE_p_std__wstring(DiskScannerCSharpPINVOKE.FileAttribute_m_fileName_get(swigCPtr), true);
      if (DiskScannerCSharpPINVOKE.SWIGPendingException.Pending) throw DiskScannerCSharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  public string GetFileName() {
    // The native result is wrapped with ownership true and converted to a managed string, so the
    // caller gets a plain string.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(DiskScannerCSharpPINVOKE.FileAttribute_GetFileName(swigCPtr), true).ToString();
    return ret;
  }

  public FileTime m_ftLastAccess { set {
      DiskScannerCSharpPINVOKE.FileAttribute_m_ftLastAccess_set(swigCPtr, FileTime.getCPtr(value));
    } 
    get {
      IntPtr cPtr = DiskScannerCSharpPINVOKE.FileAttribute_m_ftLastAccess_get(swigCPtr);
      // Borrowed (false) wrapper: disposing it leaves the timestamp in place, and it must not be
      // used after this record is deleted.
      FileTime ret = (cPtr == IntPtr.Zero) ? null : new FileTime(cPtr, false);
      return ret;
    } 
  }
  public FileTime m_ftCreation { set {
      DiskScannerCSharpPINVOKE.FileAttribute_m_ftCreation_set(swigCPtr, FileTime.getCPtr(value));
    } 
    get {
      IntPtr cPtr = DiskScannerCSharpPINVOKE.FileAttribute_m_ftCreation_get(swigCPtr);
      FileTime ret = (cPtr == IntPtr.Zero) ? null : new FileTime(cPtr, false);
      return ret;
    } 
  }
  public FileTime m_ftLastWrite { set {
      DiskScannerCSharpPINVOKE.FileAttribute_m_ftLastWrite_set(swigCPtr, FileTime.getCPtr(value));
    } 
    get {
      IntPtr cPtr = DiskScannerCSharpPINVOKE.FileAttribute_m_ftLastWrite_get(swigCPtr);
      FileTime ret = (cPtr == IntPtr.Zero) ? null : new FileTime(cPtr, false);
      return ret;
    } 
  }
  /// <summary>
  /// The raw attribute bit mask as stored natively; no flags are interpreted in this class.
  /// </summary>
  public uint m_Attributes { set {
      DiskScannerCSharpPINVOKE.FileAttribute_m_Attributes_set(swigCPtr, value);
    } 
    get {
      uint ret = DiskScannerCSharpPINVOKE.FileAttribute_m_Attributes_get(swigCPtr);
      return ret;
    } 
  }
  /// <summary>
  /// An unsigned 64-bit size, so values above long.MaxValue pass through unchanged.
  /// </summary>
  public ulong m_fileSize { set {
      DiskScannerCSharpPINVOKE.FileAttribute_m_fileSize_set(swigCPtr, value);
    } 
    get {
      ulong ret = DiskScannerCSharpPINVOKE.FileAttribute_m_fileSize_get(swigCPtr);
      return ret;
    } 
  }

  public FileAttribute() : this(DiskScannerCSharpPINVOKE.new_FileAttribute(), true) {
  }

}

}
