// Stand-in for the native diagnostic engine (asapicsharp): scripts and test runs. A
// script is built from test run specs or loaded from a script XML file (a Script element whose
// TestSets name devices by capability and tests by key); it runs on a worker thread, pass after
// pass, telling its ScriptObservers and TestRunObservers. A test fails on a device the machine
// model marks as faulty; an interactive test asks through the MessageBox2 observers.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml;
using meldanix;

namespace asapi {

partial class asapicsharpPINVOKE {
  private static int Result(string name) {
    return EnumOf<TestResult.TestResult_ENUM>(name);
  }

  internal class ScriptModel {
    public string Name = "", Description = "", ProductVersion = "", ScriptVersion = "", XmlName;
    public uint Passes = 1, ErrorLimit, MaxTimePerPass, MinTimePerTest, MaxTimePerTest;
    public bool MessageBoxes = true, EjectOpticals;
    public readonly List<SpecModel> Specs = new List<SpecModel>();
    public readonly List<int> HaltOn = new List<int>(), HaltOnAllExcept = new List<int>(), SkipDevicesOn = new List<int>();
    public readonly List<DirectorObject> ScriptObservers = new List<DirectorObject>(), TestRunObservers = new List<DirectorObject>();
    public volatile bool Running, Aborting;
    public int Outcome = Result("TESTNOTSTARTED");
    public uint CurrentPass;
    public System.DateTime Started = System.DateTime.UtcNow, Ended;

    /// <summary>A copy of the script as written: its settings and specs, not its observers or results.</summary>
    public ScriptModel Copy() {
      ScriptModel s = new ScriptModel {
        Name = Name, Description = Description, ProductVersion = ProductVersion, ScriptVersion = ScriptVersion, XmlName = XmlName,
        Passes = Passes, ErrorLimit = ErrorLimit, MaxTimePerPass = MaxTimePerPass, MinTimePerTest = MinTimePerTest, MaxTimePerTest = MaxTimePerTest,
        MessageBoxes = MessageBoxes, EjectOpticals = EjectOpticals
      };
      s.HaltOn.AddRange(HaltOn);
      s.HaltOnAllExcept.AddRange(HaltOnAllExcept);
      s.SkipDevicesOn.AddRange(SkipDevicesOn);
      foreach (SpecModel spec in Specs) {
        s.Add(s.Specs.Count, spec);
      }
      return s;
    }

    public void Add(int index, SpecModel spec) {
      lock (Specs) {
        SpecModel copy = spec.Copy();
        copy.Script = this;
        Specs.Insert(Math.Min(index, Specs.Count), copy);
      }
    }

    public uint Percent {
      get {
        lock (Specs) {
          if (Specs.Count == 0) return Running ? 0u : 100u;
          double done = Specs.Sum(s => s.RunModel.Done);
          return (uint)(100 * done / (Specs.Count * Math.Max(1u, Passes)));
        }
      }
    }
  }

  internal class SpecModel {
    public DeviceModel Device;
    public TestModel Test;
    public ScriptModel Script;
    public bool Enabled = true, Parallel, MessageBoxes = true;
    public uint ErrorLimit, MinTime, MaxTime;
    public readonly List<DirectorObject> Observers = new List<DirectorObject>();
    private RunModel run;

    public SpecModel Copy() {
      return new SpecModel { Device = Device, Test = Test, Enabled = Enabled, Parallel = Parallel, MessageBoxes = MessageBoxes, ErrorLimit = ErrorLimit, MinTime = MinTime, MaxTime = MaxTime };
    }

    public int Index {
      get { return Script == null ? 0 : Script.Specs.IndexOf(this); }
    }

    /// <summary>The spec's multi-pass run, made afresh when the script's pass count changed.</summary>
    public RunModel RunModel {
      get {
        uint passes = Script == null ? 1 : Math.Max(1u, Script.Passes);
        if (run == null || run.Results.Length != passes) run = new RunModel(this, passes);
        return run;
      }
      set { run = value; }
    }
  }

  /// <summary>A spec's run over the passes (MultiPassTestRun), and the TestRunInfo of its callbacks.</summary>
  internal class RunModel {
    public readonly SpecModel Spec;
    public readonly int[] Results;
    public readonly System.DateTime[] Starts, Ends;
    public readonly string Guid = System.Guid.NewGuid().ToString("B").ToUpperInvariant();
    public readonly List<ChangeModel> Changes = new List<ChangeModel>();
    public int Current = Result("TESTNOTSTARTED");
    public uint Pass, Completed, Percent;
    public string Progress = "", ErrorCode = "";

    public RunModel(SpecModel spec, uint passes) {
      Spec = spec;
      Results = Enumerable.Repeat(Result("TESTNOTSTARTED"), (int)passes).ToArray();
      Starts = new System.DateTime[passes];
      Ends = new System.DateTime[passes];
    }

    /// <summary>Passes done, counting the one in progress by its percentage.</summary>
    public double Done {
      get { return Completed + (Completed < Results.Length && Current == Result("TESTINGINPROGRESS") ? Percent / 100.0 : 0); }
    }

    /// <summary>PASS when every pass passed; else a failing pass's result, or the first other one.</summary>
    public int Overall {
      get {
        if (Results.All(r => r == Result("PASS"))) return Result("PASS");
        if (Results.Contains(Result("FAIL"))) return Result("FAIL");
        return Results.First(r => r != Result("PASS"));
      }
    }
  }

  /// <summary>A property value a benchmark measured (PropertyChangeLog and PropertyChange).</summary>
  internal class ChangeModel {
    public string Key, Name, Description, Value;
    public System.DateTime Time;
  }

  // Scripts.
  public static IntPtr new_Script__SWIG_0() { return NativeHeap.Ptr(new ScriptModel()); }
  public static IntPtr new_Script__SWIG_1(HandleRef p0) { return NativeHeap.Ptr(Get<ScriptModel>(p0).Copy()); }

