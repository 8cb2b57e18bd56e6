namespace telrivoclient {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The client of the payload database at a path: it looks payloads up by guid.
/// </summary>
public class TelrivoClient : ApiWrapper {
  private HandleRef swigCPtr;

  internal TelrivoClient(IntPtr cPtr, bool cMemoryOwn) : base(telrivoclientcsharpPINVOKE.TelrivoClientUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TelrivoClient obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TelrivoClient() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        telrivoclientcsharpPINVOKE.delete_TelrivoClient(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public TelrivoClient(string databasePath) : this(telrivoclientcsharpPINVOKE.new_TelrivoClient(databasePath), true) {
    if (telrivoclientcsharpPINVOKE.SWIGPendingException.Pending) throw telrivoclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The payloads registered under guid; an empty list when there are none.
  /// </summary>
  public PayloadList getPayloadByGuid(string guid) {
    PayloadList ret = new PayloadList(telrivoclientcsharpPINVOKE.TelrivoClient_getPayloadByGuid(swigCPtr, guid), true);
    if (telrivoclientcsharpPINVOKE.SWIGPendingException.Pending) throw telrivoclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
