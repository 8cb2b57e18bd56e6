// Stand-in for the native telrivoclient library: the client of the content-payload
// database. The database is the file payloads.xml in the folder the client is opened on (the
// program names it from its profilePath setting); a relative folder lies under the stand-ins' data
// folder (MELDANIX_DATA_DIR, else "Meldanix" under the user's application-data folder). Each
// <payload> element holds one payload: its guid, its status (a PayloadStatus name) and its other
// fields as attributes. Nothing is downloaded: there is no network here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using meldanix;
using meldanix.models.properties;

namespace telrivoclient {

class telrivoclientcsharpPINVOKE {
  internal class SWIGPendingException : SwigPending<telrivoclientcsharpPINVOKE> {
  }

  private static readonly Type Status = typeof(PayloadStatus.PayloadStatus_ENUM);

  /// <summary>A payload: its status and its named fields.</summary>
  private class PayloadRecord {
    public int Status;
    public SortedDictionary<string, string> Fields = new SortedDictionary<string, string>();

    public PayloadRecord Copy() {
      PayloadRecord copy = new PayloadRecord { Status = Status };
      foreach (KeyValuePair<string, string> field in Fields) copy.Fields[field.Key] = field.Value;
      return copy;
    }

    public string Text(string name) {
      string value;
      return Fields.TryGetValue(name, out value) ? value : "";
    }

    public uint Number(string name) {
      uint value;
      return uint.TryParse(Text(name), out value) ? value : 0;
    }

    public bool Flag(string name) {
      return Text(name) == "true";
    }
  }

  private class Client {
    public string Folder;
  }

  public static IntPtr new_TelrivoClient(string databasePath) {
    string folder = (databasePath ?? "").Replace('\\', Path.DirectorySeparatorChar);
    return NativeHeap.Ptr(new Client { Folder = Path.Combine(NativeHeap.DataFolder(), folder) });
  }

  public static void delete_TelrivoClient(HandleRef self) { NativeHeap.Free(self); }
  public static IntPtr TelrivoClientUpcast(IntPtr cPtr) { return cPtr; }
  public static void delete_ApiWrapper(HandleRef self) { NativeHeap.Free(self); }

  /// <summary>
  /// The payloads of the database whose guid is the one asked, in the file's order.
  /// </summary>
  public static IntPtr TelrivoClient_getPayloadByGuid(HandleRef self, string guid) {
    List<PayloadRecord> found = new List<PayloadRecord>();
    string file = Path.Combine(NativeHeap.Get<Client>(self).Folder, "payloads.xml");
    if (File.Exists(file)) {
      XmlDocument doc = new XmlDocument();
      try {
        doc.Load(file);
      } catch (Exception e) when (e is XmlException || e is IOException || e is UnauthorizedAccessException) {
        SWIGPendingException.Set(new IOException(file + ": " + e.Message, e));
        return IntPtr.Zero;
      }
      foreach (XmlElement element in doc.DocumentElement.GetElementsByTagName("payload")) {
        if (element.GetAttribute("guid") != guid) continue;
        PayloadRecord payload = new PayloadRecord();
        foreach (XmlAttribute attribute in element.Attributes) payload.Fields[attribute.Name] = attribute.Value;
        payload.Status = EnumValue.Find(Status, element.GetAttribute("status"), true);
        payload.Fields.Remove("status");
        found.Add(payload);
      }
    }
    return NativeHeap.Ptr(found);
  }

  public static IntPtr new_PayloadList(HandleRef other) {
    List<PayloadRecord> from = NativeHeap.Get<List<PayloadRecord>>(other);
    return NativeHeap.Ptr(from == null ? new List<PayloadRecord>() : from.ConvertAll(p => p.Copy()));
  }
  public static void delete_PayloadList(HandleRef self) { NativeHeap.Free(self); }
  public static uint PayloadList_size(HandleRef self) { return (uint)NativeHeap.Get<List<PayloadRecord>>(self).Count; }

  /// <summary>A copy of the payload at the index, owned by the caller.</summary>
  public static IntPtr PayloadList_get(HandleRef self, uint index) {
    List<PayloadRecord> list = NativeHeap.Get<List<PayloadRecord>>(self);
    if (index >= list.Count) {
      SWIGPendingException.Set(new ArgumentOutOfRangeException("index"));
      return IntPtr.Zero;
    }
    return NativeHeap.Ptr(list[(int)index].Copy());
  }

  private static PayloadRecord P(HandleRef self) { return NativeHeap.Get<PayloadRecord>(self); }

  public static IntPtr new_Payload__SWIG_0(string guid, HandleRef status) {
    PayloadRecord payload = new PayloadRecord { Status = EnumValue.ValueOf(status) };
    payload.Fields["guid"] = guid;
    return NativeHeap.Ptr(payload);
  }
  public static IntPtr new_Payload__SWIG_1(HandleRef other) { return NativeHeap.Ptr(P(other).Copy()); }
  public static void delete_Payload(HandleRef self) { NativeHeap.Free(self); }