  public static IntPtr Script_operatorAssign(HandleRef p0, HandleRef p1) {
    ScriptModel self = Get<ScriptModel>(p0), copy = Get<ScriptModel>(p1).Copy();
    self.Name = copy.Name;
    self.Description = copy.Description;
    self.XmlName = copy.XmlName;
    self.Passes = copy.Passes;
    lock (self.Specs) {
      self.Specs.Clear();
      foreach (SpecModel spec in copy.Specs) {
        self.Add(self.Specs.Count, spec);
      }
    }
    return p0.Handle;
  }

  public static void Script_append(HandleRef p0, HandleRef p1) { ScriptModel s = Get<ScriptModel>(p0); s.Add(s.Specs.Count, Get<SpecModel>(p1)); }
  public static void Script_insert(HandleRef p0, uint p1, HandleRef p2) { Get<ScriptModel>(p0).Add((int)p1, Get<SpecModel>(p2)); }
  public static void Script_remove(HandleRef p0, uint p1) { ScriptModel s = Get<ScriptModel>(p0); lock (s.Specs) if (p1 < s.Specs.Count) s.Specs.RemoveAt((int)p1); }
  public static void Script_clearTestRunSpecs(HandleRef p0) { ScriptModel s = Get<ScriptModel>(p0); lock (s.Specs) s.Specs.Clear(); }
  public static uint Script_testRunSpecCount(HandleRef p0) { return (uint)Get<ScriptModel>(p0).Specs.Count; }
  public static IntPtr Script_testRunSpecAtIndex(HandleRef p0, uint p1) { ScriptModel s = Get<ScriptModel>(p0); lock (s.Specs) return p1 < s.Specs.Count ? Ptr(s.Specs[(int)p1]) : IntPtr.Zero; }
  public static uint Script_multiPassTestRunCount(HandleRef p0) { return (uint)Get<ScriptModel>(p0).Specs.Count; }
  public static IntPtr Script_multiPassTestRunAtIndex__SWIG_0(HandleRef p0, uint p1) { ScriptModel s = Get<ScriptModel>(p0); lock (s.Specs) return p1 < s.Specs.Count ? Ptr(s.Specs[(int)p1].RunModel) : IntPtr.Zero; }
  public static void Script_setPasses(HandleRef p0, uint p1) { Get<ScriptModel>(p0).Passes = Math.Max(1u, p1); }
  public static uint Script_passes(HandleRef p0) { return Get<ScriptModel>(p0).Passes; }
  public static void Script_setName(HandleRef p0, string p1) { Get<ScriptModel>(p0).Name = p1 ?? ""; }
  public static IntPtr Script_name(HandleRef p0) { return S(Get<ScriptModel>(p0).Name); }
  public static void Script_setDescription(HandleRef p0, string p1) { Get<ScriptModel>(p0).Description = p1 ?? ""; }
  public static IntPtr Script_description(HandleRef p0) { return S(Get<ScriptModel>(p0).Description); }
  public static void Script_setProductVersion(HandleRef p0, string p1) { Get<ScriptModel>(p0).ProductVersion = p1 ?? ""; }
  public static IntPtr Script_productVersion(HandleRef p0) { return S(Get<ScriptModel>(p0).ProductVersion); }
  public static void Script_setScriptVersion(HandleRef p0, string p1) { Get<ScriptModel>(p0).ScriptVersion = p1 ?? ""; }
  public static IntPtr Script_scriptVersion(HandleRef p0) { return S(Get<ScriptModel>(p0).ScriptVersion); }
  public static void Script_setErrorLimit(HandleRef p0, uint p1) { Get<ScriptModel>(p0).ErrorLimit = p1; }
  public static uint Script_errorLimit(HandleRef p0) { return Get<ScriptModel>(p0).ErrorLimit; }
  public static void Script_setMaxTimePerPassInSeconds(HandleRef p0, uint p1) { Get<ScriptModel>(p0).MaxTimePerPass = p1; }
  public static uint Script_maxTimePerPassInSeconds(HandleRef p0) { return Get<ScriptModel>(p0).MaxTimePerPass; }
  public static void Script_setMinTimePerTestInSeconds(HandleRef p0, uint p1) { Get<ScriptModel>(p0).MinTimePerTest = p1; }
  public static uint Script_minTimePerTestInSeconds(HandleRef p0) { return Get<ScriptModel>(p0).MinTimePerTest; }
  public static void Script_setMaxTimePerTestInSeconds(HandleRef p0, uint p1) { Get<ScriptModel>(p0).MaxTimePerTest = p1; }
  public static uint Script_maxTimePerTestInSeconds(HandleRef p0) { return Get<ScriptModel>(p0).MaxTimePerTest; }
  public static void Script_setMsgBoxSupported(HandleRef p0, bool p1) { Get<ScriptModel>(p0).MessageBoxes = p1; }
  public static bool Script_msgBoxSupported(HandleRef p0) { return Get<ScriptModel>(p0).MessageBoxes; }
  public static void Script_setEjectOpticalsAtEnd(HandleRef p0, bool p1) { Get<ScriptModel>(p0).EjectOpticals = p1; }
  public static bool Script_ejectOpticalsAtEnd(HandleRef p0) { return Get<ScriptModel>(p0).EjectOpticals; }
  public static void Script_addHaltOnResult(HandleRef p0, HandleRef p1) { Get<ScriptModel>(p0).HaltOn.Add(EnumValue.ValueOf(p1)); }
  public static uint Script_haltOnResultCount(HandleRef p0) { return (uint)Get<ScriptModel>(p0).HaltOn.Count; }
  public static IntPtr Script_haltOnResultAtIndex(HandleRef p0, uint p1) { return EnumValue.Of(typeof(TestResult.TestResult_ENUM), Get<ScriptModel>(p0).HaltOn[(int)p1]); }
  public static void Script_addHaltOnAllResultsExcept(HandleRef p0, HandleRef p1) { Get<ScriptModel>(p0).HaltOnAllExcept.Add(EnumValue.ValueOf(p1)); }
  public static uint Script_haltOnAllResultsExceptCount(HandleRef p0) { return (uint)Get<ScriptModel>(p0).HaltOnAllExcept.Count; }
  public static IntPtr Script_haltOnAllResultsExceptAtIndex(HandleRef p0, uint p1) { return EnumValue.Of(typeof(TestResult.TestResult_ENUM), Get<ScriptModel>(p0).HaltOnAllExcept[(int)p1]); }
  public static void Script_addSkipDevicesOnResult(HandleRef p0, HandleRef p1) { Get<ScriptModel>(p0).SkipDevicesOn.Add(EnumValue.ValueOf(p1)); }
  public static uint Script_skipDevicesOnResultCount(HandleRef p0) { return (uint)Get<ScriptModel>(p0).SkipDevicesOn.Count; }
  public static IntPtr Script_skipDevicesOnResultAtIndex(HandleRef p0, uint p1) { return EnumValue.Of(typeof(TestResult.TestResult_ENUM), Get<ScriptModel>(p0).SkipDevicesOn[(int)p1]); }
  public static void Script_registerScriptObserver(HandleRef p0, HandleRef p1) { Add(Get<ScriptModel>(p0).ScriptObservers, NativeHeap.Get<DirectorObject>(p1)); }
  public static void Script_unRegisterScriptObserver(HandleRef p0, HandleRef p1) { Remove(Get<ScriptModel>(p0).ScriptObservers, NativeHeap.Get<DirectorObject>(p1)); }
  public static void Script_registerTestRunObserver(HandleRef p0, HandleRef p1) { Add(Get<ScriptModel>(p0).TestRunObservers, NativeHeap.Get<DirectorObject>(p1)); }
  public static void Script_unRegisterTestRunObserver(HandleRef p0, HandleRef p1) { Remove(Get<ScriptModel>(p0).TestRunObservers, NativeHeap.Get<DirectorObject>(p1)); }
  public static void Script_run(HandleRef p0) { Runner.Start(Get<ScriptModel>(p0)); }
  public static void Script_abort(HandleRef p0) { Runner.Abort(Get<ScriptModel>(p0)); }
  public static IntPtr Script_result(HandleRef p0) { return EnumValue.Of(typeof(TestResult.TestResult_ENUM), Get<ScriptModel>(p0).Outcome); }
  /// <summary>
  /// The script handle is never read here, and each call makes a new TestState. The SWIG binding
  /// instead passes the handle to the native engine.
  /// </summary>
  public static IntPtr Script_state(HandleRef p0) { return New("TestState"); }
  /// <summary>
  /// The bool argument is ignored, so this overload and the one below give the same percentage. The
  /// SWIG binding passes that argument on to the native engine.
  /// </summary>
  public static uint Script_percentComplete__SWIG_0(HandleRef p0, bool p1) { return Get<ScriptModel>(p0).Percent; }
  public static uint Script_percentComplete__SWIG_1(HandleRef p0) { return Get<ScriptModel>(p0).Percent; }
  public static uint Script_currentPass(HandleRef p0) { return Get<ScriptModel>(p0).CurrentPass; }
  public static uint Script_beginningTimeStamp(HandleRef p0) { return (uint)UnixTime(Get<ScriptModel>(p0).Started); }
  public static uint Script_elapsedTimeInSeconds(HandleRef p0) { ScriptModel s = Get<ScriptModel>(p0); return (uint)((s.Running ? System.DateTime.UtcNow : s.Ended) - s.Started).TotalSeconds; }
  public static uint Script_errorCount(HandleRef p0) { ScriptModel s = Get<ScriptModel>(p0); lock (s.Specs) return (uint)s.Specs.Sum(x => x.RunModel.Results.Count(r => r == Result("FAIL"))); }
  public static bool Script_referenceEquals(HandleRef p0, HandleRef p1) { return p1.Handle != IntPtr.Zero && Get<ScriptModel>(p0) == Get<ScriptModel>(p1); }
  public static bool Script_isTestRunning(HandleRef p0, HandleRef p1) { ScriptModel s = Get<ScriptModel>(p0); TestModel t = Get<TestModel>(p1); lock (s.Specs) return s.Specs.Any(x => x.Test == t && x.RunModel.Current == Result("TESTINGINPROGRESS")); }

