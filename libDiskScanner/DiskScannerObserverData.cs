/*
 * Wraps a native scan-result record behind an IntPtr held in a HandleRef, and every property read
 * or write goes through a DiskScannerCSharpPINVOKE call. The public constructor creates the record
 * and owns it. Instances built from a passed-in pointer with false do not own it, as the observer
 * callback builds them. Dispose frees the record only while this wrapper owns it. Object-valued
 * getters return borrowed wrappers over members of this record, so they must not be used after the
 * record is deleted; wide-string getters are built with ownership true.
 */
namespace libDiskScanner {

using System;
using System.Runtime.InteropServices;

public class DiskScannerObserverData : IDisposable {
  /// <summary>
  /// The HandleRef keeps this wrapper reachable for the length of each native call, so the
  /// finalizer cannot free the record while a call is running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when Dispose must delete the native record; it is cleared before the delete, so a
  /// second Dispose or the finalizer skips it.
  /// </summary>
  protected bool swigCMemOwn;

  internal DiskScannerObserverData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DiskScannerObserverData obj) {
    // A null wrapper maps to a zero handle, so a setter given null passes the native side a null
    // pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DiskScannerObserverData() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock keeps the finalizer and an explicit Dispose from both deleting; afterwards the
    // handle is zero, so later property calls pass a null pointer.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DiskScannerCSharpPINVOKE.delete_DiskScannerObserverData(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Changes whether Dispose deletes the native record: false leaves the freeing to whoever else
  /// holds the pointer, and true makes this wrapper responsible for it.
  /// </summary>
  public void setMemOwn(bool own) {
    swigCMemOwn = own;
  }

  public DiskScannerObserverData() : this(DiskScannerCSharpPINVOKE.new_DiskScannerObserverData(), true) {
  }

  public long m_key { set {
      DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_key_set(swigCPtr, value);
    } 
    get {
      long ret = DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_key_get(swigCPtr);
      return ret;
    } 
  }
  public ulong m_FileCount { set {
      DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_FileCount_set(swigCPtr, value);
    } 
    get {
      ulong ret = DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_FileCount_get(swigCPtr);
      return ret;
    } 
  }
  public ulong m_FileSize { set {
      DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_FileSize_set(swigCPtr, value);
    } 
    get {
      ulong ret = DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_FileSize_get(swigCPtr);
      return ret;
    } 
  }
  public SWIGTYPE_p_std__wstring m_DriveLetter { set {
      DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_DriveLetter_set(swigCPtr, SWIGTYPE_p_std__wstring.getCPtr(value));
      // An error the native setter recorded as pending is rethrown here as a managed exception.
      if (DiskScannerCSharpPINVOKE.SWIGPendingException.Pending) throw DiskScannerCSharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The wrapper is built with ownership true, unlike the borrowed object wrappers returned by
      // the getters below.
      SWIGTYPE_p_std__wstring ret = new SWIGTYPE_p_std__wstring(DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_DriveLetter_get(swigCPtr), true);
      if (DiskScannerCSharpPINVOKE.SWIGPendingException.Pending) throw DiskScannerCSharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  public string GetDriveLetter() {
    // The native result is wrapped in the string helper with ownership true, and ToString turns it
    // into a managed string.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(DiskScannerCSharpPINVOKE.DiskScannerObserverData_GetDriveLetter(swigCPtr), true).ToString();
    return ret;
  }

  public FolderData m_Directory { set {
      DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_Directory_set(swigCPtr, FolderData.getCPtr(value));
    } 
    get {
      IntPtr cPtr = DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_Directory_get(swigCPtr);
      // A zero pointer yields null; otherwise the wrapper is borrowed (false), so disposing it
      // never frees a folder that belongs to this record.
      FolderData ret = (cPtr == IntPtr.Zero) ? null : new FolderData(cPtr, false);
      return ret;
    } 
  }
  public FileAttributeArray m_DriveFileArray { set {
      DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_DriveFileArray_set(swigCPtr, FileAttributeArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_DriveFileArray_get(swigCPtr);
      FileAttributeArray ret = (cPtr == IntPtr.Zero) ? null : new FileAttributeArray(cPtr, false);
      return ret;
    } 
  }
  public SWIGTYPE_p_LargeMemoryManagerTFolderData_t m_folderMemory { set {
      DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_folderMemory_set(swigCPtr, SWIGTYPE_p_LargeMemoryManagerTFolderData_t.getCPtr(value));
    } 
    get {
      IntPtr cPtr = DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_folderMemory_get(swigCPtr);
      SWIGTYPE_p_LargeMemoryManagerTFolderData_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_LargeMemoryManagerTFolderData_t(cPtr, false);
      return ret;
    } 
  }
  public SWIGTYPE_p_LargeMemoryManagerTFileAttribute_t m_fileMemory { set {
      DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_fileMemory_set(swigCPtr, SWIGTYPE_p_LargeMemoryManagerTFileAttribute_t.getCPtr(value));
    } 
    get {
      IntPtr cPtr = DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_fileMemory_get(swigCPtr);
      SWIGTYPE_p_LargeMemoryManagerTFileAttribute_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_LargeMemoryManagerTFileAttribute_t(cPtr, false);
      return ret;
    } 
  }

}

}
