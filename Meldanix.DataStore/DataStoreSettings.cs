/*
 * Reads and sets file paths for four data stores (event, scriptlet, profiler and app state)
 * through static native calls. The values therefore live on the native side and are not held in
 * any wrapper instance. Each getter and setter checks SWIGPendingException after its call and
 * rethrows any error recorded there. An instance can still be created and disposed, but none of
 * the path members use it.
 */
namespace Meldanix.DataStore {
using meldanix;

public class DataStoreSettings : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Only Dispose reads this; the public constructor sets it to true.
  /// </summary>
  protected bool swigCMemOwn;

  internal DataStoreSettings(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(DataStoreSettings obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~DataStoreSettings() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Ownership is cleared before deleting, so a second Dispose or the finalizer does nothing
      // more. The handle is zeroed whether or not a delete happened.
      if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        datastorecsharpPINVOKE.delete_DataStoreSettings(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
    }
  }

  public static string eventDataStoreFilePath() {
    // Each call fetches and converts a new native string; nothing is cached in C#.
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.DataStoreSettings_eventDataStoreFilePath(), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string scriptletDataStoreFilePath() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.DataStoreSettings_scriptletDataStoreFilePath(), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string profilerDataStoreFilePath() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.DataStoreSettings_profilerDataStoreFilePath(), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string appStateDataStoreFilePath() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.DataStoreSettings_appStateDataStoreFilePath(), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void setEventDataStorePath(string path) {
    // No check is made here; the path goes to the native setter exactly as given, and any
    // rejection comes back through the pending-exception rethrow.
    datastorecsharpPINVOKE.DataStoreSettings_setEventDataStorePath(path);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void setScriptletDataStorePath(string path) {
    datastorecsharpPINVOKE.DataStoreSettings_setScriptletDataStorePath(path);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void setProfilerDataStorePath(string path) {
    datastorecsharpPINVOKE.DataStoreSettings_setProfilerDataStorePath(path);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void setAppStateDataStorePath(string path) {
    datastorecsharpPINVOKE.DataStoreSettings_setAppStateDataStorePath(path);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This creates an owned native object. The static members above work without one.
  /// </summary>
  public DataStoreSettings() : this(datastorecsharpPINVOKE.new_DataStoreSettings(), true) {
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
