/*
 * Wraps the native root of the help tree, which is built by its public constructor and owned by
 * this wrapper. Callers walk the tree by reading numChildren and then calling childAt for each
 * index from zero upward. Every HelpNode returned this way is a new owning wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace asapi {

public class HelpProvider : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal HelpProvider(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HelpProvider obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~HelpProvider() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Delete runs only for an owned, non-zero handle, and the zeroed handle makes any later
      // Dispose or finalizer call do nothing.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_HelpProvider(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public HelpProvider() : this(asapicsharpPINVOKE.new_HelpProvider(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint numChildren() {
    uint ret = asapicsharpPINVOKE.HelpProvider_numChildren(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public HelpNode childAt(uint idx) {
    // The child is wrapped with cMemoryOwn true, so disposing the returned HelpNode deletes that
    // native node.
    HelpNode ret = new HelpNode(asapicsharpPINVOKE.HelpProvider_childAt(swigCPtr, idx), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
