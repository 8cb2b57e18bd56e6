/*
 * Wraps a native list of diff logs that is read by index, starting at 0, with size() giving the
 * count; each get makes a native call and wraps the result in a new ProfilerDiffLog.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A list of ProfilerDiffLogs; get returns an owned copy of an item.
/// </summary>
public class ProfilerDiffLogList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ProfilerDiffLogList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ProfilerDiffLogList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ProfilerDiffLogList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_ProfilerDiffLogList(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public uint size() {
    uint ret = asapicsharpPINVOKE.ProfilerDiffLogList_size(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ProfilerDiffLog get(uint index) {
    // Every call builds a fresh owning wrapper, so reading one index twice yields two wrappers,
    // each of which deletes its own native pointer on Dispose or finalization; dispose each one
    // rather than leave it to the finalizer.
    ProfilerDiffLog ret = new ProfilerDiffLog(asapicsharpPINVOKE.ProfilerDiffLogList_get(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
