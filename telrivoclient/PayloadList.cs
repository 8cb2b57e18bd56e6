/*
 * Wraps a native list of payloads, exposing only its size and indexed access. It uses the same
 * owned-pointer Dispose pattern as Payload.
 */
namespace telrivoclient {
using System;
using System.Runtime.InteropServices;

public class PayloadList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PayloadList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PayloadList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PayloadList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        telrivoclientcsharpPINVOKE.delete_PayloadList(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public uint size() {
    uint ret = telrivoclientcsharpPINVOKE.PayloadList_size(swigCPtr);
    return ret;
  }

  public Payload get(uint index) {
    // Each call wraps the returned pointer as an owning Payload, so every call yields a separate
    // wrapper to dispose. No bounds check on index happens on this side.
    Payload ret = new Payload(telrivoclientcsharpPINVOKE.PayloadList_get(swigCPtr, index), true);
    return ret;
  }

  /// <summary>
  /// The only public constructor copies another list. A null other is passed as a zero pointer.
  /// </summary>
  public PayloadList(PayloadList other) : this(telrivoclientcsharpPINVOKE.new_PayloadList(PayloadList.getCPtr(other)), true) {
    if (telrivoclientcsharpPINVOKE.SWIGPendingException.Pending) throw telrivoclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
