/*
 * Gives indexed access to a native list of script logs. size reports how many entries there are,
 * and get wraps one entry as a new ScriptLog that is marked as owning its native object.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A list of ScriptLogs; get returns an owned copy of an item.
/// </summary>
public class ScriptLogList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ScriptLogList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ScriptLogList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScriptLogList() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native list only when this wrapper owns it. ScriptLog objects already taken from
  /// get carry their own ownership flag and are disposed separately.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_ScriptLogList(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public uint size() {
    uint ret = asapicsharpPINVOKE.ScriptLogList_size(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is not checked against size here. Any native error is thrown by the
  /// pending-exception check below.
  /// </summary>
  public ScriptLog get(uint index) {
    ScriptLog ret = new ScriptLog(asapicsharpPINVOKE.ScriptLogList_get(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
