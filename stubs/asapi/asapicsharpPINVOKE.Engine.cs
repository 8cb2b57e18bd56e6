// Stand-in for the native diagnostic engine (asapicsharp): the entry points written by
// hand, and the runtime the generated ones (asapicsharpPINVOKE.cs) use. This part holds the
// connection, the licence check, the locale and the observers' callbacks; the machine model is in
// asapicsharpPINVOKE.Machine.cs, test runs in .Scripts.cs, the event data store in .Store.cs and
// the categorizer and help in .Categories.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using meldanix;
using meldanix.views.custom.utilities;

namespace asapi {

partial class asapicsharpPINVOKE {
  internal class SWIGPendingException : SwigPending<asapicsharpPINVOKE> {
  }

  /// <summary>An engine object of a kind (its class name) that the model does not describe yet.</summary>
  internal class EngineObject {
    public readonly string Kind;

    public EngineObject(string kind) {
      Kind = kind;
    }
  }

  /// <summary>
  /// A model object handed out as a new native object that the caller owns (a copy, or an owned
  /// return): its own handle, freed by delete_X, leaving the model object alive.
  /// </summary>
  internal class Ref {
    public readonly object Target;

    public Ref(object target) {
      Target = target;
    }
  }

  private static IntPtr New(string kind) {
    return NativeHeap.Ptr(new EngineObject(kind));
  }

  private static IntPtr S(string value) {
    return NativeHeap.Str(value ?? "");
  }

  /// <summary>The stable handle of a model object, for a borrowed return.</summary>
  private static IntPtr Ptr(object obj) {
    return NativeHeap.Ptr(obj);
  }

  /// <summary>A new handle on a model object, for an owned return.</summary>
  private static IntPtr Owned(object obj) {
    return obj == null ? IntPtr.Zero : NativeHeap.Ptr(new Ref(obj));
  }

  /// <summary>The model object behind a handle, through an owned Ref; null for a null handle.</summary>
  private static T Get<T>(HandleRef ptr) where T : class {
    return Get<T>(ptr.Handle);
  }

  private static T Get<T>(IntPtr ptr) where T : class {
    object obj = NativeHeap.Get<object>(ptr);
    Ref r = obj as Ref;
    return (T)(r != null ? r.Target : obj);
  }

  private static IntPtr Const<E>(string valName) {
    return EnumValue.Named(typeof(E), valName + "_VAL");
  }

  private static int EnumOf<E>(string valName) {
    return (int)System.Enum.Parse(typeof(E), valName + "_VAL");
  }

  private static readonly object gate = new object();
  private static string home = "";
  private static bool connected;

  /// <summary>The folder the engine was opened on: the program's folder unless a caller names one.</summary>
  private static string Home {
    get { return home.Length > 0 ? home : AppDomain.CurrentDomain.BaseDirectory; }
  }

  /// <summary>
  /// The licence check: nothing here is licensed, so it always refuses.
  /// </summary>
  public static void checkAuthentication() {
    SWIGPendingException.Set(new AuthenticationFailed("The licence could not be authenticated."));
  }

  private static void Connect(string homePath) {
    lock (gate) {
      if (homePath != home) {
        home = homePath ?? "";
        Machine.Forget();
      }
      connected = true;
    }
  }

  public static void openConnection__SWIG_0(string p0, bool p1) { Connect(p0); }
  public static void openConnection__SWIG_1(string p0) { Connect(p0); }
  public static void openConnection__SWIG_2() { Connect(""); }

  public static void openConnectionAndEnumerate__SWIG_0(HandleRef p0, bool p1, bool p2, string p3, bool p4) { Connect(p3); Machine.Enumerate(null); }
  public static void openConnectionAndEnumerate__SWIG_1(HandleRef p0, bool p1, bool p2, string p3) { Connect(p3); Machine.Enumerate(null); }
  public static void openConnectionAndEnumerate__SWIG_2(HandleRef p0, bool p1, bool p2) { Connect(""); Machine.Enumerate(null); }
  public static void openConnectionAndEnumerate__SWIG_3(HandleRef p0, bool p1) { Connect(""); Machine.Enumerate(null); }
  public static void openConnectionAndEnumerate__SWIG_4(HandleRef p0) { Connect(""); Machine.Enumerate(null); }
  public static void openConnectionAndEnumerate__SWIG_5() { Connect(""); Machine.Enumerate(null); }

  /// <summary>
  /// Opens the engine on the devices a cacheEnumerationData file holds; false, with nothing
  /// enumerated, when the file is missing or unreadable.
  /// </summary>
  private static bool ConnectFromCache(string cacheFile, string homePath) {
    Connect(homePath);
    if (!File.Exists(cacheFile)) return false;
    try {
      Machine.Enumerate(cacheFile);
      return true;
    } catch (System.Xml.XmlException) {
      return false;
    }
  }

  public static bool openConnectionAndLoadCache__SWIG_0(string p0, bool p1, string p2, bool p3) { return ConnectFromCache(p0, p2); }
  public static bool openConnectionAndLoadCache__SWIG_1(string p0, bool p1, string p2) { return ConnectFromCache(p0, p2); }
  public static bool openConnectionAndLoadCache__SWIG_2(string p0, bool p1) { return ConnectFromCache(p0, ""); }
  public static bool openConnectionAndLoadCache__SWIG_3(string p0) { return ConnectFromCache(p0, ""); }

