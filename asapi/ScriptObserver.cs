/*
 * Wraps a native script observer so managed code can call its handlers and also receive them as
 * callbacks. Each public handle method forwards to the native side and then rethrows any exception
 * the native call left pending. A public constructor creates a native object that this wrapper
 * owns. SwigDirectorConnect then uses reflection to find which handlers a subclass overrides and
 * registers one delegate for each with the native object. When the native side raises an event,
 * the matching private callback wraps the raw script pointer in a non-owning Script and calls the
 * virtual handler, so the subclass's override runs.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Subclass and override any handle method to receive that event; only overridden methods get a
/// callback registered.
/// </summary>
public class ScriptObserver : IDisposable {
  /// <summary>
  /// Pointer to the native object; Dispose sets it to zero, so every later call passes a null
  /// handle. Wrapping it in a HandleRef keeps this wrapper from being collected while a native call
  /// that received it is still running.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; the public constructors set it, and
  /// the internal one takes it from the caller.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer; with cMemoryOwn false, neither Dispose nor the finalizer
  /// ever deletes it.
  /// </summary>
  internal ScriptObserver(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null observer yields a zero handle, so it reaches native code as a null pointer instead of
  /// failing here.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ScriptObserver obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~ScriptObserver() {
    Dispose();
  }

  public virtual void Dispose() {
    // Under the lock, a Dispose call from the finalizer and one from user code cannot both pass
    // the ownership check.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // The flag is cleared before the delete, so a later Dispose cannot delete the same object
        // a second time.
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_ScriptObserver(swigCPtr);
      }
      // After the handle is reset, a repeated Dispose fails the check above and skips the delete.
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
    }
  }

  public virtual void handleScriptStart(Script script) {
    // The exact-type test picks the entry point. A plain ScriptObserver uses the ordinary native
    // call, and any subclass uses the explicit variant, which runs the native base implementation
    // directly. That way base.handleScriptStart inside an override does not loop back into the
    // same override through the registered callback.
    if (this.GetType() == typeof(ScriptObserver))
      asapicsharpPINVOKE.ScriptObserver_handleScriptStart(swigCPtr, Script.getCPtr(script));
    else asapicsharpPINVOKE.ScriptObserver_handleScriptStartSwigExplicitScriptObserver(swigCPtr, Script.getCPtr(script));
    // Native errors are recorded, not thrown across the boundary; this turns a pending one into a
    // managed exception after the call returns. Every handle method below follows the same two
    // steps.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handlePassStart(Script script) {
    if (this.GetType() == typeof(ScriptObserver))
      asapicsharpPINVOKE.ScriptObserver_handlePassStart(swigCPtr, Script.getCPtr(script));
    else asapicsharpPINVOKE.ScriptObserver_handlePassStartSwigExplicitScriptObserver(swigCPtr, Script.getCPtr(script));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handlePassFinished(Script script) {
    if (this.GetType() == typeof(ScriptObserver))
      asapicsharpPINVOKE.ScriptObserver_handlePassFinished(swigCPtr, Script.getCPtr(script));
    else asapicsharpPINVOKE.ScriptObserver_handlePassFinishedSwigExplicitScriptObserver(swigCPtr, Script.getCPtr(script));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleScriptAborting(Script script) {
    if (this.GetType() == typeof(ScriptObserver))
      asapicsharpPINVOKE.ScriptObserver_handleScriptAborting(swigCPtr, Script.getCPtr(script));
    else asapicsharpPINVOKE.ScriptObserver_handleScriptAbortingSwigExplicitScriptObserver(swigCPtr, Script.getCPtr(script));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleScriptAborted(Script script) {
    if (this.GetType() == typeof(ScriptObserver))
      asapicsharpPINVOKE.ScriptObserver_handleScriptAborted(swigCPtr, Script.getCPtr(script));
    else asapicsharpPINVOKE.ScriptObserver_handleScriptAbortedSwigExplicitScriptObserver(swigCPtr, Script.getCPtr(script));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleScriptMaxTimeExceeded(Script script) {
    if (this.GetType() == typeof(ScriptObserver))
      asapicsharpPINVOKE.ScriptObserver_handleScriptMaxTimeExceeded(swigCPtr, Script.getCPtr(script));
    else asapicsharpPINVOKE.ScriptObserver_handleScriptMaxTimeExceededSwigExplicitScriptObserver(swigCPtr, Script.getCPtr(script));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleScriptFinished(Script script) {
    if (this.GetType() == typeof(ScriptObserver))
      asapicsharpPINVOKE.ScriptObserver_handleScriptFinished(swigCPtr, Script.getCPtr(script));
    else asapicsharpPINVOKE.ScriptObserver_handleScriptFinishedSwigExplicitScriptObserver(swigCPtr, Script.getCPtr(script));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleScriptEvent(Script script) {
    if (this.GetType() == typeof(ScriptObserver))
      asapicsharpPINVOKE.ScriptObserver_handleScriptEvent(swigCPtr, Script.getCPtr(script));
    else asapicsharpPINVOKE.ScriptObserver_handleScriptEventSwigExplicitScriptObserver(swigCPtr, Script.getCPtr(script));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleTestProgressMessage(Script script) {
    if (this.GetType() == typeof(ScriptObserver))
      asapicsharpPINVOKE.ScriptObserver_handleTestProgressMessage(swigCPtr, Script.getCPtr(script));
    else asapicsharpPINVOKE.ScriptObserver_handleTestProgressMessageSwigExplicitScriptObserver(swigCPtr, Script.getCPtr(script));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleEngineShutDown(Script script) {
    if (this.GetType() == typeof(ScriptObserver))
      asapicsharpPINVOKE.ScriptObserver_handleEngineShutDown(swigCPtr, Script.getCPtr(script));
    else asapicsharpPINVOKE.ScriptObserver_handleEngineShutDownSwigExplicitScriptObserver(swigCPtr, Script.getCPtr(script));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleScriptFinalSummary(Script script) {
    if (this.GetType() == typeof(ScriptObserver))
      asapicsharpPINVOKE.ScriptObserver_handleScriptFinalSummary(swigCPtr, Script.getCPtr(script));
    else asapicsharpPINVOKE.ScriptObserver_handleScriptFinalSummarySwigExplicitScriptObserver(swigCPtr, Script.getCPtr(script));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This is the only handler with a second argument; the description string goes to native code as
  /// is, and the callback side converts it back through the string helper.
  /// </summary>
  public virtual void handleMissingItemForTestRun(Script script, string itemDescription) {
    if (this.GetType() == typeof(ScriptObserver))
      asapicsharpPINVOKE.ScriptObserver_handleMissingItemForTestRun(swigCPtr, Script.getCPtr(script), itemDescription);
    else asapicsharpPINVOKE.ScriptObserver_handleMissingItemForTestRunSwigExplicitScriptObserver(swigCPtr, Script.getCPtr(script), itemDescription);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleScriptCompleted(Script script) {
    if (this.GetType() == typeof(ScriptObserver))
      asapicsharpPINVOKE.ScriptObserver_handleScriptCompleted(swigCPtr, Script.getCPtr(script));
    else asapicsharpPINVOKE.ScriptObserver_handleScriptCompletedSwigExplicitScriptObserver(swigCPtr, Script.getCPtr(script));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a native observer owned by this wrapper. The pending-exception check runs before
  /// connecting, so a failed construction throws before any callback is registered.
  /// </summary>
  public ScriptObserver() : this(asapicsharpPINVOKE.new_ScriptObserver__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Builds a native copy of other that this wrapper owns; a null other passes a zero handle. The
  /// new object registers its own callbacks based on its own runtime type.
  /// </summary>
  public ScriptObserver(ScriptObserver other) : this(asapicsharpPINVOKE.new_ScriptObserver__SWIG_1(ScriptObserver.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Builds a delegate only for the handlers the runtime type overrides, and the rest stay null
  /// when passed to native code. Example: a subclass that overrides only handlePassStart and
  /// handleScriptCompleted gets swigDelegate1 and swigDelegate12, and the other eleven are null.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("handleScriptStart", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateScriptObserver_0(SwigDirectorhandleScriptStart);
    if (SwigDerivedClassHasMethod("handlePassStart", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateScriptObserver_1(SwigDirectorhandlePassStart);
    if (SwigDerivedClassHasMethod("handlePassFinished", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateScriptObserver_2(SwigDirectorhandlePassFinished);
    if (SwigDerivedClassHasMethod("handleScriptAborting", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateScriptObserver_3(SwigDirectorhandleScriptAborting);
    if (SwigDerivedClassHasMethod("handleScriptAborted", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateScriptObserver_4(SwigDirectorhandleScriptAborted);
    if (SwigDerivedClassHasMethod("handleScriptMaxTimeExceeded", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateScriptObserver_5(SwigDirectorhandleScriptMaxTimeExceeded);
    if (SwigDerivedClassHasMethod("handleScriptFinished", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateScriptObserver_6(SwigDirectorhandleScriptFinished);
    if (SwigDerivedClassHasMethod("handleScriptEvent", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateScriptObserver_7(SwigDirectorhandleScriptEvent);
    if (SwigDerivedClassHasMethod("handleTestProgressMessage", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateScriptObserver_8(SwigDirectorhandleTestProgressMessage);
    if (SwigDerivedClassHasMethod("handleEngineShutDown", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateScriptObserver_9(SwigDirectorhandleEngineShutDown);
    if (SwigDerivedClassHasMethod("handleScriptFinalSummary", swigMethodTypes10))
      swigDelegate10 = new SwigDelegateScriptObserver_10(SwigDirectorhandleScriptFinalSummary);
    if (SwigDerivedClassHasMethod("handleMissingItemForTestRun", swigMethodTypes11))
      swigDelegate11 = new SwigDelegateScriptObserver_11(SwigDirectorhandleMissingItemForTestRun);
    if (SwigDerivedClassHasMethod("handleScriptCompleted", swigMethodTypes12))
      swigDelegate12 = new SwigDelegateScriptObserver_12(SwigDirectorhandleScriptCompleted);
    // The delegates are also stored in fields so they stay reachable for as long as this wrapper
    // lives. Native code holding only their function pointers would not stop the garbage collector
    // from reclaiming them.
    asapicsharpPINVOKE.ScriptObserver_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11, swigDelegate12);
  }

  /// <summary>
  /// Looks up the method on the runtime type by name and exact parameter types, public or not.
  /// ScriptObserver itself declares every name it is asked about with these types, so the lookup
  /// finds at least the base declaration.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // IsSubclassOf is false for ScriptObserver itself, so only a declaration in a derived class
    // counts. For a plain ScriptObserver every check is false and no delegate is built.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(ScriptObserver));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Called from native code. The Script wrapper does not own the pointer, so disposing it never
  /// deletes the native script; every callback below follows the same pattern.
  /// </summary>
  private void SwigDirectorhandleScriptStart(IntPtr script) {
    handleScriptStart(new Script(script, false));
  }

  private void SwigDirectorhandlePassStart(IntPtr script) {
    handlePassStart(new Script(script, false));
  }

  private void SwigDirectorhandlePassFinished(IntPtr script) {
    handlePassFinished(new Script(script, false));
  }

  private void SwigDirectorhandleScriptAborting(IntPtr script) {
    handleScriptAborting(new Script(script, false));
  }

  private void SwigDirectorhandleScriptAborted(IntPtr script) {
    handleScriptAborted(new Script(script, false));
  }

  private void SwigDirectorhandleScriptMaxTimeExceeded(IntPtr script) {
    handleScriptMaxTimeExceeded(new Script(script, false));
  }

  private void SwigDirectorhandleScriptFinished(IntPtr script) {
    handleScriptFinished(new Script(script, false));
  }

  private void SwigDirectorhandleScriptEvent(IntPtr script) {
    handleScriptEvent(new Script(script, false));
  }

  private void SwigDirectorhandleTestProgressMessage(IntPtr script) {
    handleTestProgressMessage(new Script(script, false));
  }

  private void SwigDirectorhandleEngineShutDown(IntPtr script) {
    handleEngineShutDown(new Script(script, false));
  }

  private void SwigDirectorhandleScriptFinalSummary(IntPtr script) {
    handleScriptFinalSummary(new Script(script, false));
  }

  /// <summary>
  /// The helper turns the native string pointer into a managed string before the virtual handler
  /// sees it.
  /// </summary>
  private void SwigDirectorhandleMissingItemForTestRun(IntPtr script, IntPtr itemDescription) {
    handleMissingItemForTestRun(new Script(script, false), meldanix.MeldanixStringHelper.newMeldanixStringHelper(itemDescription, true)            .ToString());
  }

  private void SwigDirectorhandleScriptCompleted(IntPtr script) {
    handleScriptCompleted(new Script(script, false));
  }

  /// <summary>
  /// Parameter lists for the reflection lookup. The number of each array matches the handler and
  /// delegate with the same number, and only number 11 includes a string.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(Script) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(Script) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(Script) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(Script) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(Script) };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(Script) };
  private static Type[] swigMethodTypes6 = new Type[] { typeof(Script) };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(Script) };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(Script) };
  private static Type[] swigMethodTypes9 = new Type[] { typeof(Script) };
  private static Type[] swigMethodTypes10 = new Type[] { typeof(Script) };
  private static Type[] swigMethodTypes11 = new Type[] { typeof(Script), typeof(string) };
  private static Type[] swigMethodTypes12 = new Type[] { typeof(Script) };
  /// <summary>
  /// Callback signatures as native code sees them: raw pointers instead of wrappers, which the
  /// private callbacks above convert.
  /// </summary>
  public delegate void SwigDelegateScriptObserver_0(IntPtr script);
  public delegate void SwigDelegateScriptObserver_1(IntPtr script);
  public delegate void SwigDelegateScriptObserver_2(IntPtr script);
  public delegate void SwigDelegateScriptObserver_3(IntPtr script);
  public delegate void SwigDelegateScriptObserver_4(IntPtr script);
  public delegate void SwigDelegateScriptObserver_5(IntPtr script);
  public delegate void SwigDelegateScriptObserver_6(IntPtr script);
  public delegate void SwigDelegateScriptObserver_7(IntPtr script);
  public delegate void SwigDelegateScriptObserver_8(IntPtr script);
  public delegate void SwigDelegateScriptObserver_9(IntPtr script);
  public delegate void SwigDelegateScriptObserver_10(IntPtr script);
  public delegate void SwigDelegateScriptObserver_11(IntPtr script, IntPtr itemDescription);
  public delegate void SwigDelegateScriptObserver_12(IntPtr script);

  /// <summary>
  /// The registered delegates, null for handlers that are not overridden; SwigDirectorConnect
  /// explains why they are kept as fields.
  /// </summary>
  private SwigDelegateScriptObserver_0 swigDelegate0;
  private SwigDelegateScriptObserver_1 swigDelegate1;
  private SwigDelegateScriptObserver_2 swigDelegate2;
  private SwigDelegateScriptObserver_3 swigDelegate3;
  private SwigDelegateScriptObserver_4 swigDelegate4;
  private SwigDelegateScriptObserver_5 swigDelegate5;
  private SwigDelegateScriptObserver_6 swigDelegate6;
  private SwigDelegateScriptObserver_7 swigDelegate7;
  private SwigDelegateScriptObserver_8 swigDelegate8;
  private SwigDelegateScriptObserver_9 swigDelegate9;
  private SwigDelegateScriptObserver_10 swigDelegate10;
  private SwigDelegateScriptObserver_11 swigDelegate11;
  private SwigDelegateScriptObserver_12 swigDelegate12;

}

}