  public static IntPtr Script_finalSummary(HandleRef p0) {
    ScriptModel s = Get<ScriptModel>(p0);
    lock (s.Specs) {
      return S(string.Join(Environment.NewLine, s.Specs.Select(x => x.Device.Name + " - " + x.Test.Name + ": " + new EnumValue(typeof(TestResult.TestResult_ENUM), x.RunModel.Overall).Name)));
    }
  }

  /// <summary>The name a loaded script gave itself; no XML script for one built from specs.</summary>
  private class XmlScriptModel {
    public string Name;
  }

  public static IntPtr Script_getXmlScript(HandleRef p0) { ScriptModel s = Get<ScriptModel>(p0); return s.XmlName == null ? IntPtr.Zero : NativeHeap.Ptr(new XmlScriptModel { Name = s.XmlName }); }
  public static IntPtr XmlScript_getName(HandleRef p0) { return S(p0.Handle == IntPtr.Zero ? "" : Get<XmlScriptModel>(p0).Name); }

  public static void Script_loadFromFile(HandleRef p0, string p1) {
    string text;
    try {
      text = File.ReadAllText(p1);
    } catch (IOException e) {
      SWIGPendingException.Set(e);
      return;
    }
    Load(Get<ScriptModel>(p0), text);
  }

  public static void Script_loadFromString(HandleRef p0, string p1) { Load(Get<ScriptModel>(p0), p1); }

