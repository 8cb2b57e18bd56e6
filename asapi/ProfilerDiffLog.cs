/*
 * Wraps one native diff log entry: each accessor forwards to a native call and rethrows any
 * exception that call left pending, and Dispose deletes the entry only when this wrapper owns it,
 * as it does for the items that ProfilerDiffLogList.get hands out.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The stored log of one profiler diff: when, and how many changes.
/// </summary>
public class ProfilerDiffLog : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ProfilerDiffLog(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ProfilerDiffLog obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ProfilerDiffLog() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_ProfilerDiffLog(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public DateTime timeStamp() {
    // DateTime here resolves to the asapi namespace's type, which shadows System.DateTime;
    // System.DateTime has no constructor that takes a bool.
    DateTime ret = new DateTime(asapicsharpPINVOKE.ProfilerDiffLog_timeStamp(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint numberOfChanges() {
    uint ret = asapicsharpPINVOKE.ProfilerDiffLog_numberOfChanges(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
