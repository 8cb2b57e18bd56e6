/*
 * Gives indexed access to a native list of scriptlet logs. size reports how many entries there
 * are, and get wraps one entry as a new ScriptletLog that is marked as owning its native object.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A list of ScriptletLogs; get returns an owned copy of an item.
/// </summary>
public class ScriptletLogList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ScriptletLogList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ScriptletLogList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScriptletLogList() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native list only when owned. ScriptletLog objects already returned by get keep
  /// their own ownership flag and must be disposed on their own.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_ScriptletLogList(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public uint size() {
    uint ret = asapicsharpPINVOKE.ScriptletLogList_size(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is not compared with size before the native call. A failure reported by native code
  /// is thrown by the check that follows.
  /// </summary>
  public ScriptletLog get(uint index) {
    ScriptletLog ret = new ScriptletLog(asapicsharpPINVOKE.ScriptletLogList_get(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