  /// <summary>
  /// Writes the script with its results: its name, description, passes and result, and for each
  /// test run spec its device, test, overall result and the start and end of its run.
  /// </summary>
  public static void Script_save(HandleRef p0, string p1) {
    ScriptModel s = Get<ScriptModel>(p0);
    XmlDocument doc = new XmlDocument();
    XmlElement root = Element(doc, "Script", "name", s.Name, "description", s.Description,
      "passes", s.Passes.ToString(CultureInfo.InvariantCulture), "result", EnumName<TestResult.TestResult_ENUM>(s.Outcome));
    lock (s.Specs) {
      foreach (SpecModel spec in s.Specs) {
        RunModel run = spec.RunModel;
        Element(root, "TestRun", "device", spec.Device.Name, "capability", CapabilityName(spec.Device.Type), "test", spec.Test.Name,
          "key", spec.Test.Key, "result", EnumName<TestResult.TestResult_ENUM>(run.Overall), "start", Time(run.Starts[0]), "end", Time(run.Ends.Max()));
      }
    }
    try {
      doc.Save(p1);
    } catch (IOException e) {
      SWIGPendingException.Set(e);
    }
  }

  /// <summary>
  /// Reads a script: a Script element (name, description, passes) of TestSets. A TestSet tests
  /// the enumerated devices its DeviceMatch elements name by capability (all devices when it has
  /// none) with their tests that its TestMatch elements name by key (all diagnostics when it has
  /// none; BenchmarkMatch names benchmarks), less those an ExcludeTestMatch names.
  /// </summary>
  private static void Load(ScriptModel s, string text) {
    XmlDocument doc = new XmlDocument { XmlResolver = null };
    try {
      doc.LoadXml(text);
    } catch (XmlException e) {
      SWIGPendingException.Set(new MalformedXmlDocument(e.Message));
      return;
    }
    XmlElement root = doc.DocumentElement;
    if (root.Name != "Script") {
      SWIGPendingException.Set(new NotADiagnosticScript("The document is a " + root.Name + ", not a diagnostic script."));
      return;
    }
    s.Name = root.GetAttribute("name");
    s.XmlName = s.Name;
    s.Description = root.GetAttribute("description");
    s.Passes = uint.Parse(Attr(root, "passes", "1"), CultureInfo.InvariantCulture);
    lock (s.Specs) {
      s.Specs.Clear();
    }
    foreach (XmlElement set in root.SelectNodes("TestSet")) {
      List<List<int>> deviceCaps = set.SelectNodes("DeviceMatch").Cast<XmlElement>()
        .Select(m => m.GetAttribute("capabilities").Split('|').Select(c => EnumValue.Find(CapabilityEnum, c.Trim(), false)).ToList()).ToList();
      List<XmlElement> matches = set.SelectNodes("TestMatch|BenchmarkMatch").Cast<XmlElement>().ToList();
      List<string> excluded = set.SelectNodes("ExcludeTestMatch").Cast<XmlElement>().Select(e => e.GetAttribute("key")).ToList();
      foreach (DeviceModel d in Machine.Devices) {
        if (deviceCaps.Count > 0 && !deviceCaps.Any(c => Capable(d.Caps, c))) continue;
        foreach (TestModel t in d.Tests(false).Concat(d.Tests(true))) {
          bool wanted = matches.Count == 0 ? !t.Benchmark : matches.Any(m => (m.Name == "BenchmarkMatch") == t.Benchmark
            && (Attr(m, "key", "*") == "*" || m.GetAttribute("key") == t.Key)
            && (!m.HasAttribute("isInteractive") || m.GetAttribute("isInteractive") == (t.Interactive ? "true" : "false")));
          if (wanted && !excluded.Contains(t.Key)) s.Add(s.Specs.Count, new SpecModel { Device = d, Test = t });
        }
      }
    }
  }

  // Test run specs and their runs.
  public static IntPtr new_TestRunSpec__SWIG_0(HandleRef p0, HandleRef p1) { return NativeHeap.Ptr(new SpecModel { Device = Get<DeviceModel>(p0), Test = Get<TestModel>(p1) }); }
  public static IntPtr new_TestRunSpec__SWIG_1(HandleRef p0) { return NativeHeap.Ptr(Get<SpecModel>(p0).Copy()); }
  public static IntPtr TestRunSpec_device(HandleRef p0) { return Ptr(Get<SpecModel>(p0).Device); }
  public static IntPtr TestRunSpec_test(HandleRef p0) { return Ptr(Get<SpecModel>(p0).Test); }
  public static uint TestRunSpec_indexInScript(HandleRef p0) { return (uint)Get<SpecModel>(p0).Index; }
  public static uint TestRunSpec_idInScript(HandleRef p0) { return (uint)Get<SpecModel>(p0).Index; }
  public static bool TestRunSpec_isParallel(HandleRef p0) { return Get<SpecModel>(p0).Parallel; }
  public static void TestRunSpec_setIsParallel(HandleRef p0, bool p1) { Get<SpecModel>(p0).Parallel = p1; }
  public static bool TestRunSpec_enabled(HandleRef p0) { return Get<SpecModel>(p0).Enabled; }
  public static void TestRunSpec_setEnabled(HandleRef p0, bool p1) { Get<SpecModel>(p0).Enabled = p1; }
  public static uint TestRunSpec_errorLimit(HandleRef p0) { return Get<SpecModel>(p0).ErrorLimit; }
  public static void TestRunSpec_setErrorLimit(HandleRef p0, uint p1) { Get<SpecModel>(p0).ErrorLimit = p1; }
  public static uint TestRunSpec_minTime(HandleRef p0) { return Get<SpecModel>(p0).MinTime; }
  public static void TestRunSpec_applyMinTime(HandleRef p0, uint p1) { Get<SpecModel>(p0).MinTime = p1; }
  public static uint TestRunSpec_maxTime(HandleRef p0) { return Get<SpecModel>(p0).MaxTime; }
  public static void TestRunSpec_applyMaxTime(HandleRef p0, uint p1) { Get<SpecModel>(p0).MaxTime = p1; }
  public static bool TestRunSpec_messageBoxSupported(HandleRef p0) { return Get<SpecModel>(p0).MessageBoxes; }
  public static void TestRunSpec_setMessageBoxSupported(HandleRef p0, bool p1) { Get<SpecModel>(p0).MessageBoxes = p1; }
  public static void TestRunSpec_registerTestRunObserver(HandleRef p0, HandleRef p1) { Add(Get<SpecModel>(p0).Observers, NativeHeap.Get<DirectorObject>(p1)); }
  public static void TestRunSpec_clearTestRunObservers(HandleRef p0) { List<DirectorObject> o = Get<SpecModel>(p0).Observers; lock (o) o.Clear(); }
  public static IntPtr TestRunSpec_multiPassTestRun(HandleRef p0) { return Ptr(Get<SpecModel>(p0).RunModel); }