  public static IntPtr Payload_guid(HandleRef self) { return NativeHeap.Str(P(self).Text("guid")); }
  public static IntPtr Payload_hash(HandleRef self) { return NativeHeap.Str(P(self).Text("hash")); }
  public static IntPtr Payload_version(HandleRef self) { return NativeHeap.Str(P(self).Text("version")); }
  public static IntPtr Payload_title(HandleRef self) { return NativeHeap.Str(P(self).Text("title")); }
  public static IntPtr Payload_url(HandleRef self) { return NativeHeap.Str(P(self).Text("url")); }
  public static IntPtr Payload_localFilePath(HandleRef self) { return NativeHeap.Str(P(self).Text("localFilePath")); }
  public static IntPtr Payload_remoteFileName(HandleRef self) { return NativeHeap.Str(P(self).Text("remoteFileName")); }
  public static IntPtr Payload_imagePath(HandleRef self) { return NativeHeap.Str(P(self).Text("imagePath")); }
  public static bool Payload_displayedToUser(HandleRef self) { return P(self).Flag("displayedToUser"); }
  public static bool Payload_createRestorePoint(HandleRef self) { return P(self).Flag("createRestorePoint"); }
  public static uint Payload_lastDownloadTimestamp(HandleRef self) { return P(self).Number("lastDownloadTimestamp"); }
  public static uint Payload_downloadAttempts(HandleRef self) { return P(self).Number("downloadAttempts"); }
  public static uint Payload_lastInstallTimestamp(HandleRef self) { return P(self).Number("lastInstallTimestamp"); }
  public static uint Payload_installAttempts(HandleRef self) { return P(self).Number("installAttempts"); }
  public static IntPtr Payload_status(HandleRef self) { return EnumValue.Of(Status, P(self).Status); }

  public static void Payload_setHash(HandleRef self, string value) { P(self).Fields["hash"] = value; }
  public static void Payload_setVersion(HandleRef self, string value) { P(self).Fields["version"] = value; }
  public static void Payload_setTitle(HandleRef self, string value) { P(self).Fields["title"] = value; }
  public static void Payload_setUrl(HandleRef self, string value) { P(self).Fields["url"] = value; }
  public static void Payload_setLocalFilePath(HandleRef self, string value) { P(self).Fields["localFilePath"] = value; }
  public static void Payload_setRemoteFileName(HandleRef self, string value) { P(self).Fields["remoteFileName"] = value; }
  public static void Payload_setImagePath(HandleRef self, string value) { P(self).Fields["imagePath"] = value; }
  public static void Payload_setStatus(HandleRef self, HandleRef status) { P(self).Status = EnumValue.ValueOf(status); }
  public static void Payload_setDisplayedToUser(HandleRef self, bool value) { P(self).Fields["displayedToUser"] = value ? "true" : "false"; }
  public static void Payload_setCreateRestorePoint(HandleRef self, bool value) { P(self).Fields["createRestorePoint"] = value ? "true" : "false"; }
  public static void Payload_setLastDownloadTimestamp(HandleRef self, uint value) { P(self).Fields["lastDownloadTimestamp"] = value.ToString(); }
  public static void Payload_setDownloadAttempts(HandleRef self, uint value) { P(self).Fields["downloadAttempts"] = value.ToString(); }
  public static void Payload_setLastInstallTimestamp(HandleRef self, uint value) { P(self).Fields["lastInstallTimestamp"] = value.ToString(); }
  public static void Payload_setInstallAttempts(HandleRef self, uint value) { P(self).Fields["installAttempts"] = value.ToString(); }

  /// <summary>Two payloads are equal when their status and every field are.</summary>
  public static bool Payload_operatorEquals(HandleRef self, HandleRef rhs) {
    PayloadRecord a = P(self), b = P(rhs);
    if (b == null || a.Status != b.Status || a.Fields.Count != b.Fields.Count) return false;
    foreach (KeyValuePair<string, string> field in a.Fields) {
      if (b.Text(field.Key) != field.Value) return false;
    }
    return true;
  }
  public static bool Payload_operatorNotEquals(HandleRef self, HandleRef rhs) { return !Payload_operatorEquals(self, rhs); }

  public static IntPtr Payload_toString(HandleRef self) {
    PayloadRecord payload = P(self);
    return NativeHeap.Str(payload.Text("guid") + " " + payload.Text("version") + " " + new EnumValue(Status, payload.Status).Name);
  }

