namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The kind of a tip. Each factory call makes a new wrapper: compare kinds with operatorEquals.
/// </summary>
public class TipType : IDisposable {
  /// <summary>
  /// swigCMemOwn is true for every factory result here, so each one frees its own native object.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TipType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TipType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TipType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Clearing the owned flag first keeps a later finalizer from deleting again.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_TipType(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public bool operatorEquals(TipType rhs) {
    // A null rhs passes a zero handle to the native comparison.
    bool ret = asapicsharpPINVOKE.TipType_operatorEquals(swigCPtr, TipType.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TipType_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TipType UNINITIALIZED() {
    // Every factory call returns a distinct owned wrapper, so reference equality between two calls
    // is always false.
    TipType ret = new TipType(asapicsharpPINVOKE.TipType_UNINITIALIZED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TipType TEXT_TIP() {
    TipType ret = new TipType(asapicsharpPINVOKE.TipType_TEXT_TIP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TipType HTML_TIP() {
    TipType ret = new TipType(asapicsharpPINVOKE.TipType_HTML_TIP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TipType URL_TIP() {
    TipType ret = new TipType(asapicsharpPINVOKE.TipType_URL_TIP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TipType APP_LAUNCHER_TIP() {
    TipType ret = new TipType(asapicsharpPINVOKE.TipType_APP_LAUNCHER_TIP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TipType APP_LAUNCHER_AND_REFRESH_SYSINFO_TIP() {
    TipType ret = new TipType(asapicsharpPINVOKE.TipType_APP_LAUNCHER_AND_REFRESH_SYSINFO_TIP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TipType DEV_PROP_PAGE_LAUNCHER_TIP() {
    TipType ret = new TipType(asapicsharpPINVOKE.TipType_DEV_PROP_PAGE_LAUNCHER_TIP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TipType HELP_AND_SUPPORT_TIP() {
    TipType ret = new TipType(asapicsharpPINVOKE.TipType_HELP_AND_SUPPORT_TIP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TipType MELVATO_HELP_TIP() {
    TipType ret = new TipType(asapicsharpPINVOKE.TipType_MELVATO_HELP_TIP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TipType INVENTORY_TIP() {
    TipType ret = new TipType(asapicsharpPINVOKE.TipType_INVENTORY_TIP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Counting from 0: UNINITIALIZED_VAL 0 through INVENTORY_TIP_VAL 9, so TipType_MAX is 10.
  /// </summary>
  public enum TipType_ENUM {
    UNINITIALIZED_VAL,
    TEXT_TIP_VAL,
    HTML_TIP_VAL,
    URL_TIP_VAL,
    APP_LAUNCHER_TIP_VAL,
    APP_LAUNCHER_AND_REFRESH_SYSINFO_TIP_VAL,
    DEV_PROP_PAGE_LAUNCHER_TIP_VAL,
    HELP_AND_SUPPORT_TIP_VAL,
    MELVATO_HELP_TIP_VAL,
    INVENTORY_TIP_VAL,
    TipType_MAX,
    /// <summary>
    /// TipType_UNDEFINED equals TipType_MAX and cannot be a separate switch case.
    /// </summary>
    TipType_UNDEFINED = TipType_MAX
  }

}

}
