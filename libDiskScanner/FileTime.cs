/*
 * Exposes a native timestamp as five int fields: day, month, year, hour and minute. Each field is
 * read and written through its own native call, so reading a full time takes five crossings.
 * Dispose frees the native object only when this wrapper owns it, as it does after the public
 * constructor.
 */
namespace libDiskScanner {

using System;
using System.Runtime.InteropServices;

public class FileTime : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FileTime(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FileTime obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FileTime() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Borrowed wrappers returned by FileAttribute's timestamp getters have ownership false, so
      // they never reach this delete.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DiskScannerCSharpPINVOKE.delete_FileTime(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Fields are set one at a time with no range check here; for example, a day of 32 is passed
  /// straight to the native setter.
  /// </summary>
  public int m_day { set {
      DiskScannerCSharpPINVOKE.FileTime_m_day_set(swigCPtr, value);
    } 
    get {
      int ret = DiskScannerCSharpPINVOKE.FileTime_m_day_get(swigCPtr);
      return ret;
    } 
  }
  public int m_month { set {
      DiskScannerCSharpPINVOKE.FileTime_m_month_set(swigCPtr, value);
    } 
    get {
      int ret = DiskScannerCSharpPINVOKE.FileTime_m_month_get(swigCPtr);
      return ret;
    } 
  }
  public int m_year { set {
      DiskScannerCSharpPINVOKE.FileTime_m_year_set(swigCPtr, value);
    } 
    get {
      int ret = DiskScannerCSharpPINVOKE.FileTime_m_year_get(swigCPtr);
      return ret;
    } 
  }
  public int m_hour { set {
      DiskScannerCSharpPINVOKE.FileTime_m_hour_set(swigCPtr, value);
    } 
    get {
      int ret = DiskScannerCSharpPINVOKE.FileTime_m_hour_get(swigCPtr);
      return ret;
    } 
  }
  public int m_minute { set {
      DiskScannerCSharpPINVOKE.FileTime_m_minute_set(swigCPtr, value);
    } 
    get {
      int ret = DiskScannerCSharpPINVOKE.FileTime_m_minute_get(swigCPtr);
      return ret;
    } 
  }

  public FileTime() : this(DiskScannerCSharpPINVOKE.new_FileTime(), true) {
  }

}

}
