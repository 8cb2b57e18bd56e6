/*
 * Holds one record's metadata as a native object: an id, a data string, a last-change date-time
 * handle and a compression flag, plus access to its fields by index. Each instance getter and
 * setter forwards to a native entry point. Each then rethrows any error recorded in
 * SWIGPendingException. Static members describe the table layout (column count, column names and a
 * marker string) and need no instance. Public constructors create a native object and own it, and
 * Dispose deletes it once.
 */
namespace Meldanix.DataStore {
using meldanix;

public class DataStoreMetaData : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Public constructors always set this to true; Dispose reads it before deleting.
  /// </summary>
  protected bool swigCMemOwn;

  internal DataStoreMetaData(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(DataStoreMetaData obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~DataStoreMetaData() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Clearing ownership first means a repeated Dispose or the later finalizer skips the delete,
      // and the zeroed handle stops further native use.
      if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        datastorecsharpPINVOKE.delete_DataStoreMetaData(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Each public constructor chains to the internal one with a freshly created native object and
  /// ownership true. The pending-exception check runs in the body, after the wrapper already holds
  /// that pointer, so the object is still released through Dispose or the finalizer if the check
  /// throws.
  /// </summary>
  public DataStoreMetaData() : this(datastorecsharpPINVOKE.new_DataStoreMetaData__SWIG_0(), true) {
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The overloads map to separate native constructors. Each one drops the last remaining argument
  /// in turn: first compressData, then lastChangeDateTime, then id. A null lastChangeDateTime is
  /// sent as a zero pointer through getCPtr.
  /// </summary>
  public DataStoreMetaData(string data, string id, SWIGTYPE_p_meldanix__DateTime lastChangeDateTime, bool compressData) : this(datastorecsharpPINVOKE.new_DataStoreMetaData__SWIG_1(data, id, SWIGTYPE_p_meldanix__DateTime.getCPtr(lastChangeDateTime), compressData), true) {
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public DataStoreMetaData(string data, string id, SWIGTYPE_p_meldanix__DateTime lastChangeDateTime) : this(datastorecsharpPINVOKE.new_DataStoreMetaData__SWIG_2(data, id, SWIGTYPE_p_meldanix__DateTime.getCPtr(lastChangeDateTime)), true) {
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public DataStoreMetaData(string data, string id) : this(datastorecsharpPINVOKE.new_DataStoreMetaData__SWIG_3(data, id), true) {
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public DataStoreMetaData(string data) : this(datastorecsharpPINVOKE.new_DataStoreMetaData__SWIG_4(data), true) {
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public string id() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.DataStoreMetaData_id(swigCPtr), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setId(string id) {
    datastorecsharpPINVOKE.DataStoreMetaData_setId(swigCPtr, id);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public string data() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.DataStoreMetaData_data(swigCPtr), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setData(string data) {
    datastorecsharpPINVOKE.DataStoreMetaData_setData(swigCPtr, data);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_meldanix__DateTime dateTime() {
    // The result wraps the returned pointer in a SWIGTYPE_p_meldanix__DateTime. That class does
    // not store the true flag and has no Dispose.
    SWIGTYPE_p_meldanix__DateTime ret = new SWIGTYPE_p_meldanix__DateTime(datastorecsharpPINVOKE.DataStoreMetaData_dateTime(swigCPtr), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setDateTime(SWIGTYPE_p_meldanix__DateTime dateTime) {
    // Only the pointer crosses to native code; a null argument becomes a zero pointer.
    datastorecsharpPINVOKE.DataStoreMetaData_setDateTime(swigCPtr, SWIGTYPE_p_meldanix__DateTime.getCPtr(dateTime));
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setDateTimeNow() {
    // Only the handle is passed, so the time value is chosen entirely on the native side.
    datastorecsharpPINVOKE.DataStoreMetaData_setDateTimeNow(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool compressed() {
    bool ret = datastorecsharpPINVOKE.DataStoreMetaData_compressed(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setCompressed(bool compress) {
    datastorecsharpPINVOKE.DataStoreMetaData_setCompressed(swigCPtr, compress);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public string metaDataAtIndex(int index) {
    // The index reaches native code unchecked. Any error recorded there for it is rethrown after
    // the string has been converted.
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.DataStoreMetaData_metaDataAtIndex(swigCPtr, index), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setMetaDataAtIndex(int index, string data) {
    datastorecsharpPINVOKE.DataStoreMetaData_setMetaDataAtIndex(swigCPtr, index, data);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This is static and takes no handle, so it can be called before any instance exists. With
  /// columnNameAtIndex it lets callers walk column names by index.
  /// </summary>
  public static int columnCount() {
    int ret = datastorecsharpPINVOKE.DataStoreMetaData_columnCount();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string columnNameAtIndex(int index) {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.DataStoreMetaData_columnNameAtIndex(index), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These getters return individual column names directly, without going through an index.
  /// </summary>
  public static string idColumnName() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.DataStoreMetaData_idColumnName(), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string dataColumnName() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.DataStoreMetaData_dataColumnName(), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string dateTimeColumnName() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.DataStoreMetaData_dateTimeColumnName(), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This takes no handle and, like the name getters, converts a fresh native string on every call.
  /// </summary>
  public static string AUTO_GENERATE_ON_DB_ADD() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.DataStoreMetaData_AUTO_GENERATE_ON_DB_ADD(), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