  public static IntPtr MultiPassTestRun_testRunSpec(HandleRef p0) { return Ptr(Get<RunModel>(p0).Spec); }
  public static uint MultiPassTestRun_passes(HandleRef p0) { return (uint)Get<RunModel>(p0).Results.Length; }
  public static uint MultiPassTestRun_completedPasses(HandleRef p0) { return Get<RunModel>(p0).Completed; }
  public static uint MultiPassTestRun_currentPass(HandleRef p0) { return Get<RunModel>(p0).Pass; }
  public static IntPtr MultiPassTestRun_resultForPass(HandleRef p0, uint p1) { return EnumValue.Of(typeof(TestResult.TestResult_ENUM), Get<RunModel>(p0).Results[p1]); }
  public static IntPtr MultiPassTestRun_overallResult(HandleRef p0) { return EnumValue.Of(typeof(TestResult.TestResult_ENUM), Get<RunModel>(p0).Overall); }
  /// <summary>
  /// The pass index is never read, and each call makes a new TestState. The SWIG binding instead
  /// passes the run and the index to the native engine.
  /// </summary>
  public static IntPtr MultiPassTestRun_stateForPass(HandleRef p0, uint p1) { return New("TestState"); }
  public static bool MultiPassTestRun_isPassCompleted(HandleRef p0, uint p1) { return p1 < Get<RunModel>(p0).Completed; }
  public static bool MultiPassTestRun_isPassInProgress(HandleRef p0, uint p1) { RunModel r = Get<RunModel>(p0); return r.Pass == p1 && r.Current == Result("TESTINGINPROGRESS"); }
  public static bool MultiPassTestRun_isPassNotStarted(HandleRef p0, uint p1) { RunModel r = Get<RunModel>(p0); return p1 >= r.Completed && !MultiPassTestRun_isPassInProgress(p0, p1); }
  public static uint MultiPassTestRun_percentCompleteForPass(HandleRef p0, uint p1) { RunModel r = Get<RunModel>(p0); return p1 < r.Completed ? 100 : r.Pass == p1 ? r.Percent : 0; }
  public static uint MultiPassTestRun_overallPercentComplete(HandleRef p0) { RunModel r = Get<RunModel>(p0); return (uint)(100 * r.Done / r.Results.Length); }
  public static IntPtr MultiPassTestRun_progressInformationForPass(HandleRef p0, uint p1) { RunModel r = Get<RunModel>(p0); return S(r.Pass == p1 ? r.Progress : ""); }
  public static uint MultiPassTestRun_startTimeForPass(HandleRef p0, uint p1) { return (uint)UnixTime(Get<RunModel>(p0).Starts[p1]); }
  public static uint MultiPassTestRun_endTimeForPass(HandleRef p0, uint p1) { return (uint)UnixTime(Get<RunModel>(p0).Ends[p1]); }
  public static uint MultiPassTestRun_errorCountForPass(HandleRef p0, uint p1) { return Get<RunModel>(p0).Results[p1] == Result("FAIL") ? 1u : 0u; }
  public static IntPtr MultiPassTestRun_getErrorCode(HandleRef p0) { return S(Get<RunModel>(p0).ErrorCode); }
  public static void MultiPassTestRun_setErrorCode(HandleRef p0, string p1) { Get<RunModel>(p0).ErrorCode = p1 ?? ""; }
  public static IntPtr MultiPassTestRun_toString__SWIG_2(HandleRef p0) { RunModel r = Get<RunModel>(p0); return S(r.Spec.Test.Name + ": " + new EnumValue(typeof(TestResult.TestResult_ENUM), r.Overall).Name); }

  /// <summary>A result as the pages show it: Passed, Failed, Cancelled, Not started, Testing or
  /// Skipped, or its name in sentence case ("Nomedia" for NOMEDIA).</summary>
  public static IntPtr TestResult_localizedName(HandleRef p0) {
    string name = new EnumValue(typeof(TestResult.TestResult_ENUM), EnumValue.ValueOf(p0)).Name;
    switch (name) {
      case "PASS": return S("Passed");
      case "FAIL": return S("Failed");
      case "USERABORTED": return S("Cancelled");
      case "TESTNOTSTARTED": return S("Not started");
      case "TESTINGINPROGRESS": return S("Testing");
      case "SKIPPED": return S("Skipped");
      default: return S(name.Length == 0 ? "" : name.Substring(0, 1) + name.Substring(1).ToLowerInvariant().Replace('_', ' '));
    }
  }

  public static IntPtr TestRunInfo_device(HandleRef p0) { return Ptr(Get<RunModel>(p0).Spec.Device); }
  public static IntPtr TestRunInfo_test(HandleRef p0) { return Ptr(Get<RunModel>(p0).Spec.Test); }
  public static IntPtr TestRunInfo_result(HandleRef p0) { return EnumValue.Of(typeof(TestResult.TestResult_ENUM), Get<RunModel>(p0).Current); }
  public static uint TestRunInfo_percentComplete(HandleRef p0) { return Get<RunModel>(p0).Percent; }
  public static IntPtr TestRunInfo_progressInformation(HandleRef p0) { return S(Get<RunModel>(p0).Progress); }

