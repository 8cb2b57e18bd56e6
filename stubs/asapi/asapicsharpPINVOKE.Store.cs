// Stand-in for the native diagnostic engine (asapicsharp): the event data store and the
// alerts. The store is the file events.xml in the folder MELDANIX_DATA_DIR names (default
// "Meldanix" under the user's application-data folder): the application runs, each script run
// with its test runs (and the values benchmarks measured), alerts, scriptlet results, saved
// snapshots of the devices and the profiler diffs between them. A test that fails raises an
// alert for its device, which goes when the test passes again.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using meldanix;

namespace asapi {

partial class asapicsharpPINVOKE {
  private static long UnixTime(System.DateTime utc) {
    return utc == default(System.DateTime) ? 0 : (long)(utc - new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
  }

  private static System.DateTime FromUnix(long seconds) {
    return new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(seconds);
  }

  internal class DateModel {
    public long Unix;
  }

  public static IntPtr new_DateTime__SWIG_0(int p0) { return NativeHeap.Ptr(new DateModel { Unix = p0 }); }
  public static IntPtr new_DateTime__SWIG_1() { return NativeHeap.Ptr(new DateModel { Unix = UnixTime(System.DateTime.UtcNow) }); }
  public static IntPtr new_DateTime__SWIG_2(HandleRef p0) { return NativeHeap.Ptr(new DateModel { Unix = Get<DateModel>(p0).Unix }); }
  public static int DateTime_getUnixTimeStamp(HandleRef p0) { return (int)Get<DateModel>(p0).Unix; }
  public static bool DateTime_operatorEquals(HandleRef p0, HandleRef p1) { return p1.Handle != IntPtr.Zero && Get<DateModel>(p0).Unix == Get<DateModel>(p1).Unix; }

  private static IntPtr Date(System.DateTime utc) {
    return NativeHeap.Ptr(new DateModel { Unix = UnixTime(utc) });
  }

  private static System.DateTime DateOf(HandleRef p) {
    return FromUnix(Get<DateModel>(p).Unix);
  }

  internal class ListModel {
    public readonly List<object> Items;

    public ListModel(IEnumerable<object> items) {
      Items = items.ToList();
    }
  }

  private static IntPtr ListOf(IEnumerable<object> items) {
    return NativeHeap.Ptr(new ListModel(items));
  }

  private static uint Size(HandleRef p) {
    return (uint)Get<ListModel>(p).Items.Count;
  }

  private static IntPtr Item(HandleRef p, uint i) {
    List<object> items = Get<ListModel>(p).Items;
    return i < items.Count ? Owned(items[(int)i]) : IntPtr.Zero;
  }

  internal class ScriptLogModel {
    public string Name;
    public System.DateTime Time;
    public int Result, RunType;
    public readonly List<TestRunLogModel> Tests = new List<TestRunLogModel>();
  }

  internal class TestRunLogModel {
    public string TestName, TestGuid, DeviceName, DeviceGuid, ErrorCode;
    public int DeviceType, Result;
    public System.DateTime Time;
    public readonly List<ChangeModel> Changes = new List<ChangeModel>();
  }

  internal class AlertLogModel {
    public string Key, Title, Message, DeviceName;
    public int Type;
    public System.DateTime Time;
  }

  internal class ScriptletLogModel {
    public string Key;
    public int Category, Status, Result;
    public System.DateTime Time;
  }

  internal class DiffLogModel {
    public uint Changes;
    public string Category;
    public System.DateTime Time;
  }

  internal class RunLogModel {
    public System.DateTime Start, End;
    public int Type;
  }

  internal class SnapshotModel {
    public System.DateTime Time;
    public LocaleModel Locale;
    public readonly List<DeviceModel> Devices = new List<DeviceModel>();
  }

  private static string EnumName<E>(int value) {
    return new EnumValue(typeof(E), value).Name;
  }

  private static int EnumAttr<E>(XmlElement e, string attribute) {
    return EnumValue.Find(typeof(E), e.GetAttribute(attribute), true);
  }

  private static System.DateTime Time(XmlElement e, string attribute) {
    return FromUnix(long.Parse(Attr(e, attribute, "0"), CultureInfo.InvariantCulture));
  }

  private static string Time(System.DateTime utc) {
    return UnixTime(utc).ToString(CultureInfo.InvariantCulture);
  }

  private static XmlElement Element(XmlNode parent, string name, params string[] attributes) {
    XmlDocument doc = parent as XmlDocument ?? parent.OwnerDocument;
    XmlElement e = (XmlElement)parent.AppendChild(doc.CreateElement(name));
    for (int i = 0; i + 1 < attributes.Length; i += 2) {
      e.SetAttribute(attributes[i], attributes[i + 1] ?? "");
    }
    return e;
  }

  private static class Store {
    private static readonly object storeGate = new object();
    private static RunLogModel thisRun;
    private static int runType = EnumOf<ApplicationRunType.ApplicationRunType_ENUM>("Manual");

    private static string FilePath {
      get { return Path.Combine(NativeHeap.DataFolder(), "events.xml"); }
    }

    private static XmlDocument Load() {
      XmlDocument doc = new XmlDocument();
      if (File.Exists(FilePath)) doc.Load(FilePath); else doc.AppendChild(doc.CreateElement("events"));
      return doc;
    }

    /// <summary>Reads the store's elements of one kind, oldest first.</summary>
    public static List<XmlElement> Read(string kind) {
      lock (storeGate) {
        return Load().DocumentElement.SelectNodes(kind).Cast<XmlElement>().ToList();
      }
    }

    /// <summary>Changes the store file under its lock.</summary>
    public static void Write(Action<XmlElement> change) {
      lock (storeGate) {
        XmlDocument doc = Load();
        change(doc.DocumentElement);
        Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
        doc.Save(FilePath);
      }
    }

    /// <summary>Keeps the items in [from, to], newest first, at most limit of them (0: no limit).</summary>
    public static IEnumerable<object> Pick<T>(IEnumerable<T> items, Func<T, System.DateTime> time, System.DateTime? from, System.DateTime? to, uint limit) {
      IEnumerable<T> picked = items.Where(i => (from == null || time(i) >= from) && (to == null || time(i) <= to)).Reverse();
      if (limit > 0) picked = picked.Take((int)limit);
      return picked.Cast<object>();
    }

    public static List<ScriptLogModel> Scripts() {
      return Read("script").Select(e => {
        ScriptLogModel log = new ScriptLogModel { Name = e.GetAttribute("name"), Time = Time(e, "time"), Result = EnumAttr<TestResult.TestResult_ENUM>(e, "result"), RunType = EnumAttr<ApplicationRunType.ApplicationRunType_ENUM>(e, "type") };
        foreach (XmlElement t in e.SelectNodes("test")) {
          TestRunLogModel test = new TestRunLogModel {
            TestName = t.GetAttribute("name"), TestGuid = t.GetAttribute("guid"), DeviceName = t.GetAttribute("device"), DeviceGuid = t.GetAttribute("deviceGuid"),
            ErrorCode = t.GetAttribute("errorCode"), DeviceType = EnumValue.Find(CapabilityEnum, t.GetAttribute("deviceType"), true),
            Result = EnumAttr<TestResult.TestResult_ENUM>(t, "result"), Time = Time(t, "time")
          };
          foreach (XmlElement c in t.SelectNodes("change")) {
            test.Changes.Add(new ChangeModel { Key = c.GetAttribute("key"), Name = c.GetAttribute("name"), Description = c.GetAttribute("description"), Value = c.GetAttribute("value"), Time = Time(c, "time") });
          }
          log.Tests.Add(test);
        }
        return log;
      }).ToList();
    }

    /// <summary>
    /// Logs a finished script with its test runs (the end of this application run moves to its
    /// end), then raises or clears the alerts of its tests.
    /// </summary>
    public static void LogScript(ScriptModel s, List<SpecModel> specs) {
      Write(root => {
        XmlElement script = Element(root, "script", "name", s.Name, "time", Time(s.Ended), "result", EnumName<TestResult.TestResult_ENUM>(s.Outcome), "type", EnumName<ApplicationRunType.ApplicationRunType_ENUM>(runType));
        foreach (SpecModel spec in specs) {
          RunModel run = spec.RunModel;
          XmlElement test = Element(script, "test", "name", spec.Test.Name, "guid", spec.Test.Guid, "device", spec.Device.Name, "deviceGuid", spec.Device.Guid,
            "deviceType", CapabilityName(spec.Device.Type), "result", EnumName<TestResult.TestResult_ENUM>(run.Overall), "time", Time(run.Ends.Max()), "errorCode", run.ErrorCode);
          foreach (ChangeModel c in run.Changes) {
            Element(test, "change", "key", c.Key, "name", c.Name, "description", c.Description, "value", c.Value, "time", Time(c.Time));
          }
        }
        if (thisRun != null) {
          foreach (XmlElement run in root.SelectNodes("run[@start='" + Time(thisRun.Start) + "']")) {
            run.SetAttribute("end", Time(s.Ended));
          }
        }
      });
      foreach (SpecModel spec in specs) {
        int result = spec.RunModel.Overall;
        if (result == Result("FAIL")) RaiseAlert(spec); else if (result == Result("PASS")) ClearAlert(AlertKey(spec));
      }
    }

    /// <summary>Starts the log of this application run, of the type the program says it is.</summary>
    public static void LogRun(int type) {
      runType = type;
      thisRun = new RunLogModel { Start = System.DateTime.UtcNow, End = System.DateTime.UtcNow, Type = type };
      Write(root => Element(root, "run", "start", Time(thisRun.Start), "end", Time(thisRun.End), "type", EnumName<ApplicationRunType.ApplicationRunType_ENUM>(type)));
    }

    public static List<RunLogModel> Runs() {
      return Read("run").Select(e => new RunLogModel { Start = Time(e, "start"), End = Time(e, "end"), Type = EnumAttr<ApplicationRunType.ApplicationRunType_ENUM>(e, "type") }).ToList();
    }

    public static List<AlertLogModel> Alerts() {
      return Read("alert").Select(e => new AlertLogModel {
        Key = e.GetAttribute("key"), Title = e.GetAttribute("title"), Message = e.GetAttribute("message"), DeviceName = e.GetAttribute("device"),
        Type = EnumAttr<AlertType.AlertType_ENUM>(e, "type"), Time = Time(e, "time")
      }).ToList();
    }

    public static List<ScriptletLogModel> Scriptlets() {
      return Read("scriptlet").Select(e => new ScriptletLogModel {
        Key = e.GetAttribute("key"), Category = EnumAttr<ScriptletCategory.ScriptletCategory_ENUM>(e, "category"), Status = EnumAttr<ScriptletStatus.ScriptletStatus_ENUM>(e, "status"),
        Result = EnumAttr<TestResult.TestResult_ENUM>(e, "result"), Time = Time(e, "time")
      }).ToList();
    }

    public static List<DiffLogModel> Diffs() {
      return Read("diff").Select(e => new DiffLogModel { Changes = uint.Parse(e.GetAttribute("changes"), CultureInfo.InvariantCulture), Category = e.GetAttribute("category"), Time = Time(e, "time") }).ToList();
    }

    public static List<SnapshotModel> Snapshots() {
      return Read("snapshot").Select(e => {
        SnapshotModel s = new SnapshotModel { Time = Time(e, "time"), Locale = new LocaleModel { Language = e.GetAttribute("language"), Customer = e.GetAttribute("customer"), Variant = e.GetAttribute("variant") } };
        foreach (XmlElement d in e.SelectNodes("device")) {
          DeviceModel device = new DeviceModel { Guid = d.GetAttribute("guid"), Name = d.GetAttribute("name"), Description = d.GetAttribute("description") };
          device.Caps.AddRange(d.GetAttribute("capability").Split('|').Select(c => EnumValue.Find(CapabilityEnum, c, true)));
          foreach (XmlElement p in d.SelectNodes("property")) {
            device.Add(p.GetAttribute("key"), p.GetAttribute("value"), p.GetAttribute("type"));
          }
          s.Devices.Add(device);
        }
        return s;
      }).ToList();
    }

    public static void Save(SnapshotModel s) {
      SnapshotModel previous = Snapshots().LastOrDefault();
      Write(root => {
        XmlElement snapshot = Element(root, "snapshot", "time", Time(s.Time), "language", s.Locale.Language, "customer", s.Locale.Customer, "variant", s.Locale.Variant);
        foreach (DeviceModel d in s.Devices) {
          XmlElement device = Element(snapshot, "device", "guid", d.Guid, "name", d.Name, "description", d.Description, "capability", string.Join("|", d.Caps.Select(CapabilityName)));
          foreach (PropertyModel p in d.Properties) {
            Element(device, "property", "key", p.Key, "value", p.Value, "type", EnumName<DataType.DataType_ENUM>(p.Type));
          }
        }
        if (previous != null) Element(root, "diff", "time", Time(s.Time), "changes", new DiffModel(previous.Devices, s.Devices).Changes.Count.ToString(CultureInfo.InvariantCulture), "category", "");
      });
    }

    public static void Remove(SnapshotModel s) {
      Write(root => {
        foreach (XmlElement e in root.SelectNodes("snapshot[@time='" + Time(s.Time) + "']")) {
          root.RemoveChild(e);
        }
      });
    }
  }

  public static IntPtr new_EventDataStore() { return New("EventDataStore"); }

  private static IntPtr ScriptResults(System.DateTime? from, System.DateTime? to, int type, string name, uint limit) {
    int all = EnumOf<ApplicationRunType.ApplicationRunType_ENUM>("All");
    return ListOf(Store.Pick(Store.Scripts().Where(s => (type == all || s.RunType == type) && (string.IsNullOrEmpty(name) || s.Name == name)), s => s.Time, from, to, limit));
  }

  public static IntPtr EventDataStore_scriptResults__SWIG_0(HandleRef p0, HandleRef p1, HandleRef p2, HandleRef p3, string p4, uint p5) { return ScriptResults(DateOf(p1), DateOf(p2), EnumValue.ValueOf(p3), p4, p5); }
  public static IntPtr EventDataStore_scriptResults__SWIG_1(HandleRef p0, HandleRef p1, HandleRef p2, HandleRef p3, string p4) { return ScriptResults(DateOf(p1), DateOf(p2), EnumValue.ValueOf(p3), p4, 0); }
  public static IntPtr EventDataStore_scriptResults__SWIG_2(HandleRef p0, HandleRef p1, HandleRef p2, HandleRef p3) { return ScriptResults(DateOf(p1), DateOf(p2), EnumValue.ValueOf(p3), null, 0); }
  public static IntPtr EventDataStore_scriptResults__SWIG_3(HandleRef p0, HandleRef p1, HandleRef p2) { return ScriptResults(DateOf(p1), DateOf(p2), 0, null, 0); }
  public static IntPtr EventDataStore_scriptResults__SWIG_4(HandleRef p0, HandleRef p1) { return ScriptResults(DateOf(p1), null, 0, null, 0); }
  public static IntPtr EventDataStore_scriptResults__SWIG_5(HandleRef p0) { return ScriptResults(null, null, 0, null, 0); }

  public static uint ScriptLogList_size(HandleRef p0) { return Size(p0); }
  public static IntPtr ScriptLogList_get(HandleRef p0, uint p1) { return Item(p0, p1); }
  public static IntPtr ScriptLog_name(HandleRef p0) { return S(Get<ScriptLogModel>(p0).Name); }
  public static IntPtr ScriptLog_timeStamp(HandleRef p0) { return Date(Get<ScriptLogModel>(p0).Time); }
  public static IntPtr ScriptLog_result(HandleRef p0) { return EnumValue.Of(typeof(TestResult.TestResult_ENUM), Get<ScriptLogModel>(p0).Result); }
  public static uint ScriptLog_testRunLogCount(HandleRef p0) { return (uint)Get<ScriptLogModel>(p0).Tests.Count; }
  public static IntPtr ScriptLog_testRunLogAtIndex(HandleRef p0, uint p1) { List<TestRunLogModel> t = Get<ScriptLogModel>(p0).Tests; return p1 < t.Count ? Owned(t[(int)p1]) : IntPtr.Zero; }

  public static IntPtr new_TestRunLog(HandleRef p0) { return Owned(Get<TestRunLogModel>(p0)); }
  public static IntPtr TestRunLog_testName(HandleRef p0) { return S(Get<TestRunLogModel>(p0).TestName); }
  public static IntPtr TestRunLog_testGuid(HandleRef p0) { return S(Get<TestRunLogModel>(p0).TestGuid); }
  public static IntPtr TestRunLog_deviceName(HandleRef p0) { return S(Get<TestRunLogModel>(p0).DeviceName); }
  public static IntPtr TestRunLog_deviceGuid(HandleRef p0) { return S(Get<TestRunLogModel>(p0).DeviceGuid); }
  public static IntPtr TestRunLog_errorCode(HandleRef p0) { return S(Get<TestRunLogModel>(p0).ErrorCode); }
  public static IntPtr TestRunLog_deviceType(HandleRef p0) { return EnumValue.Of(CapabilityEnum, Get<TestRunLogModel>(p0).DeviceType); }
  public static IntPtr TestRunLog_result(HandleRef p0) { return EnumValue.Of(typeof(TestResult.TestResult_ENUM), Get<TestRunLogModel>(p0).Result); }
  public static IntPtr TestRunLog_timeStamp(HandleRef p0) { return Date(Get<TestRunLogModel>(p0).Time); }
  public static uint TestRunLog_propertiesChangedCount(HandleRef p0) { return (uint)Get<TestRunLogModel>(p0).Changes.Count; }
  public static IntPtr TestRunLog_getPropertyChangeLog(HandleRef p0, uint p1) { return Owned(Get<TestRunLogModel>(p0).Changes[(int)p1]); }

  // A benchmark's measured property: a change log holding the one value it measured.
  public static IntPtr PropertyChangeLog_name(HandleRef p0) { return S(Get<ChangeModel>(p0).Name); }
  public static IntPtr PropertyChangeLog_description(HandleRef p0) { return S(Get<ChangeModel>(p0).Description); }
  public static IntPtr PropertyChangeLog_propertyKey(HandleRef p0) { return S(Get<ChangeModel>(p0).Key); }
  public static uint PropertyChangeLog_getChangeCount(HandleRef p0) { return 1; }
  public static IntPtr PropertyChangeLog_getChangeId(HandleRef p0, uint p1) { return Owned(Get<ChangeModel>(p0)); }
  public static IntPtr PropertyChange_getValueStr(HandleRef p0) { return S(Get<ChangeModel>(p0).Value); }
  public static IntPtr PropertyChange_getTimeStamp(HandleRef p0) { return Date(Get<ChangeModel>(p0).Time); }

  /// <summary>The device's test runs whose latest result is a failure.</summary>
  public static IntPtr EventDataStore_getRecentFails(HandleRef p0, HandleRef p1) {
    DeviceModel d = Get<DeviceModel>(p1);
    List<TestRunLogModel> latest = Store.Scripts().SelectMany(s => s.Tests).Where(t => t.DeviceGuid == d.Guid)
      .GroupBy(t => t.TestGuid).Select(g => g.Last()).Where(t => t.Result == Result("FAIL")).ToList();
    return ListOf(latest.Cast<object>());
  }

  public static uint TestRunResultLogList_testRunLogCount(HandleRef p0) { return Size(p0); }
  public static IntPtr TestRunResultLogList_testRunLogAtIndex(HandleRef p0, uint p1) { return Item(p0, p1); }

  private static IntPtr AlertLogs(System.DateTime? from, System.DateTime? to, int type, uint limit) {
    int all = EnumOf<AlertType.AlertType_ENUM>("ALL");
    return ListOf(Store.Pick(Store.Alerts().Where(a => type == all || a.Type == type), a => a.Time, from, to, limit));
  }

  public static IntPtr EventDataStore_alerts__SWIG_0(HandleRef p0, HandleRef p1, HandleRef p2, HandleRef p3, uint p4) { return AlertLogs(DateOf(p1), DateOf(p2), EnumValue.ValueOf(p3), p4); }
  public static IntPtr EventDataStore_alerts__SWIG_1(HandleRef p0, HandleRef p1, HandleRef p2, HandleRef p3) { return AlertLogs(DateOf(p1), DateOf(p2), EnumValue.ValueOf(p3), 0); }
  public static IntPtr EventDataStore_alerts__SWIG_2(HandleRef p0, HandleRef p1, HandleRef p2) { return AlertLogs(DateOf(p1), DateOf(p2), EnumOf<AlertType.AlertType_ENUM>("ALL"), 0); }
  public static IntPtr EventDataStore_alerts__SWIG_3(HandleRef p0, HandleRef p1) { return AlertLogs(DateOf(p1), null, EnumOf<AlertType.AlertType_ENUM>("ALL"), 0); }
  public static IntPtr EventDataStore_alerts__SWIG_4(HandleRef p0) { return AlertLogs(null, null, EnumOf<AlertType.AlertType_ENUM>("ALL"), 0); }
  public static IntPtr EventDataStore_firstAlert(HandleRef p0) { List<AlertLogModel> all = Store.Alerts(); return Date(all.Count > 0 ? all[0].Time : default(System.DateTime)); }

  public static uint AlertLogList_size(HandleRef p0) { return Size(p0); }
  public static IntPtr AlertLogList_get(HandleRef p0, uint p1) { return Item(p0, p1); }
  public static IntPtr AlertLog_key(HandleRef p0) { return S(Get<AlertLogModel>(p0).Key); }
  public static IntPtr AlertLog_title(HandleRef p0) { return S(Get<AlertLogModel>(p0).Title); }
  public static IntPtr AlertLog_message(HandleRef p0) { return S(Get<AlertLogModel>(p0).Message); }
  public static IntPtr AlertLog_deviceName(HandleRef p0) { return S(Get<AlertLogModel>(p0).DeviceName); }
  public static IntPtr AlertLog_type(HandleRef p0) { return EnumValue.Of(typeof(AlertType.AlertType_ENUM), Get<AlertLogModel>(p0).Type); }
  public static IntPtr AlertLog_timeStamp(HandleRef p0) { return Date(Get<AlertLogModel>(p0).Time); }

  private static IntPtr ScriptletLogs(System.DateTime? from, System.DateTime? to, int category, int status, uint limit) {
    int allCategories = EnumOf<ScriptletCategory.ScriptletCategory_ENUM>("ALL"), allStatus = EnumOf<ScriptletStatus.ScriptletStatus_ENUM>("ALL");
    return ListOf(Store.Pick(Store.Scriptlets().Where(l => (category == allCategories || l.Category == category) && (status == allStatus || l.Status == status)), l => l.Time, from, to, limit));
  }

  private static int AllScriptlets {
    get { return EnumOf<ScriptletCategory.ScriptletCategory_ENUM>("ALL"); }
  }

  private static int AnyStatus {
    get { return EnumOf<ScriptletStatus.ScriptletStatus_ENUM>("ALL"); }
  }

  public static IntPtr EventDataStore_scriptletResults__SWIG_0(HandleRef p0, HandleRef p1, HandleRef p2, HandleRef p3, HandleRef p4, string p5, uint p6) { return ScriptletLogs(DateOf(p1), DateOf(p2), EnumValue.ValueOf(p3), EnumValue.ValueOf(p4), p6); }
  public static IntPtr EventDataStore_scriptletResults__SWIG_1(HandleRef p0, HandleRef p1, HandleRef p2, HandleRef p3, HandleRef p4, string p5) { return ScriptletLogs(DateOf(p1), DateOf(p2), EnumValue.ValueOf(p3), EnumValue.ValueOf(p4), 0); }
  public static IntPtr EventDataStore_scriptletResults__SWIG_2(HandleRef p0, HandleRef p1, HandleRef p2, HandleRef p3, HandleRef p4) { return ScriptletLogs(DateOf(p1), DateOf(p2), EnumValue.ValueOf(p3), EnumValue.ValueOf(p4), 0); }
  public static IntPtr EventDataStore_scriptletResults__SWIG_3(HandleRef p0, HandleRef p1, HandleRef p2, HandleRef p3) { return ScriptletLogs(DateOf(p1), DateOf(p2), EnumValue.ValueOf(p3), AnyStatus, 0); }
  public static IntPtr EventDataStore_scriptletResults__SWIG_4(HandleRef p0, HandleRef p1, HandleRef p2) { return ScriptletLogs(DateOf(p1), DateOf(p2), AllScriptlets, AnyStatus, 0); }
  public static IntPtr EventDataStore_scriptletResults__SWIG_5(HandleRef p0, HandleRef p1) { return ScriptletLogs(DateOf(p1), null, AllScriptlets, AnyStatus, 0); }
  public static IntPtr EventDataStore_scriptletResults__SWIG_6(HandleRef p0) { return ScriptletLogs(null, null, AllScriptlets, AnyStatus, 0); }

  public static uint ScriptletLogList_size(HandleRef p0) { return Size(p0); }
  public static IntPtr ScriptletLogList_get(HandleRef p0, uint p1) { return Item(p0, p1); }
  public static IntPtr ScriptletLog_key(HandleRef p0) { return S(Get<ScriptletLogModel>(p0).Key); }
  public static IntPtr ScriptletLog_timeStamp(HandleRef p0) { return Date(Get<ScriptletLogModel>(p0).Time); }
  public static IntPtr ScriptletLog_category(HandleRef p0) { return EnumValue.Of(typeof(ScriptletCategory.ScriptletCategory_ENUM), Get<ScriptletLogModel>(p0).Category); }
  public static IntPtr ScriptletLog_status(HandleRef p0) { return EnumValue.Of(typeof(ScriptletStatus.ScriptletStatus_ENUM), Get<ScriptletLogModel>(p0).Status); }
  public static IntPtr ScriptletLog_result(HandleRef p0) { return EnumValue.Of(typeof(TestResult.TestResult_ENUM), Get<ScriptletLogModel>(p0).Result); }

  public static void DiagLog_handleScriptlet(HandleRef p0, string p1, HandleRef p2, HandleRef p3) {
    Store.Write(root => Element(root, "scriptlet", "key", p1, "category", EnumName<ScriptletCategory.ScriptletCategory_ENUM>(EnumValue.ValueOf(p0)),
      "status", EnumName<ScriptletStatus.ScriptletStatus_ENUM>(EnumValue.ValueOf(p3)), "result", EnumName<TestResult.TestResult_ENUM>(EnumValue.ValueOf(p2)), "time", Time(System.DateTime.UtcNow)));
  }

  public static void DiagLog_handleTypeOfApplicationRun(HandleRef p0) { Store.LogRun(EnumValue.ValueOf(p0)); }

  private static RunLogModel RunLog(bool first, int type) {
    int all = EnumOf<ApplicationRunType.ApplicationRunType_ENUM>("All");
    List<RunLogModel> runs = Store.Runs().Where(r => type == all || r.Type == type).ToList();
    return runs.Count == 0 ? null : first ? runs[0] : runs[runs.Count - 1];
  }

  public static IntPtr EventDataStore_firstApplicationRun(HandleRef p0) { RunLogModel r = RunLog(true, 0); return Date(r == null ? default(System.DateTime) : r.Start); }
  public static IntPtr EventDataStore_lastApplicationRun(HandleRef p0) { RunLogModel r = RunLog(false, 0); return Date(r == null ? default(System.DateTime) : r.Start); }
  public static IntPtr EventDataStore_firstApplicationRunLog__SWIG_0(HandleRef p0, HandleRef p1) { return Owned(RunLog(true, EnumValue.ValueOf(p1))); }
  public static IntPtr EventDataStore_firstApplicationRunLog__SWIG_1(HandleRef p0) { return Owned(RunLog(true, 0)); }
  public static IntPtr EventDataStore_lastApplicationRunLog__SWIG_0(HandleRef p0, HandleRef p1) { return Owned(RunLog(false, EnumValue.ValueOf(p1))); }
  public static IntPtr EventDataStore_lastApplicationRunLog__SWIG_1(HandleRef p0) { return Owned(RunLog(false, 0)); }
  public static IntPtr ApplicationRunLog_startTime(HandleRef p0) { return Date(Get<RunLogModel>(p0).Start); }
  public static IntPtr ApplicationRunLog_endTime(HandleRef p0) { return Date(Get<RunLogModel>(p0).End); }
  public static IntPtr ApplicationRunLog_type(HandleRef p0) { return EnumValue.Of(typeof(ApplicationRunType.ApplicationRunType_ENUM), Get<RunLogModel>(p0).Type); }

  private static IntPtr DiffLogs(System.DateTime? from, System.DateTime? to, string category, uint limit) {
    return ListOf(Store.Pick(Store.Diffs().Where(d => string.IsNullOrEmpty(category) || d.Category == category), d => d.Time, from, to, limit));
  }

  public static IntPtr EventDataStore_profilerDiffs__SWIG_0(HandleRef p0, HandleRef p1, HandleRef p2, string p3, uint p4) { return DiffLogs(DateOf(p1), DateOf(p2), p3, p4); }
  public static IntPtr EventDataStore_profilerDiffs__SWIG_1(HandleRef p0, HandleRef p1, HandleRef p2, string p3) { return DiffLogs(DateOf(p1), DateOf(p2), p3, 0); }
  public static IntPtr EventDataStore_profilerDiffs__SWIG_2(HandleRef p0, HandleRef p1, HandleRef p2) { return DiffLogs(DateOf(p1), DateOf(p2), null, 0); }
  public static IntPtr EventDataStore_profilerDiffs__SWIG_3(HandleRef p0, HandleRef p1) { return DiffLogs(DateOf(p1), null, null, 0); }
  public static IntPtr EventDataStore_profilerDiffs__SWIG_4(HandleRef p0) { return DiffLogs(null, null, null, 0); }
  public static uint ProfilerDiffLogList_size(HandleRef p0) { return Size(p0); }
  public static IntPtr ProfilerDiffLogList_get(HandleRef p0, uint p1) { return Item(p0, p1); }
  public static IntPtr ProfilerDiffLog_timeStamp(HandleRef p0) { return Date(Get<DiffLogModel>(p0).Time); }
  public static uint ProfilerDiffLog_numberOfChanges(HandleRef p0) { return Get<DiffLogModel>(p0).Changes; }

  // Snapshots of the devices, and the differences between two device lists.
  public static IntPtr new_Snapshot__SWIG_0() {
    SnapshotModel s = new SnapshotModel { Time = System.DateTime.UtcNow, Locale = CurrentLocale };
    foreach (DeviceModel d in Machine.Devices) {
      DeviceModel copy = new DeviceModel { Guid = d.Guid, Name = d.Name, Description = d.Description, Locator = d.Locator };
      copy.Caps.AddRange(d.Caps);
      lock (d.Properties) copy.Properties.AddRange(d.Properties.Select(p => new PropertyModel(copy, p.Key, p.Value, p.Type)));
      s.Devices.Add(copy);
    }
    return NativeHeap.Ptr(s);
  }

  public static IntPtr new_Snapshot__SWIG_1(HandleRef p0) { return Owned(Get<SnapshotModel>(p0)); }
  public static uint Snapshot_deviceCount(HandleRef p0) { return (uint)Get<SnapshotModel>(p0).Devices.Count; }
  public static IntPtr Snapshot_deviceAtIndex(HandleRef p0, uint p1) { List<DeviceModel> d = Get<SnapshotModel>(p0).Devices; return p1 < d.Count ? Ptr(d[(int)p1]) : IntPtr.Zero; }
  public static IntPtr Snapshot_timeStamp(HandleRef p0) { return Date(Get<SnapshotModel>(p0).Time); }
  public static IntPtr Snapshot_locale(HandleRef p0) { return Owned(Get<SnapshotModel>(p0).Locale); }
  public static void Snapshot_save(HandleRef p0) { Store.Save(Get<SnapshotModel>(p0)); }
  public static void Snapshot_remove(HandleRef p0) { Store.Remove(Get<SnapshotModel>(p0)); }
  public static IntPtr new_SnapshotList__SWIG_0() { return ListOf(Store.Snapshots().Cast<object>()); }
  public static uint SnapshotList_size(HandleRef p0) { return Size(p0); }
  public static IntPtr SnapshotList_get(HandleRef p0, uint p1) { return Item(p0, p1); }

  /// <summary>One difference: a device added (Old null), removed (New null) or changed.</summary>
  internal class ChangeOfDevice {
    public DeviceModel Old, New;
  }

  /// <summary>
  /// The devices added, removed or changed between two device lists; a change of a value that
  /// moves by itself (free memory, bytes received, link status, clock speed) is none.
  /// </summary>
  internal class DiffModel {
    private static readonly string[] moving = { "AvailableMemory", "BytesReceived", "Status", "CurrentSpeed" };
    public readonly List<ChangeOfDevice> Changes = new List<ChangeOfDevice>();
    public LocaleModel Locale;

    private static Dictionary<string, string> Fixed(DeviceModel d) {
      lock (d.Properties) return d.Properties.Where(p => !moving.Contains(p.Key)).ToDictionary(p => p.Key, p => p.Value);
    }

    public DiffModel(List<DeviceModel> before, List<DeviceModel> after) {
      foreach (DeviceModel d in after) {
        DeviceModel old = before.Find(o => o.Guid == d.Guid);
        if (old == null || !Fixed(old).OrderBy(p => p.Key).SequenceEqual(Fixed(d).OrderBy(p => p.Key))) {
          Changes.Add(new ChangeOfDevice { Old = old, New = d });
        }
      }
      Changes.AddRange(before.Where(o => !after.Any(d => d.Guid == o.Guid)).Select(o => new ChangeOfDevice { Old = o }));
    }
  }

  /// <summary>The changes from the least recent saved snapshot to the machine as it is now.</summary>
  public static IntPtr new_Diff__SWIG_0() {
    SnapshotModel first = Store.Snapshots().FirstOrDefault();
    SnapshotModel now = NativeHeap.Get<SnapshotModel>(new_Snapshot__SWIG_0());
    return NativeHeap.Ptr(new DiffModel(first == null ? now.Devices : first.Devices, now.Devices) { Locale = CurrentLocale });
  }

  public static IntPtr new_Diff__SWIG_1(HandleRef p0) { return Owned(Get<DiffModel>(p0)); }
  public static uint Diff_numberOfChanges(HandleRef p0) { return (uint)Get<DiffModel>(p0).Changes.Count; }
  public static IntPtr Diff_locale(HandleRef p0) { return Owned(Get<DiffModel>(p0).Locale); }

  public static IntPtr Diff_toString(HandleRef p0) {
    return S(string.Join(Environment.NewLine, Get<DiffModel>(p0).Changes.Select(c => (c.Old == null ? "+ " + c.New.Name : c.New == null ? "- " + c.Old.Name : "* " + c.New.Name))));
  }

  /// <summary>Visits each change: visitDeviceAdded, visitDeviceRemoved, or visitDeviceChanged and exitDeviceChanged.</summary>
  public static void Diff_visit(HandleRef p0, HandleRef p1) {
    List<DirectorObject> visitor = new List<DirectorObject> { NativeHeap.Get<DirectorObject>(p1) };
    foreach (ChangeOfDevice c in Get<DiffModel>(p0).Changes) {
      if (c.Old == null) {
        Call(visitor, 0, () => new object[] { Ptr(c) });
      } else if (c.New == null) {
        Call(visitor, 1, () => new object[] { Ptr(c) });
      } else {
        Call(visitor, 2, () => new object[] { Ptr(c) });
        Call(visitor, 3, () => new object[] { Ptr(c) });
      }
    }
  }

  public static IntPtr DeviceAdded_device(HandleRef p0) { return Ptr(Get<ChangeOfDevice>(p0).New); }
  public static IntPtr DeviceRemoved_device(HandleRef p0) { return Ptr(Get<ChangeOfDevice>(p0).Old); }
  public static IntPtr DeviceChanged_oldDevice(HandleRef p0) { return Ptr(Get<ChangeOfDevice>(p0).Old); }
  public static IntPtr DeviceChanged_newDevice(HandleRef p0) { return Ptr(Get<ChangeOfDevice>(p0).New); }

  // The alerts that stand now.
  internal class AlertModel {
    public string Key, Guid, Title, Message;
    public int Type;
    public DeviceModel Device;
    public List<TipModel> Tips;
    public System.DateTime Time;
  }

  private static readonly List<AlertModel> alertList = new List<AlertModel>();

  private static string AlertKey(SpecModel spec) {
    return "TestFailed." + spec.Device.Guid + "." + spec.Test.Key;
  }

  /// <summary>A hardware alert for a failed test, told to the enumeration observers and logged, unless it stands already.</summary>
  private static void RaiseAlert(SpecModel spec) {
    AlertModel alert = new AlertModel {
      Key = AlertKey(spec), Guid = System.Guid.NewGuid().ToString("B").ToUpperInvariant(), Type = EnumOf<AlertType.AlertType_ENUM>("HARDWARE_ISSUE"),
      Title = spec.Test.Name + " failed", Message = spec.Device.Name + ": " + spec.Test.Name + " failed.", Device = spec.Device, Tips = spec.Test.Tips, Time = System.DateTime.UtcNow
    };
    lock (alertList) {
      if (alertList.Any(a => a.Key == alert.Key)) return;
      alertList.Add(alert);
    }
    Store.Write(root => Element(root, "alert", "key", alert.Key, "type", EnumName<AlertType.AlertType_ENUM>(alert.Type), "title", alert.Title, "message", alert.Message, "device", alert.Device.Name, "time", Time(alert.Time)));
    FireEnumeration<EnumerationObserver.SwigDelegateEnumerationObserver_4>(4, cb => cb(Ptr(alert)));
  }

  private static void ClearAlert(string key) {
    AlertModel alert;
    lock (alertList) alert = alertList.Find(a => a.Key == key);
    if (alert == null) return;
    FireEnumeration<EnumerationObserver.SwigDelegateEnumerationObserver_12>(12, cb => cb(Ptr(alert)));
    lock (alertList) alertList.Remove(alert);
    FireEnumeration<EnumerationObserver.SwigDelegateEnumerationObserver_13>(13, cb => cb(Ptr(alert)));
  }

  public static IntPtr alerts() { lock (alertList) return ListOf(alertList.ToArray()); }
  public static uint AlertList_size(HandleRef p0) { return Size(p0); }
  public static IntPtr AlertList_get(HandleRef p0, uint p1) { return Item(p0, p1); }
  public static IntPtr new_Alert__SWIG_1(HandleRef p0) { return Owned(Get<AlertModel>(p0)); }
  public static IntPtr Alert_key(HandleRef p0) { return S(Get<AlertModel>(p0).Key); }
  public static IntPtr Alert_guid(HandleRef p0) { return S(Get<AlertModel>(p0).Guid); }
  public static IntPtr Alert_title(HandleRef p0) { return S(Get<AlertModel>(p0).Title); }
  public static IntPtr Alert_message(HandleRef p0) { return S(Get<AlertModel>(p0).Message); }
  public static IntPtr Alert_type(HandleRef p0) { return EnumValue.Of(typeof(AlertType.AlertType_ENUM), Get<AlertModel>(p0).Type); }
  public static IntPtr Alert_device(HandleRef p0) { return Ptr(Get<AlertModel>(p0).Device); }
  public static uint Alert_timeTriggered(HandleRef p0) { return (uint)UnixTime(Get<AlertModel>(p0).Time); }
  public static uint Alert_tipCount(HandleRef p0) { return (uint)Get<AlertModel>(p0).Tips.Count; }
  public static IntPtr Alert_tip(HandleRef p0, uint p1) { return Owned(Get<AlertModel>(p0).Tips[(int)p1]); }
}

}
