// Stand-in for the native libDataStore (datastorecsharp): the application-state store,
// a table of keyed values with groups and entry times kept in an XML file, so that its values
// survive a restart. The store files lie in the folder named by the MELDANIX_DATA_DIR variable,
// else in "Meldanix" under the user's application-data folder; DataStoreSettings can name others.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using meldanix;

namespace Meldanix.DataStore {

class datastorecsharpPINVOKE {
  internal class SWIGPendingException : SwigPending<datastorecsharpPINVOKE> {
  }

  private static readonly object gate = new object();

  private class Entry {
    public string Key, Value, Group;
    public DateTime Time;
  }

  /// <summary>The table of one store file, shared by the stores open on it.</summary>
  private class Table {
    public string Path;
    public List<Entry> Entries = new List<Entry>();
    public int Users;

    public Entry Find(string key) {
      return Entries.Find(e => e.Key == key);
    }

    public void Load() {
      if (!File.Exists(Path)) return;
      XmlDocument doc = new XmlDocument();
      doc.Load(Path);
      foreach (XmlElement item in doc.DocumentElement.GetElementsByTagName("item")) {
        Entries.Add(new Entry { Key = item.GetAttribute("key"), Group = item.GetAttribute("group"), Value = item.InnerText,
          Time = DateTime.Parse(item.GetAttribute("time"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind) });
      }
    }

    public void Save() {
      string folder = System.IO.Path.GetDirectoryName(Path);
      if (folder.Length > 0) Directory.CreateDirectory(folder);
      XmlDocument doc = new XmlDocument();
      XmlElement root = (XmlElement)doc.AppendChild(doc.CreateElement("appstate"));
      foreach (Entry e in Entries) {
        XmlElement item = (XmlElement)root.AppendChild(doc.CreateElement("item"));
        item.SetAttribute("key", e.Key);
        item.SetAttribute("group", e.Group);
        item.SetAttribute("time", e.Time.ToString("o", CultureInfo.InvariantCulture));
        item.InnerText = e.Value;
      }
      doc.Save(Path);
    }
  }

  private class Store {
    public Table Table;
    public bool Closed;
  }

  private class Item {
    public string Key, Value;
  }

  private class StoreTime {
    public DateTime Value;
  }

  private class Record {
    public string[] Columns = { "", "", "", "false" };
  }

  private class Message {
    public string Text;
  }

  private static readonly Dictionary<string, Table> tables = new Dictionary<string, Table>();

  private static string eventPath, scriptletPath, profilerPath, appStatePath;

  private static string PathOr(string path, string fileName) {
    return path ?? Path.Combine(NativeHeap.DataFolder(), fileName);
  }

  public static IntPtr DataStoreSettings_eventDataStoreFilePath() { return NativeHeap.Str(PathOr(eventPath, "events.xml")); }
  public static IntPtr DataStoreSettings_scriptletDataStoreFilePath() { return NativeHeap.Str(PathOr(scriptletPath, "scriptlets.xml")); }
  public static IntPtr DataStoreSettings_profilerDataStoreFilePath() { return NativeHeap.Str(PathOr(profilerPath, "profiler.xml")); }
  public static IntPtr DataStoreSettings_appStateDataStoreFilePath() { return NativeHeap.Str(PathOr(appStatePath, "appstate.xml")); }
  public static void DataStoreSettings_setEventDataStorePath(string path) { eventPath = path; }
  public static void DataStoreSettings_setScriptletDataStorePath(string path) { scriptletPath = path; }
  public static void DataStoreSettings_setProfilerDataStorePath(string path) { profilerPath = path; }
  public static void DataStoreSettings_setAppStateDataStorePath(string path) { appStatePath = path; }
  public static IntPtr new_DataStoreSettings() { return NativeHeap.Ptr(new object()); }
  public static void delete_DataStoreSettings(HandleRef self) { NativeHeap.Free(self); }