  // The script runner.
  private class RunnerModel {
    public ScriptModel Script;
  }

  private static readonly RunnerModel runner = new RunnerModel();

  public static IntPtr ScriptRunner_instance() { return Ptr(runner); }
  public static void ScriptRunner_setScript(HandleRef p0, HandleRef p1) { runner.Script = Get<ScriptModel>(p1); }
  public static void ScriptRunner_runScript__SWIG_0(HandleRef p0) { if (runner.Script != null) Runner.Start(runner.Script); }
  public static void ScriptRunner_runScript__SWIG_1(HandleRef p0, HandleRef p1) { runner.Script = Get<ScriptModel>(p1); Runner.Start(runner.Script); }
  public static void ScriptRunner_abort(HandleRef p0) { if (runner.Script != null) Runner.Abort(runner.Script); }
  /// <summary>
  /// The bool argument is ignored, so both clear overloads only drop the runner's current script.
  /// The SWIG binding passes the argument on to the native engine.
  /// </summary>
  public static void ScriptRunner_clear__SWIG_0(HandleRef p0, bool p1) { runner.Script = null; }
  public static void ScriptRunner_clear__SWIG_1(HandleRef p0) { runner.Script = null; }
  public static bool ScriptRunner_areTestsRunning(HandleRef p0) { return Runner.AnyRunning; }
  public static IntPtr ScriptRunner_currentScript(HandleRef p0) { return Ptr(runner.Script); }
  public static bool areTestsRunning() { return Runner.AnyRunning; }

  private static class Runner {
    private static readonly List<ScriptModel> running = new List<ScriptModel>();

    public static bool AnyRunning {
      get { lock (running) return running.Count > 0; }
    }

    /// <summary>Starts the script on its own worker thread; a script already running is left alone.</summary>
    public static void Start(ScriptModel s) {
      lock (running) {
        if (s.Running) return;
        s.Running = true;
        s.Aborting = false;
        running.Add(s);
      }
      lock (s.Specs) {
        foreach (SpecModel spec in s.Specs) {
          spec.RunModel = null;
        }
      }
      new Thread(() => Run(s)) { IsBackground = true, Name = "asapi script " + s.Name }.Start();
    }

    public static void Abort(ScriptModel s) {
      if (!s.Running || s.Aborting) return;
      s.Aborting = true;
      FireScript(s, 3);
    }

    public static void AbortAll() {
      ScriptModel[] all;
      lock (running) all = running.ToArray();
      foreach (ScriptModel s in all) {
        Abort(s);
      }
    }

    private static void FireScript(ScriptModel s, int i) {
      Call(s.ScriptObservers, i, () => new object[] { Ptr(s) });
    }

    private static void FireTest(SpecModel spec, int i) {
      Call(spec.Observers, i, () => new object[] { Ptr(spec.RunModel) });
      Call(spec.Script.TestRunObservers, i, () => new object[] { Ptr(spec.RunModel) });
    }

    /// <summary>A script counts as running until its run's last events have gone out.</summary>
    private static void Run(ScriptModel s) {
      try {
        RunToEnd(s);
      } finally {
        lock (running) running.Remove(s);
      }
    }

    private static void RunToEnd(ScriptModel s) {
      s.Started = System.DateTime.UtcNow;
      s.Outcome = Result("TESTINGINPROGRESS");
      List<SpecModel> specs;
      lock (s.Specs) specs = new List<SpecModel>(s.Specs);
      List<DeviceModel> skipped = new List<DeviceModel>();
      bool halted = false;
      try {
        FireScript(s, 0);
        for (uint pass = 0; pass < s.Passes && !halted && !s.Aborting; pass++) {
          s.CurrentPass = pass;
          FireScript(s, 1);
          foreach (SpecModel spec in specs) {
            RunModel run = spec.RunModel;
            if (!spec.Enabled || skipped.Contains(spec.Device)) {
              run.Results[pass] = Result("SKIPPED");
              run.Completed++;
            } else if (halted || s.Aborting) {
              FireTest(spec, 5);
            } else {
              int result = RunTest(s, spec, pass);
              halted = s.HaltOn.Contains(result) || (s.HaltOnAllExcept.Count > 0 && !s.HaltOnAllExcept.Contains(result));
              if (s.SkipDevicesOn.Contains(result)) skipped.Add(spec.Device);
            }
          }
          FireScript(s, 2);
        }
        s.Outcome = s.Aborting ? Result("USERABORTED") : specs.Count == 0 ? Result("NOTEST") : Overall(specs.Select(x => x.RunModel.Overall));
        s.Ended = System.DateTime.UtcNow;
        Store.LogScript(s, specs);
      } finally {
        lock (running) s.Running = false;
      }
      if (s.Aborting) FireScript(s, 4);
      FireScript(s, 6);
      FireScript(s, 10);
      FireScript(s, 12);
    }

    private static int Overall(IEnumerable<int> results) {
      List<int> all = results.ToList();
      if (all.Contains(Result("FAIL"))) return Result("FAIL");
      int other = all.FindIndex(r => r != Result("PASS") && r != Result("SKIPPED"));
      return other >= 0 ? all[other] : Result("PASS");
    }

