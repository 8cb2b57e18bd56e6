/*
 * Represents one native directory node of the scan tree. It holds a depth, a key, signed totals
 * for everything beneath it, a name, and child arrays of files and subfolders. Both child arrays
 * come back as borrowed wrappers, so walking the tree through m_folderArray and GetAt creates no
 * owners and frees nothing. DeleteFolderData and DeleteFileAttributes are passed to the native
 * node without changing this wrapper's pointer or its ownership flag.
 */
namespace libDiskScanner {

using System;
using System.Runtime.InteropServices;

public class FolderData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FolderData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FolderData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FolderData() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Only an owning wrapper reaches this delete, such as one from the public constructor; nodes
      // reached through arrays are borrowed and skip it.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DiskScannerCSharpPINVOKE.delete_FolderData(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public FolderData() : this(DiskScannerCSharpPINVOKE.new_FolderData(), true) {
  }

  public int m_depth { set {
      DiskScannerCSharpPINVOKE.FolderData_m_depth_set(swigCPtr, value);
    } 
    get {
      int ret = DiskScannerCSharpPINVOKE.FolderData_m_depth_get(swigCPtr);
      return ret;
    } 
  }
  public long m_key { set {
      DiskScannerCSharpPINVOKE.FolderData_m_key_set(swigCPtr, value);
    } 
    get {
      long ret = DiskScannerCSharpPINVOKE.FolderData_m_key_get(swigCPtr);
      return ret;
    } 
  }
  /// <summary>
  /// Subtree totals are signed long here, while DiskScannerObserverData keeps its counts as ulong,
  /// so moving a value between them needs a cast.
  /// </summary>
  public long m_totalFileCountUnderMe { set {
      DiskScannerCSharpPINVOKE.FolderData_m_totalFileCountUnderMe_set(swigCPtr, value);
    } 
    get {
      long ret = DiskScannerCSharpPINVOKE.FolderData_m_totalFileCountUnderMe_get(swigCPtr);
      return ret;
    } 
  }
  public long m_totalFileSizeUnderMe { set {
      DiskScannerCSharpPINVOKE.FolderData_m_totalFileSizeUnderMe_set(swigCPtr, value);
    } 
    get {
      long ret = DiskScannerCSharpPINVOKE.FolderData_m_totalFileSizeUnderMe_get(swigCPtr);
      return ret;
    } 
  }
  public long m_totalDirectoriesUnderMe { set {
      DiskScannerCSharpPINVOKE.FolderData_m_totalDirectoriesUnderMe_set(swigCPtr, value);
    } 
    get {
      long ret = DiskScannerCSharpPINVOKE.FolderData_m_totalDirectoriesUnderMe_get(swigCPtr);
      return ret;
    } 
  }
  public SWIGTYPE_p_std__wstring m_Name { set {
      DiskScannerCSharpPINVOKE.FolderData_m_Name_set(swigCPtr, SWIGTYPE_p_std__wstring.getCPtr(value));
      // An error the native setter recorded is rethrown here as a managed exception.
      if (DiskScannerCSharpPINVOKE.SWIGPendingException.Pending) throw DiskScannerCSharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      SWIGTYPE_p_std__wstring ret = new SWIGTYPE_p_std__wstring(DiskScannerCSharpPINVOKE.FolderData_m_Name_get(swigCPtr), true);
      if (DiskScannerCSharpPINVOKE.SWIGPendingException.Pending) throw DiskScannerCSharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  public string GetDirectoryName() {
    // Returns a managed string through the helper, without the wrapper that the m_Name getter
    // builds.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(DiskScannerCSharpPINVOKE.FolderData_GetDirectoryName(swigCPtr), true).ToString();
    return ret;
  }

  public FileAttributeArray m_fileArray { set {
      DiskScannerCSharpPINVOKE.FolderData_m_fileArray_set(swigCPtr, FileAttributeArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = DiskScannerCSharpPINVOKE.FolderData_m_fileArray_get(swigCPtr);
      // Borrowed wrapper, or null when the native node holds a zero file-array pointer.
      FileAttributeArray ret = (cPtr == IntPtr.Zero) ? null : new FileAttributeArray(cPtr, false);
      return ret;
    } 
  }
  public FolderDataArray m_folderArray { set {
      DiskScannerCSharpPINVOKE.FolderData_m_folderArray_set(swigCPtr, FolderDataArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = DiskScannerCSharpPINVOKE.FolderData_m_folderArray_get(swigCPtr);
      // Child folders; recursing through GetAt on this array walks the whole tree with borrowed
      // wrappers only.
      FolderDataArray ret = (cPtr == IntPtr.Zero) ? null : new FolderDataArray(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Passed to the native node unchanged; the node itself is still freed only by an owning Dispose.
  /// </summary>
  public void DeleteFolderData() {
    DiskScannerCSharpPINVOKE.FolderData_DeleteFolderData(swigCPtr);
  }

  public void DeleteFileAttributes() {
    DiskScannerCSharpPINVOKE.FolderData_DeleteFileAttributes(swigCPtr);
  }

}

}