  /// <summary>
  /// Opens the store at the application-state path; a store already open there shares its table.
  /// </summary>
  public static IntPtr new_AppStateDataStore__SWIG_0() {
    string path = Path.GetFullPath(PathOr(appStatePath, "appstate.xml"));
    lock (gate) {
      Table table;
      if (!tables.TryGetValue(path, out table)) {
        table = new Table { Path = path };
        try {
          table.Load();
        } catch (Exception e) when (e is XmlException || e is FormatException) {
          SWIGPendingException.Set(new DatabaseCorrupted(path + ": " + e.Message));
          return IntPtr.Zero;
        } catch (Exception e) when (e is IOException || e is UnauthorizedAccessException) {
          SWIGPendingException.Set(new DatabaseIOError(path + ": " + e.Message));
          return IntPtr.Zero;
        }
        tables[path] = table;
      }
      table.Users++;
      return NativeHeap.Ptr(new Store { Table = table });
    }
  }

  public static IntPtr new_AppStateDataStore__SWIG_1(HandleRef other) {
    lock (gate) {
      Store from = NativeHeap.Get<Store>(other);
      from.Table.Users++;
      return NativeHeap.Ptr(new Store { Table = from.Table, Closed = from.Closed });
    }
  }

  public static IntPtr AppStateDataStore_operatorAssign(HandleRef self, HandleRef rhs) {
    lock (gate) {
      Store store = NativeHeap.Get<Store>(self);
      Store from = NativeHeap.Get<Store>(rhs);
      Release(store);
      from.Table.Users++;
      store.Table = from.Table;
      store.Closed = from.Closed;
      return self.Handle;
    }
  }

  public static void delete_AppStateDataStore(HandleRef self) {
    lock (gate) {
      Release(NativeHeap.Get<Store>(self));
      NativeHeap.Free(self);
    }
  }

  private static void Release(Store store) {
    if (store.Closed) return;
    store.Closed = true;
    if (--store.Table.Users == 0) tables.Remove(store.Table.Path);
  }

  /// <summary>The open table of a store; null, with the error pending, for a closed one.</summary>
  private static Table Open(HandleRef self) {
    Store store = NativeHeap.Get<Store>(self);
    if (store.Closed) {
      SWIGPendingException.Set(new DatabaseError("Cannot access a closed database"));
      return null;
    }
    return store.Table;
  }

  /// <summary>The entry of a key; null, with the error pending, when the store has none.</summary>
  private static Entry Existing(HandleRef self, string key) {
    Table table = Open(self);
    if (table == null) return null;
    Entry entry = table.Find(key);
    if (entry == null) SWIGPendingException.Set(new DatabaseError("The id " + key + " doesn't exist"));
    return entry;
  }

  private static void Save(Table table) {
    try {
      table.Save();
    } catch (Exception e) when (e is IOException || e is UnauthorizedAccessException) {
      SWIGPendingException.Set(new DatabaseIOError(table.Path + ": " + e.Message));
    }
  }

  public static void AppStateDataStore_insert__SWIG_0(HandleRef self, string key, string data, string group) {
    lock (gate) {
      Table table = Open(self);
      if (table == null) return;
      Entry entry = table.Find(key);
      if (entry == null) table.Entries.Add(entry = new Entry { Key = key });
      entry.Value = data;
      entry.Group = group;
      entry.Time = DateTime.Now;
      Save(table);
    }
  }

  public static void AppStateDataStore_insert__SWIG_1(HandleRef self, string key, string data) {
    AppStateDataStore_insert__SWIG_0(self, key, data, "");
  }

  public static IntPtr AppStateDataStore_data(HandleRef self, string key) {
    lock (gate) {
      Entry entry = Existing(self, key);
      return entry == null ? IntPtr.Zero : NativeHeap.Str(entry.Value);
    }
  }

  public static IntPtr AppStateDataStore_group(HandleRef self, string key) {
    lock (gate) {
      Entry entry = Existing(self, key);
      return entry == null ? IntPtr.Zero : NativeHeap.Str(entry.Group);
    }
  }

  public static IntPtr AppStateDataStore_entryTime(HandleRef self, string key) {
    lock (gate) {
      Entry entry = Existing(self, key);
      return entry == null ? IntPtr.Zero : NativeHeap.Ptr(new StoreTime { Value = entry.Time });
    }
  }

  public static bool AppStateDataStore_contains(HandleRef self, string key) {
    lock (gate) {
      Table table = Open(self);
      return table != null && table.Find(key) != null;
    }
  }