    /// <summary>
    /// Runs one test for one pass over its time in four steps, telling the test run observers;
    /// a benchmark measures, the others wait. The result comes from the device model.
    /// </summary>
    private static int RunTest(ScriptModel s, SpecModel spec, uint pass) {
      RunModel run = spec.RunModel;
      TestModel test = spec.Test;
      run.Pass = pass;
      run.Percent = 0;
      run.Current = Result("TESTINGINPROGRESS");
      run.Starts[pass] = System.DateTime.UtcNow;
      run.Progress = test.Name;
      FireTest(spec, 0);
      FireTest(spec, 1);
      const int steps = 4;
      long operations = 0;
      Stopwatch watch = Stopwatch.StartNew();
      for (int step = 1; step <= steps && !s.Aborting; step++) {
        int ms = (int)(test.Seconds * 1000 / steps);
        if (test.Benchmark) operations += Measure(ms); else Thread.Sleep(ms);
        run.Percent = (uint)(step * 100 / steps);
        run.Progress = string.Format(CultureInfo.InvariantCulture, "{0}: {1}%", test.Name, run.Percent);
        FireTest(spec, 7);
        FireTest(spec, 8);
        FireScript(s, 7);
        FireScript(s, 8);
      }
      int result;
      if (s.Aborting) {
        FireTest(spec, 2);
        result = Result("USERABORTED");
      } else if (test.Interactive) {
        result = spec.MessageBoxes && s.MessageBoxes ? Ask(s, spec) : Result("SKIPPED");
      } else {
        result = spec.Device.Faulty ? Result("FAIL") : Result("PASS");
      }
      if (test.Benchmark && result == Result("PASS") && test.Property.Length > 0) {
        string score = ((long)(operations / Math.Max(0.001, watch.Elapsed.TotalSeconds))).ToString(CultureInfo.InvariantCulture);
        run.Changes.Add(new ChangeModel { Key = test.Property, Name = test.Name, Description = test.Description, Value = score, Time = System.DateTime.UtcNow });
        Machine.SetProperty(spec.Device, test.Property, score, EnumOf<DataType.DataType_ENUM>("UINT64"));
      }
      run.Results[pass] = result;
      run.Current = result;
      run.Ends[pass] = System.DateTime.UtcNow;
      run.Completed++;
      FireTest(spec, result == Result("USERABORTED") ? 3 : 4);
      return result;
    }

    /// <summary>Sums a 64 KB buffer over and over for the given time; the number of sums done.</summary>
    private static long Measure(int ms) {
      byte[] buffer = new byte[65536];
      new Random(ms).NextBytes(buffer);
      Stopwatch watch = Stopwatch.StartNew();
      long count = 0, sum = 0;
      while (watch.ElapsedMilliseconds < ms) {
        for (int i = 0; i < buffer.Length; i++) {
          sum += buffer[i];
        }
        count++;
      }
      return sum == -1 ? 0 : count;
    }

    /// <summary>
    /// Asks the user through the first MessageBox2 observer that takes the request; SKIPPED when
    /// none does. Yes or OK passes (unless the device is faulty), No fails, anything else aborts.
    /// </summary>
    private static int Ask(ScriptModel s, SpecModel spec) {
      AskModel ask = new AskModel {
        Id = (uint)Interlocked.Increment(ref askCount),
        Request = new RequestModel { Title = spec.Test.Name, Message = spec.Test.Prompt.Length > 0 ? spec.Test.Prompt : spec.Test.Description }
      };
      lock (asks) asks[ask.Id] = ask;
      try {
        bool taken = false;
        DirectorObject[] observers;
        lock (messageBoxObservers) observers = messageBoxObservers.ToArray();
        foreach (DirectorObject o in observers) {
          MessageBox2Observer.SwigDelegateMessageBox2Observer_0 create = o.Callbacks.Length > 0 ? o.Callbacks[0] as MessageBox2Observer.SwigDelegateMessageBox2Observer_0 : null;
          if (create != null && create(Ptr(ask.Request), S(spec.RunModel.Guid), ask.Id)) {
            taken = true;
            break;
          }
        }
        if (!taken) return Result("SKIPPED");
        while (!ask.Answered.WaitOne(100)) {
          if (s.Aborting) {
            ask.Cancelled.Set();
            return Result("USERABORTED");
          }
        }
        switch (ask.Answer) {
          case MessageBox2_Returns.MESSAGEBOX2_RETURN_YES:
          case MessageBox2_Returns.MESSAGEBOX2_RETURN_OK:
            return spec.Device.Faulty ? Result("FAIL") : Result("PASS");
          case MessageBox2_Returns.MESSAGEBOX2_RETURN_NO:
            return Result("FAIL");
          case MessageBox2_Returns.MESSAGEBOX2_RETURN_NOT_AVAIL:
            return Result("SKIPPED");
          default:
            return Result("USERABORTED");
        }
      } finally {
        lock (asks) asks.Remove(ask.Id);
      }
    }
  }

  // Message boxes of interactive tests.
  private class RequestModel {
    public string Title = "", Message = "";
    public int Type = (int)MessageBox2_Types.MESSAGEBOX2_TYPE_CONFIRM, Option = (int)MessageBox2_Options.MESSAGEBOX2_OPTION_YES_NO, Look = (int)MessageBox2_Looks.MESSAGEBOX2_LOOK_QUESTION;
    public bool Modal = true;

    public RequestModel Copy() {
      return (RequestModel)MemberwiseClone();
    }
  }

  private class ResultModel {
    public int ReturnValue;
    public string Input = "";
  }

  /// <summary>One question a test asks: the UI's MessageBox2 for it answers it or cancels it.</summary>
  private class AskModel {
    public uint Id;
    public RequestModel Request;
    public MessageBox2_Returns Answer;
    public readonly ManualResetEvent Answered = new ManualResetEvent(false), Cancelled = new ManualResetEvent(false);
  }

  private class BoxModel : DirectorObject {
    public uint Id;
    public RequestModel Request;
    public AskModel Ask;

    public BoxModel() : base("MessageBox2") {
    }

    public void Answer(MessageBox2_Returns answer) {
      if (Ask == null) return;
      Ask.Answer = answer;
      Ask.Answered.Set();
    }
  }

  private static readonly Dictionary<uint, AskModel> asks = new Dictionary<uint, AskModel>();
  private static readonly List<DirectorObject> messageBoxObservers = new List<DirectorObject>();
  private static int askCount;

