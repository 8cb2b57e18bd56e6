/*
 * Exposes a native engine for device enumeration, tests, benchmarks, modules, logging and
 * licensing text to C# as static methods on one class. Each method is a thin call through
 * asapicsharpPINVOKE. It passes plain values, strings or native handles from getCPtr or
 * getNativePtr, and then checks SWIGPendingException.Pending, rethrowing any exception the native
 * call queued. Connection, enumeration results and the test, benchmark and module walk positions
 * live on the native side, and this class keeps no fields. Any call order, such as opening a
 * connection before reading devices, is decided natively, because nothing here enforces it.
 */
namespace asapi {

/// <summary>
/// Holds only static forwarding methods and no fields, so it is safe to treat as stateless. Any
/// state that persists between calls is kept by the native engine.
/// </summary>
public class asapicsharp {
  /// <summary>
  /// Fetches the sentinel from native code on every call rather than caching it, so hot loops that
  /// compare against it can hold it in a local. The order used below starts here: the native result
  /// is taken first, and then the pending check runs. If an exception was queued, it is thrown and
  /// the value already obtained is discarded.
  /// </summary>
  public static uint VALUE_NOT_SET() {
    uint ret = asapicsharpPINVOKE.VALUE_NOT_SET();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string VALUE_NOT_SET_STRING() {
    // The native string result is wrapped with the flag true and turned into a managed string with
    // ToString, so callers never see the native pointer. homeDir, allowedLanguage,
    // optimalLanguage, loggingBaseDir and getValue use this same conversion.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.VALUE_NOT_SET_STRING(), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns nothing, so the only failure visible to the caller is an exception rethrown by the
  /// pending check after the native call has run.
  /// </summary>
  public static void checkAuthentication() {
    asapicsharpPINVOKE.checkAuthentication();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only forwards the flag. isSeparateProcess reads the value back from native code rather than
  /// from anything stored here, and whether this must come before openConnection is decided
  /// natively.
  /// </summary>
  public static void setSeparateProcess(bool bEngineInSeparateProcess) {
    asapicsharpPINVOKE.setSeparateProcess(bEngineInSeparateProcess);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static bool isSeparateProcess() {
    bool ret = asapicsharpPINVOKE.isSeparateProcess();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three openConnection overloads each call their own native entry point (__SWIG_0, _1, _2)
  /// with progressively fewer arguments. The values used for an omitted isFleeting or homePath are
  /// chosen on the native side and cannot be read from this class.
  /// </summary>
  public static void openConnection(string homePath, bool isFleeting) {
    asapicsharpPINVOKE.openConnection__SWIG_0(homePath, isFleeting);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void openConnection(string homePath) {
    asapicsharpPINVOKE.openConnection__SWIG_1(homePath);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void openConnection() {
    asapicsharpPINVOKE.openConnection__SWIG_2();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The bool comes straight from native code. A false result is not turned into an exception, so
  /// callers must test it, and the same holds for every bool-returning method here.
  /// </summary>
  public static bool cacheEnumerationData(string cacheFilePath) {
    bool ret = asapicsharpPINVOKE.cacheEnumerationData(cacheFilePath);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Four overloads drop trailing parameters one at a time: first isFleeting, then homePath, then
  /// internetAccessAllowed. For example, openConnectionAndLoadCache(path) calls the __SWIG_3 entry
  /// with only cacheFilePath, and native code supplies the rest.
  /// </summary>
  public static bool openConnectionAndLoadCache(string cacheFilePath, bool internetAccessAllowed, string homePath, bool isFleeting) {
    bool ret = asapicsharpPINVOKE.openConnectionAndLoadCache__SWIG_0(cacheFilePath, internetAccessAllowed, homePath, isFleeting);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool openConnectionAndLoadCache(string cacheFilePath, bool internetAccessAllowed, string homePath) {
    bool ret = asapicsharpPINVOKE.openConnectionAndLoadCache__SWIG_1(cacheFilePath, internetAccessAllowed, homePath);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool openConnectionAndLoadCache(string cacheFilePath, bool internetAccessAllowed) {
    bool ret = asapicsharpPINVOKE.openConnectionAndLoadCache__SWIG_2(cacheFilePath, internetAccessAllowed);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool openConnectionAndLoadCache(string cacheFilePath) {
    bool ret = asapicsharpPINVOKE.openConnectionAndLoadCache__SWIG_3(cacheFilePath);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// DeviceCapability.getCPtr(cap) passes only the native handle of cap. Six overloads shorten the
  /// list from the end down to no arguments, each through a separate entry point. Nothing is
  /// returned, so a failure shows up only as a rethrown pending exception.
  /// </summary>
  public static void openConnectionAndEnumerate(DeviceCapability cap, bool getDetailedInfo, bool internetAccessAllowed, string homePath, bool isFleeting) {
    asapicsharpPINVOKE.openConnectionAndEnumerate__SWIG_0(DeviceCapability.getCPtr(cap), getDetailedInfo, internetAccessAllowed, homePath, isFleeting);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void openConnectionAndEnumerate(DeviceCapability cap, bool getDetailedInfo, bool internetAccessAllowed, string homePath) {
    asapicsharpPINVOKE.openConnectionAndEnumerate__SWIG_1(DeviceCapability.getCPtr(cap), getDetailedInfo, internetAccessAllowed, homePath);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void openConnectionAndEnumerate(DeviceCapability cap, bool getDetailedInfo, bool internetAccessAllowed) {
    asapicsharpPINVOKE.openConnectionAndEnumerate__SWIG_2(DeviceCapability.getCPtr(cap), getDetailedInfo, internetAccessAllowed);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void openConnectionAndEnumerate(DeviceCapability cap, bool getDetailedInfo) {
    asapicsharpPINVOKE.openConnectionAndEnumerate__SWIG_3(DeviceCapability.getCPtr(cap), getDetailedInfo);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void openConnectionAndEnumerate(DeviceCapability cap) {
    asapicsharpPINVOKE.openConnectionAndEnumerate__SWIG_4(DeviceCapability.getCPtr(cap));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// With no arguments, every choice, including the capability filter, is left to the native
  /// __SWIG_5 entry.
  /// </summary>
  public static void openConnectionAndEnumerate() {
    asapicsharpPINVOKE.openConnectionAndEnumerate__SWIG_5();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// forceReEnum, getDetailedInfo and internetAccessAllowed are forwarded unchanged. The five
  /// overloads trim trailing arguments down to none, and the native bool is returned as is.
  /// </summary>
  public static bool getEnumerationData(DeviceCapability cap, bool forceReEnum, bool getDetailedInfo, bool internetAccessAllowed) {
    bool ret = asapicsharpPINVOKE.getEnumerationData__SWIG_0(DeviceCapability.getCPtr(cap), forceReEnum, getDetailedInfo, internetAccessAllowed);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool getEnumerationData(DeviceCapability cap, bool forceReEnum, bool getDetailedInfo) {
    bool ret = asapicsharpPINVOKE.getEnumerationData__SWIG_1(DeviceCapability.getCPtr(cap), forceReEnum, getDetailedInfo);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool getEnumerationData(DeviceCapability cap, bool forceReEnum) {
    bool ret = asapicsharpPINVOKE.getEnumerationData__SWIG_2(DeviceCapability.getCPtr(cap), forceReEnum);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool getEnumerationData(DeviceCapability cap) {
    bool ret = asapicsharpPINVOKE.getEnumerationData__SWIG_3(DeviceCapability.getCPtr(cap));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool getEnumerationData() {
    bool ret = asapicsharpPINVOKE.getEnumerationData__SWIG_4();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the flag through its own native call, separate from the per-call internetAccessAllowed
  /// arguments above. How the two combine is decided natively, not here.
  /// </summary>
  public static void setInternetAccessAllowed(bool internetAccessAllowed) {
    asapicsharpPINVOKE.setInternetAccessAllowed(internetAccessAllowed);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// launchBackgroundSystemInformation, pauseBackgroundSystemInformation and
  /// resumeBackgroundSystemInformation report their outcome only through the returned bool. No
  /// state is kept here to stop, for example, a resume without a prior pause.
  /// </summary>
  public static bool launchBackgroundSystemInformation() {
    bool ret = asapicsharpPINVOKE.launchBackgroundSystemInformation();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool pauseBackgroundSystemInformation() {
    bool ret = asapicsharpPINVOKE.pauseBackgroundSystemInformation();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool resumeBackgroundSystemInformation() {
    bool ret = asapicsharpPINVOKE.resumeBackgroundSystemInformation();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overload without moduleSearchDir calls a distinct native entry, so the directory used in
  /// that case is not known to this class.
  /// </summary>
  public static bool getTestData(string moduleSearchDir) {
    bool ret = asapicsharpPINVOKE.getTestData__SWIG_0(moduleSearchDir);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool getTestData() {
    bool ret = asapicsharpPINVOKE.getTestData__SWIG_1();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// isEnumerating and isEnumerationComplete are live native queries with no caching. Polling them
  /// in a loop crosses the native boundary on every check.
  /// </summary>
  public static bool isEnumerating() {
    bool ret = asapicsharpPINVOKE.isEnumerating();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool isEnumerationComplete() {
    bool ret = asapicsharpPINVOKE.isEnumerationComplete();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// TestState is passed as a native handle via getCPtr. The parameterless overload leaves the
  /// state filter to native code.
  /// </summary>
  public static bool getTestRuns(TestState state) {
    bool ret = asapicsharpPINVOKE.getTestRuns__SWIG_0(TestState.getCPtr(state));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool getTestRuns() {
    bool ret = asapicsharpPINVOKE.getTestRuns__SWIG_1();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// forceShutDown is forwarded as given. The parameterless overload lets native code decide that
  /// value.
  /// </summary>
  public static void closeConnection(bool forceShutDown) {
    asapicsharpPINVOKE.closeConnection__SWIG_0(forceShutDown);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void closeConnection() {
    asapicsharpPINVOKE.closeConnection__SWIG_1();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike closeConnection, this reports success through a bool that callers must check. The
  /// homePath-less overload leaves the path to native code.
  /// </summary>
  public static bool stopEngine(string homePath) {
    bool ret = asapicsharpPINVOKE.stopEngine__SWIG_0(homePath);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool stopEngine() {
    bool ret = asapicsharpPINVOKE.stopEngine__SWIG_1();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a fresh managed string on each call. The native pointer is not kept.
  /// </summary>
  public static string homeDir() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.homeDir(), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the observer's native handle crosses. This method stores no managed reference to
  /// observer, so keeping the object reachable until unregisterEnumerationObserver is called with
  /// it is up to the caller.
  /// </summary>
  public static void registerEnumerationObserver(EnumerationObserver observer) {
    asapicsharpPINVOKE.registerEnumerationObserver(EnumerationObserver.getCPtr(observer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void unregisterEnumerationObserver(EnumerationObserver observer) {
    asapicsharpPINVOKE.unregisterEnumerationObserver(EnumerationObserver.getCPtr(observer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The registration names a device, a moduleGuid and a key. unRegisterPropertyObserver, however,
  /// takes only the observer, so removal is identified by the observer alone. As with the other
  /// observers, nothing here keeps the managed object reachable.
  /// </summary>
  public static void registerPropertyObserver(Device device, string moduleGuid, string key, PropertyObserver observer) {
    asapicsharpPINVOKE.registerPropertyObserver(Device.getCPtr(device), moduleGuid, key, PropertyObserver.getCPtr(observer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void unRegisterPropertyObserver(PropertyObserver observer) {
    asapicsharpPINVOKE.unRegisterPropertyObserver(PropertyObserver.getCPtr(observer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Follows the same pattern as the enumeration observer: only the handle is passed, and
  /// unregisterAuthenticationObserver must receive the same object to match it natively.
  /// </summary>
  public static void registerAuthenticationObserver(AuthenticationObserver observer) {
    asapicsharpPINVOKE.registerAuthenticationObserver(AuthenticationObserver.getCPtr(observer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void unregisterAuthenticationObserver(AuthenticationObserver observer) {
    asapicsharpPINVOKE.unregisterAuthenticationObserver(AuthenticationObserver.getCPtr(observer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero native pointer becomes null rather than a wrapper, so callers must null-check. A
  /// non-null pointer is wrapped with the flag false, in contrast to the true that alerts() passes.
  /// deviceCount gives the bound to iterate against, and what an out-of-range index yields is
  /// decided natively; here only a zero pointer maps to null.
  /// </summary>
  public static Device deviceByIndex(uint index) {
    System.IntPtr cPtr = asapicsharpPINVOKE.deviceByIndex(index);
    Device ret = (cPtr == System.IntPtr.Zero) ? null : new Device(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint deviceCount() {
    uint ret = asapicsharpPINVOKE.deviceCount();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The capability filter crosses as a native handle. A zero result, meaning no matching device,
  /// gives null.
  /// </summary>
  public static Device firstDevice(DeviceCapability deviceCapability) {
    System.IntPtr cPtr = asapicsharpPINVOKE.firstDevice__SWIG_0(DeviceCapability.getCPtr(deviceCapability));
    Device ret = (cPtr == System.IntPtr.Zero) ? null : new Device(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Device firstDevice() {
    System.IntPtr cPtr = asapicsharpPINVOKE.firstDevice__SWIG_1();
    Device ret = (cPtr == System.IntPtr.Zero) ? null : new Device(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up a property by capability and key without naming a device. A zero pointer gives null,
  /// and a found property is wrapped with the flag false.
  /// </summary>
  public static DeviceProperty findDeviceProperty(DeviceCapability deviceCapability, string propertyKey) {
    System.IntPtr cPtr = asapicsharpPINVOKE.findDeviceProperty(DeviceCapability.getCPtr(deviceCapability), propertyKey);
    DeviceProperty ret = (cPtr == System.IntPtr.Zero) ? null : new DeviceProperty(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The cursor is passed by ref, so the native call can write back into the caller's variable. A
  /// loop keeps handing the same variable in and stops when null comes back. Because the position
  /// lives in that variable, separate loops can walk devices independently, unlike nextTest,
  /// nextBenchmark, nextTestRun and nextModule, which take no cursor.
  /// </summary>
  public static Device iterateDevices(ref uint iterateDeviceIterator, DeviceCapability deviceCapability) {
    System.IntPtr cPtr = asapicsharpPINVOKE.iterateDevices__SWIG_0(ref iterateDeviceIterator, DeviceCapability.getCPtr(deviceCapability));
    Device ret = (cPtr == System.IntPtr.Zero) ? null : new Device(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same walk with no capability filter. The caller's cursor is still updated through ref.
  /// </summary>
  public static Device iterateDevices(ref uint iterateDeviceIterator) {
    System.IntPtr cPtr = asapicsharpPINVOKE.iterateDevices__SWIG_1(ref iterateDeviceIterator);
    Device ret = (cPtr == System.IntPtr.Zero) ? null : new Device(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same zero-to-null rule as the other device lookups.
  /// </summary>
  public static Device rootDevice() {
    System.IntPtr cPtr = asapicsharpPINVOKE.rootDevice();
    Device ret = (cPtr == System.IntPtr.Zero) ? null : new Device(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// guid is passed as a string. An unknown guid that yields a zero pointer returns null.
  /// </summary>
  public static Device deviceByGuid(string guid) {
    System.IntPtr cPtr = asapicsharpPINVOKE.deviceByGuid(guid);
    Device ret = (cPtr == System.IntPtr.Zero) ? null : new Device(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the lookups, the native result is not checked for zero and is wrapped with the flag
  /// true. An AlertList object is therefore returned whenever no exception is pending, and it is
  /// marked differently from the borrowed Device and Test wrappers.
  /// </summary>
  public static AlertList alerts() {
    AlertList ret = new AlertList(asapicsharpPINVOKE.alerts(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// keyInModule is forwarded to the __SWIG_0 entry, and the overload without it uses __SWIG_1.
  /// Either one starts the walk that nextTest continues.
  /// </summary>
  public static Test firstTest(string keyInModule) {
    System.IntPtr cPtr = asapicsharpPINVOKE.firstTest__SWIG_0(keyInModule);
    Test ret = (cPtr == System.IntPtr.Zero) ? null : new Test(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Test firstTest() {
    System.IntPtr cPtr = asapicsharpPINVOKE.firstTest__SWIG_1();
    Test ret = (cPtr == System.IntPtr.Zero) ? null : new Test(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no cursor, so the position reached since firstTest is held natively. Two walks over
  /// tests at the same time would move one shared position. A null result ends the walk.
  /// </summary>
  public static Test nextTest() {
    System.IntPtr cPtr = asapicsharpPINVOKE.nextTest();
    Test ret = (cPtr == System.IntPtr.Zero) ? null : new Test(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A direct lookup that does not touch the firstTest/nextTest walk from this side. A zero pointer
  /// gives null.
  /// </summary>
  public static Test testByGuid(string guid) {
    System.IntPtr cPtr = asapicsharpPINVOKE.testByGuid(guid);
    Test ret = (cPtr == System.IntPtr.Zero) ? null : new Test(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both strings are forwarded unchanged. A zero pointer gives null.
  /// </summary>
  public static Test testByModuleGuidAndTestKey(string moduleGuid, string testKey) {
    System.IntPtr cPtr = asapicsharpPINVOKE.testByModuleGuidAndTestKey(moduleGuid, testKey);
    Test ret = (cPtr == System.IntPtr.Zero) ? null : new Test(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Benchmarks come back as Test wrappers, the same type as tests. Only the
  /// firstBenchmark/nextBenchmark entry points distinguish them.
  /// </summary>
  public static Test firstBenchmark(string keyInModule) {
    System.IntPtr cPtr = asapicsharpPINVOKE.firstBenchmark__SWIG_0(keyInModule);
    Test ret = (cPtr == System.IntPtr.Zero) ? null : new Test(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Test firstBenchmark() {
    System.IntPtr cPtr = asapicsharpPINVOKE.firstBenchmark__SWIG_1();
    Test ret = (cPtr == System.IntPtr.Zero) ? null : new Test(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like nextTest, this has no cursor argument, so its walk position lives natively and a null
  /// result ends it.
  /// </summary>
  public static Test nextBenchmark() {
    System.IntPtr cPtr = asapicsharpPINVOKE.nextBenchmark();
    Test ret = (cPtr == System.IntPtr.Zero) ? null : new Test(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A benchmark lookup by guid. It returns Test, and a zero pointer gives null.
  /// </summary>
  public static Test benchmarkByGuid(string guid) {
    System.IntPtr cPtr = asapicsharpPINVOKE.benchmarkByGuid(guid);
    Test ret = (cPtr == System.IntPtr.Zero) ? null : new Test(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A lookup by module guid and benchmark key, using the same null and flag rules as
  /// testByModuleGuidAndTestKey.
  /// </summary>
  public static Test benchmarkByModuleGuidAndBenchmarkKey(string moduleGuid, string benchmarkKey) {
    System.IntPtr cPtr = asapicsharpPINVOKE.benchmarkByModuleGuidAndBenchmarkKey(moduleGuid, benchmarkKey);
    Test ret = (cPtr == System.IntPtr.Zero) ? null : new Test(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Test runs are returned as SWIGTYPE_p_asapi5__TestRun pointer wrappers with the flag false. A
  /// zero pointer gives null, and TestState narrows the start through its native handle.
  /// </summary>
  public static SWIGTYPE_p_asapi5__TestRun firstTestRun(TestState testState) {
    System.IntPtr cPtr = asapicsharpPINVOKE.firstTestRun__SWIG_0(TestState.getCPtr(testState));
    SWIGTYPE_p_asapi5__TestRun ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_asapi5__TestRun(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_asapi5__TestRun firstTestRun() {
    System.IntPtr cPtr = asapicsharpPINVOKE.firstTestRun__SWIG_1();
    SWIGTYPE_p_asapi5__TestRun ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_asapi5__TestRun(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Continues the walk from firstTestRun with no cursor argument. A null result ends it.
  /// </summary>
  public static SWIGTYPE_p_asapi5__TestRun nextTestRun() {
    System.IntPtr cPtr = asapicsharpPINVOKE.nextTestRun();
    SWIGTYPE_p_asapi5__TestRun ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_asapi5__TestRun(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// firstModule and nextModule form a cursorless native walk like tests. Loop until null.
  /// </summary>
  public static Module firstModule() {
    System.IntPtr cPtr = asapicsharpPINVOKE.firstModule();
    Module ret = (cPtr == System.IntPtr.Zero) ? null : new Module(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Module nextModule() {
    System.IntPtr cPtr = asapicsharpPINVOKE.nextModule();
    Module ret = (cPtr == System.IntPtr.Zero) ? null : new Module(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A direct module lookup by guid. A zero pointer gives null.
  /// </summary>
  public static Module moduleByGuid(string guid) {
    System.IntPtr cPtr = asapicsharpPINVOKE.moduleByGuid(guid);
    Module ret = (cPtr == System.IntPtr.Zero) ? null : new Module(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A live native query, not cached.
  /// </summary>
  public static bool areTestsRunning() {
    bool ret = asapicsharpPINVOKE.areTestsRunning();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the locale's native handle is passed. The engine's current value is read back through
  /// locale().
  /// </summary>
  public static void setLocale(AsapiLocale locale) {
    asapicsharpPINVOKE.setLocale(AsapiLocale.getCPtr(locale));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// No zero check is made here. The result is always wrapped in a new AsapiLocale with the flag
  /// false, so it is never null when no exception is pending.
  /// </summary>
  public static AsapiLocale locale() {
    AsapiLocale ret = new AsapiLocale(asapicsharpPINVOKE.locale(), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forms a pair with allowedLanguage. The count bounds the index passed there, and each call
  /// crosses the native boundary.
  /// </summary>
  public static uint numOfAllowedLanguages() {
    uint ret = asapicsharpPINVOKE.numOfAllowedLanguages();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is forwarded unchanged. Native code decides what an unmatched index yields, and the
  /// result is converted to a managed string.
  /// </summary>
  public static string allowedLanguage(uint index) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.allowedLanguage(index), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer gives null, so callers must handle a missing help provider.
  /// </summary>
  public static HelpProvider getHelpProvider() {
    System.IntPtr cPtr = asapicsharpPINVOKE.getHelpProvider();
    HelpProvider ret = (cPtr == System.IntPtr.Zero) ? null : new HelpProvider(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string optimalLanguage() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.optimalLanguage(), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool isProfilerEnabled() {
    bool ret = asapicsharpPINVOKE.isProfilerEnabled();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// isDemo and isDemoSysinfo are separate native queries. One does not imply the other here.
  /// </summary>
  public static bool isDemo() {
    bool ret = asapicsharpPINVOKE.isDemo();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool isDemoSysinfo() {
    bool ret = asapicsharpPINVOKE.isDemoSysinfo();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// verbose and baseDir are forwarded unchanged. The single-argument overload leaves the base
  /// directory to native code, and loggingBaseDir reads back the directory in use.
  /// </summary>
  public static void enableLogging(bool verbose, string baseDir) {
    asapicsharpPINVOKE.enableLogging__SWIG_0(verbose, baseDir);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void enableLogging(bool verbose) {
    asapicsharpPINVOKE.enableLogging__SWIG_1(verbose);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static string loggingBaseDir() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.loggingBaseDir(), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports the native connection state. No flag is kept here from openConnection or
  /// closeConnection.
  /// </summary>
  public static bool isConnectionActive() {
    bool ret = asapicsharpPINVOKE.isConnectionActive();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a native array of TestRun pointers through its handle. Only the array pointer crosses,
  /// so the array must be built on the native side.
  /// </summary>
  public static void stopTestRuns(SWIGTYPE_p_meldanix__ArrayTasapi5__TestRun_const_p_t testRuns) {
    asapicsharpPINVOKE.stopTestRuns(SWIGTYPE_p_meldanix__ArrayTasapi5__TestRun_const_p_t.getCPtr(testRuns));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overloads are chosen at compile time by appender type. XmlAppender goes to the __SWIG_0 add
  /// and remove entries, TextAppender to __SWIG_1, so removal must use the same type that was
  /// added.
  /// </summary>
  public static void addDiagLogAppender(XmlAppender appender) {
    asapicsharpPINVOKE.addDiagLogAppender__SWIG_0(XmlAppender.getCPtr(appender));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void removeDiagLogAppender(XmlAppender appender) {
    asapicsharpPINVOKE.removeDiagLogAppender__SWIG_0(XmlAppender.getCPtr(appender));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void addDiagLogAppender(TextAppender appender) {
    asapicsharpPINVOKE.addDiagLogAppender__SWIG_1(TextAppender.getCPtr(appender));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void removeDiagLogAppender(TextAppender appender) {
    asapicsharpPINVOKE.removeDiagLogAppender__SWIG_1(TextAppender.getCPtr(appender));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The directory string is forwarded, and success is reported only through the bool.
  /// </summary>
  public static bool changeCurrentDirectory(string szCurrentDir) {
    bool ret = asapicsharpPINVOKE.changeCurrentDirectory(szCurrentDir);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wrapped with the flag true and with no zero check, unlike the lookups above.
  /// getSystemDefaultLang follows the same rule.
  /// </summary>
  public static SWIGTYPE_p_meldanix__Language getUserDefaultLang() {
    SWIGTYPE_p_meldanix__Language ret = new SWIGTYPE_p_meldanix__Language(asapicsharpPINVOKE.getUserDefaultLang(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_meldanix__Language getSystemDefaultLang() {
    SWIGTYPE_p_meldanix__Language ret = new SWIGTYPE_p_meldanix__Language(asapicsharpPINVOKE.getSystemDefaultLang(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the language wrapper's pointer crosses to native code.
  /// </summary>
  public static void setUserDefaultLang(SWIGTYPE_p_meldanix__Language lang) {
    asapicsharpPINVOKE.setUserDefaultLang(SWIGTYPE_p_meldanix__Language.getCPtr(lang));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static bool getCopyrightString(meldanix.MeldanixStringReference copyright) {
    bool ret = asapicsharpPINVOKE.getCopyrightString(meldanix.MeldanixStringReference.getNativePtr(copyright));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool engineRunning() {
    bool ret = asapicsharpPINVOKE.engineRunning();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// reloadLicenseFile is forwarded as given, and the result comes back as a plain bool.
  /// </summary>
  public static bool IsSplashRequired(bool reloadLicenseFile) {
    bool ret = asapicsharpPINVOKE.IsSplashRequired(reloadLicenseFile);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetSplashText writes into retStr through its native pointer. The four overloads drop variant,
  /// then customer, then language, leaving those values to native code. getSplashText, with a
  /// lowercase g, is a separate native entry.
  /// </summary>
  public static bool GetSplashText(meldanix.MeldanixStringReference retStr, string language, string customer, string variant) {
    bool ret = asapicsharpPINVOKE.GetSplashText__SWIG_0(meldanix.MeldanixStringReference.getNativePtr(retStr), language, customer, variant);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool GetSplashText(meldanix.MeldanixStringReference retStr, string language, string customer) {
    bool ret = asapicsharpPINVOKE.GetSplashText__SWIG_1(meldanix.MeldanixStringReference.getNativePtr(retStr), language, customer);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool GetSplashText(meldanix.MeldanixStringReference retStr, string language) {
    bool ret = asapicsharpPINVOKE.GetSplashText__SWIG_2(meldanix.MeldanixStringReference.getNativePtr(retStr), language);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool GetSplashText(meldanix.MeldanixStringReference retStr) {
    bool ret = asapicsharpPINVOKE.GetSplashText__SWIG_3(meldanix.MeldanixStringReference.getNativePtr(retStr));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The text is written through manufacturer's native pointer, in the same way as
  /// getCopyrightString.
  /// </summary>
  public static bool getManufacturerStr(meldanix.MeldanixStringReference manufacturer) {
    bool ret = asapicsharpPINVOKE.getManufacturerStr(meldanix.MeldanixStringReference.getNativePtr(manufacturer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Three overloads select what to refresh: a whole Device, a single DeviceProperty, or a device
  /// plus a property key. Each crosses as its own native entry and returns nothing.
  /// </summary>
  public static void requestSystemInformationRefresh(Device d) {
    asapicsharpPINVOKE.requestSystemInformationRefresh__SWIG_0(Device.getCPtr(d));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void requestSystemInformationRefresh(DeviceProperty p) {
    asapicsharpPINVOKE.requestSystemInformationRefresh__SWIG_1(DeviceProperty.getCPtr(p));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void requestSystemInformationRefresh(Device d, string propertyKey) {
    asapicsharpPINVOKE.requestSystemInformationRefresh__SWIG_2(Device.getCPtr(d), propertyKey);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The file name is forwarded unchanged. A false result is not raised as an exception.
  /// </summary>
  public static bool loadPlugin(string asapiPluginFileName) {
    bool ret = asapicsharpPINVOKE.loadPlugin(asapiPluginFileName);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// port is a ushort, so only 0 to 65535 can be passed. The address string is forwarded unchanged.
  /// </summary>
  public static void setServer(string serverAddress, ushort port) {
    asapicsharpPINVOKE.setServer(serverAddress, port);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both outputs are written natively. serverAddress goes through its native pointer, and port
  /// must be a SWIGTYPE_p_unsigned_short wrapper whose pointer receives the value.
  /// </summary>
  public static void getServer(meldanix.MeldanixStringReference serverAddress, SWIGTYPE_p_unsigned_short port) {
    asapicsharpPINVOKE.getServer(meldanix.MeldanixStringReference.getNativePtr(serverAddress), SWIGTYPE_p_unsigned_short.getCPtr(port));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// timeout_seconds is forwarded unchanged. Whether the call blocks, and what counts as started,
  /// is decided natively.
  /// </summary>
  public static bool waitForStart(uint timeout_seconds) {
    bool ret = asapicsharpPINVOKE.waitForStart(timeout_seconds);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Distinct from the GetSplashText overloads: it takes only the output reference and calls its
  /// own native entry.
  /// </summary>
  public static bool getSplashText(meldanix.MeldanixStringReference text) {
    bool ret = asapicsharpPINVOKE.getSplashText(meldanix.MeldanixStringReference.getNativePtr(text));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool utilizeNFCA() {
    bool ret = asapicsharpPINVOKE.utilizeNFCA();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the native pointers inside callbackFunction and extraArgument cross. Nothing here
  /// converts a managed delegate, so both wrappers must already hold native pointers, and the
  /// one-argument overload omits extraArgument.
  /// </summary>
  public static bool getDisabledCommands(SWIGTYPE_p_f_r_q_const__meldanix__String_p_void__bool callbackFunction, SWIGTYPE_p_void extraArgument) {
    bool ret = asapicsharpPINVOKE.getDisabledCommands__SWIG_0(SWIGTYPE_p_f_r_q_const__meldanix__String_p_void__bool.getCPtr(callbackFunction), SWIGTYPE_p_void.getCPtr(extraArgument));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool getDisabledCommands(SWIGTYPE_p_f_r_q_const__meldanix__String_p_void__bool callbackFunction) {
    bool ret = asapicsharpPINVOKE.getDisabledCommands__SWIG_1(SWIGTYPE_p_f_r_q_const__meldanix__String_p_void__bool.getCPtr(callbackFunction));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool useNFRelay() {
    bool ret = asapicsharpPINVOKE.useNFRelay();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// list is a native array of 32-bit values passed by handle and filled natively. The bool reports
  /// the outcome.
  /// </summary>
  public static bool getFailReasons(SWIGTYPE_p_meldanix__ArrayTpcd__Uint32_t list) {
    bool ret = asapicsharpPINVOKE.getFailReasons(SWIGTYPE_p_meldanix__ArrayTpcd__Uint32_t.getCPtr(list));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// key is forwarded as a string, and the native string result is converted to a managed string
  /// with the same helper as homeDir.
  /// </summary>
  public static string getValue(string key) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.getValue(key), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no arguments, unlike the getEnumerationData overloads. The bool comes straight from
  /// native code.
  /// </summary>
  public static bool getEnumerationDataEx() {
    bool ret = asapicsharpPINVOKE.getEnumerationDataEx();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