  public static void AppStateDataStore_remove(HandleRef self, string key) {
    lock (gate) {
      Entry entry = Existing(self, key);
      if (entry == null) return;
      Table table = NativeHeap.Get<Store>(self).Table;
      table.Entries.Remove(entry);
      Save(table);
    }
  }

  public static void AppStateDataStore_close(HandleRef self) {
    lock (gate) {
      Release(NativeHeap.Get<Store>(self));
    }
  }

  public static bool AppStateDataStore_isClosed(HandleRef self) {
    lock (gate) {
      return NativeHeap.Get<Store>(self).Closed;
    }
  }

  public static int AppStateDataStore_count__SWIG_0(HandleRef self, string group) {
    lock (gate) {
      Table table = Open(self);
      return table == null ? 0 : table.Entries.FindAll(e => e.Group == group).Count;
    }
  }

  public static int AppStateDataStore_count__SWIG_1(HandleRef self) {
    lock (gate) {
      Table table = Open(self);
      return table == null ? 0 : table.Entries.Count;
    }
  }

  public static IntPtr AppStateDataStore_getItems__SWIG_0(HandleRef self, string group) {
    return Items(self, group);
  }

  public static IntPtr AppStateDataStore_getItems__SWIG_1(HandleRef self) {
    return Items(self, null);
  }

  private static IntPtr Items(HandleRef self, string group) {
    lock (gate) {
      Table table = Open(self);
      if (table == null) return IntPtr.Zero;
      List<Item> items = new List<Item>();
      foreach (Entry e in table.Entries) {
        if (group == null || e.Group == group) items.Add(new Item { Key = e.Key, Value = e.Value });
      }
      return NativeHeap.Ptr(items);
    }
  }

  /// <summary>
  /// The store is valid when it is open and its file, if any, reads back as a table.
  /// </summary>
  public static bool AppStateDataStore_checkValidity(HandleRef self, HandleRef errorMessage) {
    lock (gate) {
      Store store = NativeHeap.Get<Store>(self);
      string error = "";
      if (store.Closed) {
        error = "The database is closed";
      } else {
        try {
          new Table { Path = store.Table.Path }.Load();
        } catch (Exception e) {
          error = store.Table.Path + ": " + e.Message;
        }
      }
      NativeHeap.SetStringRef(errorMessage, error);
      return error.Length == 0;
    }
  }

  public static IntPtr new_AppStateItem(string key, string value) { return NativeHeap.Ptr(new Item { Key = key, Value = value }); }
  public static void delete_AppStateItem(HandleRef self) { NativeHeap.Free(self); }
  public static IntPtr AppStateItem_key(HandleRef self) { return NativeHeap.Str(NativeHeap.Get<Item>(self).Key); }
  public static IntPtr AppStateItem_value(HandleRef self) { return NativeHeap.Str(NativeHeap.Get<Item>(self).Value); }

  public static IntPtr new_AppStateItemList() { return NativeHeap.Ptr(new List<Item>()); }
  public static void delete_AppStateItemList(HandleRef self) { NativeHeap.Free(self); }
  public static uint AppStateItemList_size(HandleRef self) { return (uint)NativeHeap.Get<List<Item>>(self).Count; }

  /// <summary>A copy of the item at the index, owned by the caller.</summary>
  public static IntPtr AppStateItemList_get(HandleRef self, uint index) {
    List<Item> items = NativeHeap.Get<List<Item>>(self);
    if (index >= items.Count) {
      SWIGPendingException.Set(new ArgumentOutOfRangeException("index"));
      return IntPtr.Zero;
    }
    return NativeHeap.Ptr(new Item { Key = items[(int)index].Key, Value = items[(int)index].Value });
  }

  /// <summary>
  /// The installation's customer, variant and language: the Customer and Variant keys of its
  /// global overrides bundle, and the user's language.
  /// </summary>
  public static IntPtr BootstrapSettings_customer() { return NativeHeap.Str(Override("Customer")); }
  public static IntPtr BootstrapSettings_variant() { return NativeHeap.Str(Override("Variant")); }
  public static IntPtr BootstrapSettings_language() { return NativeHeap.Ptr(CultureInfo.CurrentUICulture); }
  public static IntPtr BootstrapSettings_bootstrapFileName() { return NativeHeap.Str(Path.Combine(NativeHeap.DataFolder(), "bootstrap.xml")); }
  public static IntPtr BootstrapSettings_globalOverridesBaseName() { return NativeHeap.Str("pcdroverrides"); }
  public static IntPtr new_BootstrapSettings() { return NativeHeap.Ptr(new object()); }
  public static void delete_BootstrapSettings(HandleRef self) { NativeHeap.Free(self); }