  private static IntPtr NewBox(HandleRef request, uint id) {
    BoxModel box = new BoxModel { Id = id, Request = Get<RequestModel>(request) };
    lock (asks) asks.TryGetValue(id, out box.Ask);
    return NativeHeap.Ptr(box);
  }

  private static bool Wait(HandleRef box, int ms) {
    AskModel ask = Get<BoxModel>(box).Ask;
    return ask != null && ask.Answered.WaitOne(ms);
  }

  /// <summary>
  /// The string and the bool are ignored, and only the request and the id reach the box. The SWIG
  /// binding passes every argument to the native engine.
  /// </summary>
  public static IntPtr new_MessageBox2__SWIG_0(HandleRef p0, string p1, uint p2, bool p3) { return NewBox(p0, p2); }
  public static IntPtr new_MessageBox2__SWIG_1(HandleRef p0, string p1, uint p2) { return NewBox(p0, p2); }

  /// <summary>Shows the box through the UI's doDisplay (or doDisplayThread); false when it has neither.</summary>
  public static bool MessageBox2_display(HandleRef p0) {
    BoxModel box = Get<BoxModel>(p0);
    MessageBox2.SwigDelegateMessageBox2_1 show = box.Callbacks.Length > 1 ? box.Callbacks[1] as MessageBox2.SwigDelegateMessageBox2_1 : null;
    MessageBox2.SwigDelegateMessageBox2_2 showThread = box.Callbacks.Length > 2 ? box.Callbacks[2] as MessageBox2.SwigDelegateMessageBox2_2 : null;
    if (show != null) return show();
    if (showThread != null) return showThread();
    box.Answer(MessageBox2_Returns.MESSAGEBOX2_RETURN_NOT_AVAIL);
    return false;
  }

  public static bool MessageBox2_cancel(HandleRef p0) { Get<BoxModel>(p0).Answer(MessageBox2_Returns.MESSAGEBOX2_RETURN_CANCEL); return true; }
  public static bool MessageBox2_cancelSwigExplicitMessageBox2(HandleRef p0) { return MessageBox2_cancel(p0); }
  public static bool MessageBox2_wait__SWIG_0(HandleRef p0, uint p1) { return Wait(p0, (int)Math.Min(p1, int.MaxValue)); }
  public static bool MessageBox2_wait__SWIG_1(HandleRef p0) { return Wait(p0, Timeout.Infinite); }
  public static bool MessageBox2_tryWait(HandleRef p0) { return Wait(p0, 0); }
  public static uint MessageBox2_getUniqueId(HandleRef p0) { return Get<BoxModel>(p0).Id; }
  public static IntPtr MessageBox2_getRequestData(HandleRef p0) { return Ptr(Get<BoxModel>(p0).Request); }
  public static void MessageBox2_setResultData(HandleRef p0, HandleRef p1) { Get<BoxModel>(p0).Answer((MessageBox2_Returns)Get<ResultModel>(p1).ReturnValue); }

  /// <summary>True once the engine gave up the question (its script was aborted).</summary>
  private static bool Cancelled(HandleRef box, int ms) {
    AskModel ask = Get<BoxModel>(box).Ask;
    return ask == null || ask.Cancelled.WaitOne(ms);
  }

  public static bool MessageBox2_testCancel__SWIG_0(HandleRef p0) { return Cancelled(p0, 0); }
  public static bool MessageBox2_testCancel__SWIG_1(HandleRef p0, uint p1) { return Cancelled(p0, (int)Math.Min(p1, int.MaxValue)); }

  public static void MessageBox2Observer_registerObserver(HandleRef p0) { Add(messageBoxObservers, NativeHeap.Get<DirectorObject>(p0)); }
  public static void MessageBox2Observer_unregisterObserver(HandleRef p0) { Remove(messageBoxObservers, NativeHeap.Get<DirectorObject>(p0)); }

  public static IntPtr new_MessageBox2Request__SWIG_1(HandleRef p0) { return NativeHeap.Ptr(Get<RequestModel>(p0).Copy()); }
  public static IntPtr MessageBox2Request_getMessage(HandleRef p0) { return S(Get<RequestModel>(p0).Message); }
  public static IntPtr MessageBox2Request_getTitle(HandleRef p0) { return S(Get<RequestModel>(p0).Title); }
  public static int MessageBox2Request_type_get(HandleRef p0) { return Get<RequestModel>(p0).Type; }
  public static void MessageBox2Request_type_set(HandleRef p0, int p1) { Get<RequestModel>(p0).Type = p1; }
  public static int MessageBox2Request_option_get(HandleRef p0) { return Get<RequestModel>(p0).Option; }
  public static void MessageBox2Request_option_set(HandleRef p0, int p1) { Get<RequestModel>(p0).Option = p1; }
  public static int MessageBox2Request_look_get(HandleRef p0) { return Get<RequestModel>(p0).Look; }
  public static void MessageBox2Request_look_set(HandleRef p0, int p1) { Get<RequestModel>(p0).Look = p1; }
  public static bool MessageBox2Request_modal_get(HandleRef p0) { return Get<RequestModel>(p0).Modal; }
  public static void MessageBox2Request_modal_set(HandleRef p0, bool p1) { Get<RequestModel>(p0).Modal = p1; }
  public static IntPtr new_MessageBox2Result__SWIG_0() { return NativeHeap.Ptr(new ResultModel()); }
  public static IntPtr new_MessageBox2Result__SWIG_1(HandleRef p0) { ResultModel r = Get<ResultModel>(p0); return NativeHeap.Ptr(new ResultModel { ReturnValue = r.ReturnValue, Input = r.Input }); }
  public static int MessageBox2Result_returnValue_get(HandleRef p0) { return Get<ResultModel>(p0).ReturnValue; }
  public static void MessageBox2Result_returnValue_set(HandleRef p0, int p1) { Get<ResultModel>(p0).ReturnValue = p1; }
  public static void MessageBox2Result_setInput(HandleRef p0, string p1) { Get<ResultModel>(p0).Input = p1 ?? ""; }
}

}
