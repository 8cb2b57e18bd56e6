/*
 * Wraps a native event store object behind a managed handle and exposes its queries: timestamps,
 * single application run logs, and filtered lists of script, scriptlet, alert and profiler-diff
 * logs, plus recent failures for a device. Every query passes the stored handle to a native
 * function and wraps the returned pointer in an owning managed object. It then checks the native
 * pending-exception flag and rethrows before returning. The handle and ownership flag are shared
 * by all methods, and after Dispose the handle is zero, so later queries pass a zero handle to
 * native code. Each overload of a query calls its own native entry point.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class EventDataStore : IDisposable {
  /// <summary>
  /// Native pointer to the wrapped object, paired with this wrapper in a HandleRef so the garbage
  /// collector keeps the wrapper alive until a native call that uses it has returned.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; Dispose clears it before deleting, so
  /// the object is freed at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer; cMemoryOwn decides whether Dispose will delete it, so
  /// callers pass false for objects this wrapper must not free.
  /// </summary>
  internal EventDataStore(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the handle to hand to native calls; a null wrapper becomes a zero handle, so passing
  /// null into any query sends a null pointer instead of throwing here.
  /// </summary>
  internal static HandleRef getCPtr(EventDataStore obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// If the wrapper is never disposed explicitly, the collector still reaches Dispose through here,
  /// and an owned native object is deleted then.
  /// </summary>
  ~EventDataStore() {
    Dispose();
  }

  /// <summary>
  /// Frees the native object at most once and leaves the wrapper holding a zero handle; the lock
  /// keeps two threads calling Dispose from both passing the check below.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      // Both conditions are needed: a zero handle means already disposed, and a non-owning wrapper
      // must leave the native object alone.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // Cleared before the delete call so that a repeated Dispose cannot delete the same native
        // object again.
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_EventDataStore(swigCPtr);
      }
      // Reset even when nothing was deleted, so a non-owning wrapper also stops referring to the
      // native object after Dispose.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // The finalizer would only repeat this work, so it is cancelled once Dispose has run.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a new native store and takes ownership of it; the check after construction turns a
  /// native failure into a managed exception.
  /// </summary>
  public EventDataStore() : this(asapicsharpPINVOKE.new_EventDataStore(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps the returned pointer in an owning date object that the caller must dispose; DateTime
  /// here is a type of this library, not System.DateTime, which has neither this constructor nor
  /// getCPtr.
  /// </summary>
  public DateTime firstAlert() {
    DateTime ret = new DateTime(asapicsharpPINVOKE.EventDataStore_firstAlert(swigCPtr), true);
    // Checked only after the wrapper is built: if the native call recorded an error, the exception
    // is thrown and the new wrapper is left to its finalizer.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as firstAlert, for the first-run timestamp.
  /// </summary>
  public DateTime firstApplicationRun() {
    DateTime ret = new DateTime(asapicsharpPINVOKE.EventDataStore_firstApplicationRun(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTime lastApplicationRun() {
    DateTime ret = new DateTime(asapicsharpPINVOKE.EventDataStore_lastApplicationRun(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The filtered and unfiltered overloads call different native entry points; a null filter is not
  /// rejected here but sent as a zero handle.
  /// </summary>
  public ApplicationRunLog firstApplicationRunLog(ApplicationRunType filter) {
    ApplicationRunLog ret = new ApplicationRunLog(asapicsharpPINVOKE.EventDataStore_firstApplicationRunLog__SWIG_0(swigCPtr, ApplicationRunType.getCPtr(filter)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ApplicationRunLog firstApplicationRunLog() {
    ApplicationRunLog ret = new ApplicationRunLog(asapicsharpPINVOKE.EventDataStore_firstApplicationRunLog__SWIG_1(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mirrors firstApplicationRunLog for the last run; the returned log is owned by the caller.
  /// </summary>
  public ApplicationRunLog lastApplicationRunLog(ApplicationRunType filter) {
    ApplicationRunLog ret = new ApplicationRunLog(asapicsharpPINVOKE.EventDataStore_lastApplicationRunLog__SWIG_0(swigCPtr, ApplicationRunType.getCPtr(filter)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ApplicationRunLog lastApplicationRunLog() {
    ApplicationRunLog ret = new ApplicationRunLog(asapicsharpPINVOKE.EventDataStore_lastApplicationRunLog__SWIG_1(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Longest overload: time range, run-type filter, script name and a result cap, all forwarded
  /// unchanged. Each shorter overload drops trailing parameters and calls its own native function,
  /// so whatever the omitted arguments mean is decided in native code, not here. limitResultsTo is
  /// not range-checked, so 0 reaches native code as is.
  /// </summary>
  public ScriptLogList scriptResults(DateTime fromTime, DateTime toTime, ApplicationRunType filter, string scriptName, uint limitResultsTo) {
    ScriptLogList ret = new ScriptLogList(asapicsharpPINVOKE.EventDataStore_scriptResults__SWIG_0(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime), ApplicationRunType.getCPtr(filter), scriptName, limitResultsTo), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ScriptLogList scriptResults(DateTime fromTime, DateTime toTime, ApplicationRunType filter, string scriptName) {
    ScriptLogList ret = new ScriptLogList(asapicsharpPINVOKE.EventDataStore_scriptResults__SWIG_1(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime), ApplicationRunType.getCPtr(filter), scriptName), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ScriptLogList scriptResults(DateTime fromTime, DateTime toTime, ApplicationRunType filter) {
    ScriptLogList ret = new ScriptLogList(asapicsharpPINVOKE.EventDataStore_scriptResults__SWIG_2(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime), ApplicationRunType.getCPtr(filter)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ScriptLogList scriptResults(DateTime fromTime, DateTime toTime) {
    ScriptLogList ret = new ScriptLogList(asapicsharpPINVOKE.EventDataStore_scriptResults__SWIG_3(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the start of the range is given; the end is not passed at all.
  /// </summary>
  public ScriptLogList scriptResults(DateTime fromTime) {
    ScriptLogList ret = new ScriptLogList(asapicsharpPINVOKE.EventDataStore_scriptResults__SWIG_4(swigCPtr, DateTime.getCPtr(fromTime)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ScriptLogList scriptResults() {
    ScriptLogList ret = new ScriptLogList(asapicsharpPINVOKE.EventDataStore_scriptResults__SWIG_5(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same overload ladder as scriptResults, from range, category, status, user and cap
  /// down to no arguments, with each step a different native function. A null category or status is
  /// sent as a zero handle, and a null user string is marshalled as a null pointer.
  /// </summary>
  public ScriptletLogList scriptletResults(DateTime fromTime, DateTime toTime, ScriptletCategory category, ScriptletStatus status, string user, uint limitResultsTo) {
    ScriptletLogList ret = new ScriptletLogList(asapicsharpPINVOKE.EventDataStore_scriptletResults__SWIG_0(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime), ScriptletCategory.getCPtr(category), ScriptletStatus.getCPtr(status), user, limitResultsTo), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ScriptletLogList scriptletResults(DateTime fromTime, DateTime toTime, ScriptletCategory category, ScriptletStatus status, string user) {
    ScriptletLogList ret = new ScriptletLogList(asapicsharpPINVOKE.EventDataStore_scriptletResults__SWIG_1(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime), ScriptletCategory.getCPtr(category), ScriptletStatus.getCPtr(status), user), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ScriptletLogList scriptletResults(DateTime fromTime, DateTime toTime, ScriptletCategory category, ScriptletStatus status) {
    ScriptletLogList ret = new ScriptletLogList(asapicsharpPINVOKE.EventDataStore_scriptletResults__SWIG_2(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime), ScriptletCategory.getCPtr(category), ScriptletStatus.getCPtr(status)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ScriptletLogList scriptletResults(DateTime fromTime, DateTime toTime, ScriptletCategory category) {
    ScriptletLogList ret = new ScriptletLogList(asapicsharpPINVOKE.EventDataStore_scriptletResults__SWIG_3(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime), ScriptletCategory.getCPtr(category)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ScriptletLogList scriptletResults(DateTime fromTime, DateTime toTime) {
    ScriptletLogList ret = new ScriptletLogList(asapicsharpPINVOKE.EventDataStore_scriptletResults__SWIG_4(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ScriptletLogList scriptletResults(DateTime fromTime) {
    ScriptletLogList ret = new ScriptletLogList(asapicsharpPINVOKE.EventDataStore_scriptletResults__SWIG_5(swigCPtr, DateTime.getCPtr(fromTime)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ScriptletLogList scriptletResults() {
    ScriptletLogList ret = new ScriptletLogList(asapicsharpPINVOKE.EventDataStore_scriptletResults__SWIG_6(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Alert queries take a time range, an alert-type filter and a cap; unlike the script queries
  /// there is no name argument.
  /// </summary>
  public AlertLogList alerts(DateTime fromTime, DateTime toTime, AlertType filter, uint limitResultsTo) {
    AlertLogList ret = new AlertLogList(asapicsharpPINVOKE.EventDataStore_alerts__SWIG_0(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime), AlertType.getCPtr(filter), limitResultsTo), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AlertLogList alerts(DateTime fromTime, DateTime toTime, AlertType filter) {
    AlertLogList ret = new AlertLogList(asapicsharpPINVOKE.EventDataStore_alerts__SWIG_1(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime), AlertType.getCPtr(filter)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AlertLogList alerts(DateTime fromTime, DateTime toTime) {
    AlertLogList ret = new AlertLogList(asapicsharpPINVOKE.EventDataStore_alerts__SWIG_2(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AlertLogList alerts(DateTime fromTime) {
    AlertLogList ret = new AlertLogList(asapicsharpPINVOKE.EventDataStore_alerts__SWIG_3(swigCPtr, DateTime.getCPtr(fromTime)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AlertLogList alerts() {
    AlertLogList ret = new AlertLogList(asapicsharpPINVOKE.EventDataStore_alerts__SWIG_4(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The category filter is a plain string rather than a wrapped type, so it is marshalled directly
  /// with no getCPtr conversion.
  /// </summary>
  public ProfilerDiffLogList profilerDiffs(DateTime fromTime, DateTime toTime, string categoryFilter, uint limitResultsTo) {
    ProfilerDiffLogList ret = new ProfilerDiffLogList(asapicsharpPINVOKE.EventDataStore_profilerDiffs__SWIG_0(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime), categoryFilter, limitResultsTo), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ProfilerDiffLogList profilerDiffs(DateTime fromTime, DateTime toTime, string categoryFilter) {
    ProfilerDiffLogList ret = new ProfilerDiffLogList(asapicsharpPINVOKE.EventDataStore_profilerDiffs__SWIG_1(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime), categoryFilter), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ProfilerDiffLogList profilerDiffs(DateTime fromTime, DateTime toTime) {
    ProfilerDiffLogList ret = new ProfilerDiffLogList(asapicsharpPINVOKE.EventDataStore_profilerDiffs__SWIG_2(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ProfilerDiffLogList profilerDiffs(DateTime fromTime) {
    ProfilerDiffLogList ret = new ProfilerDiffLogList(asapicsharpPINVOKE.EventDataStore_profilerDiffs__SWIG_3(swigCPtr, DateTime.getCPtr(fromTime)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ProfilerDiffLogList profilerDiffs() {
    ProfilerDiffLogList ret = new ProfilerDiffLogList(asapicsharpPINVOKE.EventDataStore_profilerDiffs__SWIG_4(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning list for the given device; a null device becomes a zero handle and is not
  /// checked in managed code.
  /// </summary>
  public TestRunResultLogList getRecentFails(Device device) {
    TestRunResultLogList ret = new TestRunResultLogList(asapicsharpPINVOKE.EventDataStore_getRecentFails(swigCPtr, Device.getCPtr(device)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