  private static string Override(string key) {
    using (MeldanixStringReference value = new MeldanixStringReference()) {
      return meldanix.Resource.getDefaultValue("pcdroverrides", key, value) ? value.toString() : "";
    }
  }

  /// <summary>A data type has a type and a name; a placeholder has no name.</summary>
  private class DataType {
    public string Type = "", Name = "";
  }

  public static void delete_DataStoreDataType(HandleRef self) { NativeHeap.Free(self); }
  public static IntPtr DataStoreDataType_type(HandleRef self) { return NativeHeap.Str(NativeHeap.Get<DataType>(self).Type); }
  public static IntPtr DataStoreDataType_name(HandleRef self) { return NativeHeap.Str(NativeHeap.Get<DataType>(self).Name); }
  public static bool DataStoreDataType_isPlaceHolder(HandleRef self) { return NativeHeap.Get<DataType>(self).Name.Length == 0; }
  public static IntPtr DataStoreDataType_toString(HandleRef self) { DataType t = NativeHeap.Get<DataType>(self); return NativeHeap.Str(t.Type + ":" + t.Name); }
  public static bool DataStoreDataType_operatorEquals(HandleRef self, HandleRef rhs) {
    DataType a = NativeHeap.Get<DataType>(self), b = NativeHeap.Get<DataType>(rhs);
    return b != null && a.Type == b.Type && a.Name == b.Name;
  }
  public static bool DataStoreDataType_operatorNotEquals(HandleRef self, HandleRef rhs) { return !DataStoreDataType_operatorEquals(self, rhs); }

  /// <summary>
  /// A row of a data store: its columns id, data, dateTime and compressed, by index.
  /// </summary>
  private static readonly string[] columns = { "id", "data", "dateTime", "compressed" };

  private static IntPtr NewRecord(string data, string id, DateTime time, bool compressed) {
    Record r = new Record();
    r.Columns[0] = id;
    r.Columns[1] = data;
    r.Columns[2] = time.ToString("o", CultureInfo.InvariantCulture);
    r.Columns[3] = compressed ? "true" : "false";
    return NativeHeap.Ptr(r);
  }

  private static DateTime TimeOf(HandleRef time) {
    StoreTime t = NativeHeap.Get<StoreTime>(time);
    return t == null ? DateTime.Now : t.Value;
  }

  public static IntPtr new_DataStoreMetaData__SWIG_0() { return NativeHeap.Ptr(new Record()); }
  public static IntPtr new_DataStoreMetaData__SWIG_1(string data, string id, HandleRef time, bool compress) { return NewRecord(data, id, TimeOf(time), compress); }
  public static IntPtr new_DataStoreMetaData__SWIG_2(string data, string id, HandleRef time) { return NewRecord(data, id, TimeOf(time), false); }
  public static IntPtr new_DataStoreMetaData__SWIG_3(string data, string id) { return NewRecord(data, id, DateTime.Now, false); }
  public static IntPtr new_DataStoreMetaData__SWIG_4(string data) { return NewRecord(data, "AUTO_GENERATE_ON_DB_ADD", DateTime.Now, false); }
  public static void delete_DataStoreMetaData(HandleRef self) { NativeHeap.Free(self); }
  public static IntPtr DataStoreMetaData_id(HandleRef self) { return NativeHeap.Str(NativeHeap.Get<Record>(self).Columns[0]); }
  public static void DataStoreMetaData_setId(HandleRef self, string id) { NativeHeap.Get<Record>(self).Columns[0] = id; }
  public static IntPtr DataStoreMetaData_data(HandleRef self) { return NativeHeap.Str(NativeHeap.Get<Record>(self).Columns[1]); }
  public static void DataStoreMetaData_setData(HandleRef self, string data) { NativeHeap.Get<Record>(self).Columns[1] = data; }
  public static IntPtr DataStoreMetaData_dateTime(HandleRef self) {
    string time = NativeHeap.Get<Record>(self).Columns[2];
    return NativeHeap.Ptr(new StoreTime { Value = time.Length == 0 ? DateTime.MinValue : DateTime.Parse(time, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind) });
  }
  public static void DataStoreMetaData_setDateTime(HandleRef self, HandleRef time) { NativeHeap.Get<Record>(self).Columns[2] = TimeOf(time).ToString("o", CultureInfo.InvariantCulture); }
  public static void DataStoreMetaData_setDateTimeNow(HandleRef self) { NativeHeap.Get<Record>(self).Columns[2] = DateTime.Now.ToString("o", CultureInfo.InvariantCulture); }
  public static bool DataStoreMetaData_compressed(HandleRef self) { return NativeHeap.Get<Record>(self).Columns[3] == "true"; }
  public static void DataStoreMetaData_setCompressed(HandleRef self, bool compress) { NativeHeap.Get<Record>(self).Columns[3] = compress ? "true" : "false"; }

