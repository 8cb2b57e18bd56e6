/*
 * Exposes settings read from native code through static methods: language, customer, variant, the
 * bootstrap file name and a global overrides base name. Each string getter converts the native
 * result with MeldanixStringHelper and rethrows any pending native exception. An instance owns a
 * native object and disposes it once, like the other wrappers, but none of the getters needs an
 * instance.
 */
using System;
using System.Runtime.InteropServices;

namespace Meldanix.DataStore {

public class BootstrapSettings : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BootstrapSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BootstrapSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BootstrapSettings() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // The delete runs only for an owned, non-zero pointer, and the flag is cleared before it.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        datastorecsharpPINVOKE.delete_BootstrapSettings(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public static SWIGTYPE_p_meldanix__Language language() {
    // Created with ownership false, so disposing the returned wrapper leaves the native language
    // value in place.
    SWIGTYPE_p_meldanix__Language ret = new SWIGTYPE_p_meldanix__Language(datastorecsharpPINVOKE.BootstrapSettings_language(), false);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string customer() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.BootstrapSettings_customer(), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string variant() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.BootstrapSettings_variant(), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string bootstrapFileName() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.BootstrapSettings_bootstrapFileName(), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string globalOverridesBaseName() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.BootstrapSettings_globalOverridesBaseName(), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a native object owned by this wrapper, even though every getter is static.
  /// </summary>
  public BootstrapSettings() : this(datastorecsharpPINVOKE.new_BootstrapSettings(), true) {
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
