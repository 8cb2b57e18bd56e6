/*
 * Reads the engine's locale through native calls: customer, variant and language each fetch a
 * native string, turn it into a .NET string through the string helper, and rethrow any exception
 * the call left pending. Dispose, called by code or by the finalizer, deletes the native locale
 * once, and only when this wrapper owns it.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The engine's locale: the customer, variant and language it runs for.
/// </summary>
public class AsapiLocale : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AsapiLocale(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AsapiLocale obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose on collection, so an owned locale is deleted even when no caller disposes it.
  /// </summary>
  ~AsapiLocale() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock and the cleared owner flag together keep two disposals from deleting twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_AsapiLocale(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public string customer() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.AsapiLocale_customer(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string variant() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.AsapiLocale_variant(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string language() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.AsapiLocale_language(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