  public static bool cacheEnumerationData(string p0) { return Machine.SaveCache(p0); }

  private static bool EnumerateIfOpen(bool force) {
    if (!connected) return false;
    if (force || !Machine.Enumerated) Machine.Enumerate(null);
    return true;
  }

  public static bool getEnumerationData__SWIG_0(HandleRef p0, bool p1, bool p2, bool p3) { return EnumerateIfOpen(p1); }
  public static bool getEnumerationData__SWIG_1(HandleRef p0, bool p1, bool p2) { return EnumerateIfOpen(p1); }
  public static bool getEnumerationData__SWIG_2(HandleRef p0, bool p1) { return EnumerateIfOpen(p1); }
  public static bool getEnumerationData__SWIG_3(HandleRef p0) { return EnumerateIfOpen(false); }
  public static bool getEnumerationData__SWIG_4() { return EnumerateIfOpen(false); }
  public static bool getEnumerationDataEx() { return EnumerateIfOpen(false); }

  public static bool getTestData__SWIG_0(string p0) { return connected && Machine.ReportTests(); }
  public static bool getTestData__SWIG_1() { return connected && Machine.ReportTests(); }

  public static bool isConnectionActive() { return connected; }
  public static bool engineRunning() { return connected; }
  public static bool waitForStart(uint p0) { return connected; }
  public static IntPtr homeDir() { return S(Home); }

  public static void closeConnection__SWIG_0(bool p0) { Close(); }
  public static void closeConnection__SWIG_1() { Close(); }

  private static void Close() {
    Runner.AbortAll();
    Machine.StopBackground();
    lock (gate) {
      connected = false;
    }
  }

  // The locale: the user's language (English for the invariant culture), and the customer and
  // variant the machine description names.
  internal class LocaleModel {
    public string Language, Customer, Variant;
  }

  private static LocaleModel locale_;

  private static LocaleModel CurrentLocale {
    get {
      lock (gate) {
        if (locale_ == null) {
          string language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
          locale_ = new LocaleModel { Language = language == "iv" ? "en" : language, Customer = Machine.Customer, Variant = Machine.Variant };
        }
        return locale_;
      }
    }
  }

  public static IntPtr locale() { return Ptr(CurrentLocale); }
  public static void setLocale(HandleRef p0) { LocaleModel l = Get<LocaleModel>(p0); if (l != null) lock (gate) locale_ = l; }
  public static IntPtr AsapiLocale_language(HandleRef p0) { return S(Get<LocaleModel>(p0).Language); }
  public static IntPtr AsapiLocale_customer(HandleRef p0) { return S(Get<LocaleModel>(p0).Customer); }
  public static IntPtr AsapiLocale_variant(HandleRef p0) { return S(Get<LocaleModel>(p0).Variant); }

  // Observers: the directors registered with the engine, called back in the order registered.
  private static readonly List<DirectorObject> enumerationObservers = new List<DirectorObject>();

  public static void registerEnumerationObserver(HandleRef p0) { Add(enumerationObservers, NativeHeap.Get<DirectorObject>(p0)); }
  public static void unregisterEnumerationObserver(HandleRef p0) { Remove(enumerationObservers, NativeHeap.Get<DirectorObject>(p0)); }

  private static void Add(List<DirectorObject> list, DirectorObject observer) {
    lock (list) {
      if (observer != null && !list.Contains(observer)) list.Add(observer);
    }
  }

  private static void Remove(List<DirectorObject> list, DirectorObject observer) {
    lock (list) {
      list.Remove(observer);
    }
  }

  /// <summary>
  /// Calls the callback with index i of each observer that overrides it; observers that do not
  /// leave a null delegate and are skipped.
  /// </summary>
  private static void Fire<D>(List<DirectorObject> list, int i, Action<D> call) where D : class {
    DirectorObject[] observers;
    lock (list) {
      observers = list.ToArray();
    }
    foreach (DirectorObject observer in observers) {
      D callback = i < observer.Callbacks.Length ? observer.Callbacks[i] as D : null;
      if (callback != null) call(callback);
    }
  }

  /// <summary>
  /// Calls the callback with index i of each observer that overrides it, whatever its delegate
  /// type; args makes each observer's arguments (a native string is freed by the one it is given).
  /// </summary>
  private static void Call(List<DirectorObject> list, int i, Func<object[]> args) {
    DirectorObject[] observers;
    lock (list) {
      observers = list.ToArray();
    }
    foreach (DirectorObject observer in observers) {
      Delegate callback = i < observer.Callbacks.Length ? observer.Callbacks[i] : null;
      if (callback == null) continue;
      try {
        callback.DynamicInvoke(args());
      } catch (System.Reflection.TargetInvocationException e) {
        System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
      }
    }
  }

  private static void FireEnumeration<D>(int i, Action<D> call) where D : class {
    Fire(enumerationObservers, i, call);
  }
}

}