  public static IntPtr DataStoreMetaData_metaDataAtIndex(HandleRef self, int index) {
    if (index < 0 || index >= columns.Length) {
      SWIGPendingException.Set(new DatabaseError("Invalid column " + index));
      return IntPtr.Zero;
    }
    return NativeHeap.Str(NativeHeap.Get<Record>(self).Columns[index]);
  }

  public static void DataStoreMetaData_setMetaDataAtIndex(HandleRef self, int index, string data) {
    if (index < 0 || index >= columns.Length) {
      SWIGPendingException.Set(new DatabaseError("Invalid column " + index));
      return;
    }
    NativeHeap.Get<Record>(self).Columns[index] = data;
  }

  public static int DataStoreMetaData_columnCount() { return columns.Length; }
  public static IntPtr DataStoreMetaData_columnNameAtIndex(int index) {
    if (index < 0 || index >= columns.Length) {
      SWIGPendingException.Set(new DatabaseError("Invalid column " + index));
      return IntPtr.Zero;
    }
    return NativeHeap.Str(columns[index]);
  }
  public static IntPtr DataStoreMetaData_idColumnName() { return NativeHeap.Str(columns[0]); }
  public static IntPtr DataStoreMetaData_dataColumnName() { return NativeHeap.Str(columns[1]); }
  public static IntPtr DataStoreMetaData_dateTimeColumnName() { return NativeHeap.Str(columns[2]); }

  /// <summary>The id that asks the store to make a new unique id when the row is added.</summary>
  public static IntPtr DataStoreMetaData_AUTO_GENERATE_ON_DB_ADD() { return NativeHeap.Str("AUTO_GENERATE_ON_DB_ADD"); }

  // The native C++ exceptions: each holds its message.
  public static IntPtr new_CannotAccessClosedDatabaseException(string msg) { return NativeHeap.Ptr(new Message { Text = msg }); }
  public static void delete_CannotAccessClosedDatabaseException(HandleRef self) { NativeHeap.Free(self); }
  public static IntPtr new_IdAlreadyUsedException(string msg) { return NativeHeap.Ptr(new Message { Text = msg }); }
  public static void delete_IdAlreadyUsedException(HandleRef self) { NativeHeap.Free(self); }
  public static IntPtr new_IdDoesntExistException(string msg) { return NativeHeap.Ptr(new Message { Text = msg }); }
  public static void delete_IdDoesntExistException(HandleRef self) { NativeHeap.Free(self); }
  public static IntPtr new_InvalidColumnNameException(string msg) { return NativeHeap.Ptr(new Message { Text = msg }); }
  public static void delete_InvalidColumnNameException(HandleRef self) { NativeHeap.Free(self); }
  public static IntPtr new_OutOfUniqueIdsException(string msg) { return NativeHeap.Ptr(new Message { Text = msg }); }
  public static void delete_OutOfUniqueIdsException(HandleRef self) { NativeHeap.Free(self); }
  public static IntPtr new_RowDataMismatchException(string msg) { return NativeHeap.Ptr(new Message { Text = msg }); }
  public static void delete_RowDataMismatchException(HandleRef self) { NativeHeap.Free(self); }
  public static IntPtr new_ZeroTableColumnsException(string msg) { return NativeHeap.Ptr(new Message { Text = msg }); }
  public static void delete_ZeroTableColumnsException(HandleRef self) { NativeHeap.Free(self); }
}

}