  public static IntPtr new_PayloadStatus__SWIG_0(int value) { return EnumValue.Of(Status, value); }
  public static IntPtr new_PayloadStatus__SWIG_1(HandleRef other) { return EnumValue.Copy(other); }
  public static void delete_PayloadStatus(HandleRef self) { NativeHeap.Free(self); }
  public static int PayloadStatus_enumValue(HandleRef self) { return EnumValue.ValueOf(self); }
  public static bool PayloadStatus_operatorEquals(HandleRef self, HandleRef rhs) { return EnumValue.Equal(self, rhs); }
  public static bool PayloadStatus_operatorNotEquals(HandleRef self, HandleRef rhs) { return !EnumValue.Equal(self, rhs); }
  public static uint PayloadStatus_constantCount() { return EnumValue.Count(Status); }
  public static IntPtr PayloadStatus_getConstantByIndex(uint index) { return EnumValue.Of(Status, (int)index); }
  public static IntPtr PayloadStatus_getConstantByString__SWIG_0(string value, bool caseMatters) { return EnumValue.ByName(Status, value, caseMatters); }
  public static IntPtr PayloadStatus_getConstantByString__SWIG_1(string value) { return EnumValue.ByName(Status, value, true); }
  public static IntPtr PayloadStatus_toString(HandleRef self) { return EnumValue.NameOf(self); }
  public static IntPtr PayloadStatus_stringValue(HandleRef self) { return EnumValue.NameOf(self); }
  public static IntPtr PayloadStatus_localizedString(HandleRef self) { return NativeHeap.Str(MeldanixLocalization.GetString("PayloadStatus." + NativeHeap.Get<EnumValue>(self).Name)); }
  public static IntPtr PayloadStatus_READY_TO_BE_DOWNLOADED() { return EnumValue.Named(Status, "READY_TO_BE_DOWNLOADED_VAL"); }
  public static IntPtr PayloadStatus_DOWNLOAD_IGNORED() { return EnumValue.Named(Status, "DOWNLOAD_IGNORED_VAL"); }
  public static IntPtr PayloadStatus_DOWNLOAD_IN_PROGRESS() { return EnumValue.Named(Status, "DOWNLOAD_IN_PROGRESS_VAL"); }
  public static IntPtr PayloadStatus_DOWNLOAD_FAILED() { return EnumValue.Named(Status, "DOWNLOAD_FAILED_VAL"); }
  public static IntPtr PayloadStatus_DOWNLOAD_SUCCEEDED() { return EnumValue.Named(Status, "DOWNLOAD_SUCCEEDED_VAL"); }
  public static IntPtr PayloadStatus_INSTALLATION_IGNORED() { return EnumValue.Named(Status, "INSTALLATION_IGNORED_VAL"); }
  public static IntPtr PayloadStatus_INSTALLATION_IN_PROGRESS() { return EnumValue.Named(Status, "INSTALLATION_IN_PROGRESS_VAL"); }
  public static IntPtr PayloadStatus_INSTALLATION_FAILED() { return EnumValue.Named(Status, "INSTALLATION_FAILED_VAL"); }
  public static IntPtr PayloadStatus_INSTALLATION_SUCCEEDED() { return EnumValue.Named(Status, "INSTALLATION_SUCCEEDED_VAL"); }

  /// <summary>
  /// A download observer; the client reports a download's progress, content type and final url
  /// to it. Its own handlers (for virtuals a subclass leaves alone) ask to go on and note nothing.
  /// </summary>
  public static IntPtr new_IDownloadObserver__SWIG_0() { return NativeHeap.Ptr(new DirectorObject("IDownloadObserver")); }
  public static IntPtr new_IDownloadObserver__SWIG_1(HandleRef other) { return NativeHeap.Ptr(new DirectorObject("IDownloadObserver")); }
  public static void delete_IDownloadObserver(HandleRef self) { NativeHeap.Free(self); }
  public static void IDownloadObserver_director_connect(HandleRef self, IDownloadObserver.SwigDelegateIDownloadObserver_0 progress, IDownloadObserver.SwigDelegateIDownloadObserver_1 contentType, IDownloadObserver.SwigDelegateIDownloadObserver_2 effectiveUrl) {
    DirectorObject.Connect(self, progress, contentType, effectiveUrl);
  }
  public static int IDownloadObserver_handleProgress(HandleRef self, double totalBytes, double downloadedBytes) { return 0; }
  public static int IDownloadObserver_handleProgressSwigExplicitIDownloadObserver(HandleRef self, double totalBytes, double downloadedBytes) { return 0; }
  public static void IDownloadObserver_handleContentType(HandleRef self, string contentType) { }
  public static void IDownloadObserver_handleContentTypeSwigExplicitIDownloadObserver(HandleRef self, string contentType) { }
  public static void IDownloadObserver_handleEffectiveUrl(HandleRef self, string effectiveUrl) { }
  public static void IDownloadObserver_handleEffectiveUrlSwigExplicitIDownloadObserver(HandleRef self, string effectiveUrl) { }
}

}
