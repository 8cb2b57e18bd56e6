/*
 * Lets managed code receive native test-run notifications by subclassing and overriding any of
 * nine virtual handlers, each of which takes a TestRunInfo. On construction the wrapper creates
 * its native object. It then uses reflection to find which handlers the runtime type overrides,
 * builds a delegate to a private trampoline for each one, and hands all nine delegate slots to the
 * native side in a single connect call. When native code invokes a trampoline, the trampoline
 * wraps the raw pointer in a TestRunInfo and calls the virtual handler, so the override runs. When
 * called from managed code, each handler instead forwards to a native entry point chosen by the
 * runtime type.
 */
namespace asapi {

using System;

public class TestRunObserver : System.IDisposable {
  /// <summary>
  /// Reset to zero by Dispose; HandleRef keeps this wrapper alive during native calls that use it.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Set only for wrappers that must delete their native object on Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  internal TestRunObserver(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(TestRunObserver obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TestRunObserver() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the delete, so the finalizer and repeated Dispose calls delete at
  /// most once; only the handle is reset, and the delegate fields stay as they are.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_TestRunObserver(swigCPtr);
      }
      swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The exact-type test picks the entry point. A plain TestRunObserver uses the ordinary native
  /// call. Any subclass uses the Explicit variant, so that base.handleTestInitializing called from
  /// an override reaches the native base behaviour instead of dispatching back into the override
  /// and recursing. The other eight handlers follow the same pattern.
  /// </summary>
  public virtual void handleTestInitializing(TestRunInfo testRun) {
    if (GetType() == typeof(TestRunObserver)) asapicsharpPINVOKE.TestRunObserver_handleTestInitializing(swigCPtr, TestRunInfo.getCPtr(testRun)); else asapicsharpPINVOKE.TestRunObserver_handleTestInitializingSwigExplicitTestRunObserver(swigCPtr, TestRunInfo.getCPtr(testRun));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleTestStart(TestRunInfo testRun) {
    if (GetType() == typeof(TestRunObserver)) asapicsharpPINVOKE.TestRunObserver_handleTestStart(swigCPtr, TestRunInfo.getCPtr(testRun)); else asapicsharpPINVOKE.TestRunObserver_handleTestStartSwigExplicitTestRunObserver(swigCPtr, TestRunInfo.getCPtr(testRun));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleTestAborting(TestRunInfo testRun) {
    if (GetType() == typeof(TestRunObserver)) asapicsharpPINVOKE.TestRunObserver_handleTestAborting(swigCPtr, TestRunInfo.getCPtr(testRun)); else asapicsharpPINVOKE.TestRunObserver_handleTestAbortingSwigExplicitTestRunObserver(swigCPtr, TestRunInfo.getCPtr(testRun));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleTestAborted(TestRunInfo testRun) {
    if (GetType() == typeof(TestRunObserver)) asapicsharpPINVOKE.TestRunObserver_handleTestAborted(swigCPtr, TestRunInfo.getCPtr(testRun)); else asapicsharpPINVOKE.TestRunObserver_handleTestAbortedSwigExplicitTestRunObserver(swigCPtr, TestRunInfo.getCPtr(testRun));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Dispatches the same way as handleTestInitializing; a subclass that overrides only this handler
  /// gets only swigDelegate4 wired.
  /// </summary>
  public virtual void handleTestFinished(TestRunInfo testRun) {
    if (GetType() == typeof(TestRunObserver)) asapicsharpPINVOKE.TestRunObserver_handleTestFinished(swigCPtr, TestRunInfo.getCPtr(testRun)); else asapicsharpPINVOKE.TestRunObserver_handleTestFinishedSwigExplicitTestRunObserver(swigCPtr, TestRunInfo.getCPtr(testRun));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleTestNotStarted(TestRunInfo testRun) {
    if (GetType() == typeof(TestRunObserver)) asapicsharpPINVOKE.TestRunObserver_handleTestNotStarted(swigCPtr, TestRunInfo.getCPtr(testRun)); else asapicsharpPINVOKE.TestRunObserver_handleTestNotStartedSwigExplicitTestRunObserver(swigCPtr, TestRunInfo.getCPtr(testRun));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleTestEvent(TestRunInfo testRun) {
    if (GetType() == typeof(TestRunObserver)) asapicsharpPINVOKE.TestRunObserver_handleTestEvent(swigCPtr, TestRunInfo.getCPtr(testRun)); else asapicsharpPINVOKE.TestRunObserver_handleTestEventSwigExplicitTestRunObserver(swigCPtr, TestRunInfo.getCPtr(testRun));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleTestPercentComplete(TestRunInfo testRun) {
    if (GetType() == typeof(TestRunObserver)) asapicsharpPINVOKE.TestRunObserver_handleTestPercentComplete(swigCPtr, TestRunInfo.getCPtr(testRun)); else asapicsharpPINVOKE.TestRunObserver_handleTestPercentCompleteSwigExplicitTestRunObserver(swigCPtr, TestRunInfo.getCPtr(testRun));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleTestProgressMessage(TestRunInfo testRun) {
    if (GetType() == typeof(TestRunObserver)) asapicsharpPINVOKE.TestRunObserver_handleTestProgressMessage(swigCPtr, TestRunInfo.getCPtr(testRun)); else asapicsharpPINVOKE.TestRunObserver_handleTestProgressMessageSwigExplicitTestRunObserver(swigCPtr, TestRunInfo.getCPtr(testRun));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native object has to exist before SwigDirectorConnect, because the connect call registers
  /// the delegates against swigCPtr; the pending check comes first so a failed construction throws
  /// before any wiring.
  /// </summary>
  public TestRunObserver() : this(asapicsharpPINVOKE.new_TestRunObserver__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Copy-constructs from the native object of other (null passes a zero pointer) and then wires
  /// the overrides of this instance, not those of other.
  /// </summary>
  public TestRunObserver(TestRunObserver other) : this(asapicsharpPINVOKE.new_TestRunObserver__SWIG_1(TestRunObserver.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Example: for a class MyObserver : TestRunObserver that overrides only handleTestFinished, only
  /// the fifth check succeeds, so swigDelegate4 is set and the other eight slots reach the native
  /// side as null. A plain TestRunObserver passes nine nulls.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("handleTestInitializing", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateTestRunObserver_0(SwigDirectorhandleTestInitializing);
    if (SwigDerivedClassHasMethod("handleTestStart", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateTestRunObserver_1(SwigDirectorhandleTestStart);
    if (SwigDerivedClassHasMethod("handleTestAborting", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateTestRunObserver_2(SwigDirectorhandleTestAborting);
    if (SwigDerivedClassHasMethod("handleTestAborted", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateTestRunObserver_3(SwigDirectorhandleTestAborted);
    if (SwigDerivedClassHasMethod("handleTestFinished", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateTestRunObserver_4(SwigDirectorhandleTestFinished);
    if (SwigDerivedClassHasMethod("handleTestNotStarted", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateTestRunObserver_5(SwigDirectorhandleTestNotStarted);
    if (SwigDerivedClassHasMethod("handleTestEvent", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateTestRunObserver_6(SwigDirectorhandleTestEvent);
    if (SwigDerivedClassHasMethod("handleTestPercentComplete", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateTestRunObserver_7(SwigDirectorhandleTestPercentComplete);
    if (SwigDerivedClassHasMethod("handleTestProgressMessage", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateTestRunObserver_8(SwigDirectorhandleTestProgressMessage);
    // The delegates are kept in instance fields so the garbage collector does not reclaim them
    // while native code holds function pointers to them.
    asapicsharpPINVOKE.TestRunObserver_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8);
  }

  /// <summary>
  /// Looks up the instance method, public or not, whose parameter list matches methodTypes exactly,
  /// starting from the runtime type. IsSubclassOf returns false for TestRunObserver itself, so only
  /// a declaration in a derived class counts as an override.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(TestRunObserver));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Each delegate shape carries the native TestRunInfo pointer; there is one type per handler,
  /// numbered in the same order as the arguments of the connect call.
  /// </summary>
  public delegate void SwigDelegateTestRunObserver_0(IntPtr testRun);
  public delegate void SwigDelegateTestRunObserver_1(IntPtr testRun);
  public delegate void SwigDelegateTestRunObserver_2(IntPtr testRun);
  public delegate void SwigDelegateTestRunObserver_3(IntPtr testRun);
  public delegate void SwigDelegateTestRunObserver_4(IntPtr testRun);
  public delegate void SwigDelegateTestRunObserver_5(IntPtr testRun);
  public delegate void SwigDelegateTestRunObserver_6(IntPtr testRun);
  public delegate void SwigDelegateTestRunObserver_7(IntPtr testRun);
  public delegate void SwigDelegateTestRunObserver_8(IntPtr testRun);

  /// <summary>
  /// The TestRunInfo is created with ownership false, unlike the owning wrappers that accessors
  /// return, so the handler's wrapper does not claim the native object; the virtual call then
  /// reaches the subclass override.
  /// </summary>
  private void SwigDirectorhandleTestInitializing(IntPtr testRun) {
    handleTestInitializing(new TestRunInfo(testRun, false));
  }

  private void SwigDirectorhandleTestStart(IntPtr testRun) {
    handleTestStart(new TestRunInfo(testRun, false));
  }

  private void SwigDirectorhandleTestAborting(IntPtr testRun) {
    handleTestAborting(new TestRunInfo(testRun, false));
  }

  private void SwigDirectorhandleTestAborted(IntPtr testRun) {
    handleTestAborted(new TestRunInfo(testRun, false));
  }

  private void SwigDirectorhandleTestFinished(IntPtr testRun) {
    handleTestFinished(new TestRunInfo(testRun, false));
  }

  private void SwigDirectorhandleTestNotStarted(IntPtr testRun) {
    handleTestNotStarted(new TestRunInfo(testRun, false));
  }

  private void SwigDirectorhandleTestEvent(IntPtr testRun) {
    handleTestEvent(new TestRunInfo(testRun, false));
  }

  private void SwigDirectorhandleTestPercentComplete(IntPtr testRun) {
    handleTestPercentComplete(new TestRunInfo(testRun, false));
  }

  private void SwigDirectorhandleTestProgressMessage(IntPtr testRun) {
    handleTestProgressMessage(new TestRunInfo(testRun, false));
  }

  /// <summary>
  /// Each slot stays null until SwigDirectorConnect finds the matching override, and is then held
  /// for the lifetime of this wrapper.
  /// </summary>
  private SwigDelegateTestRunObserver_0 swigDelegate0;
  private SwigDelegateTestRunObserver_1 swigDelegate1;
  private SwigDelegateTestRunObserver_2 swigDelegate2;
  private SwigDelegateTestRunObserver_3 swigDelegate3;
  private SwigDelegateTestRunObserver_4 swigDelegate4;
  private SwigDelegateTestRunObserver_5 swigDelegate5;
  private SwigDelegateTestRunObserver_6 swigDelegate6;
  private SwigDelegateTestRunObserver_7 swigDelegate7;
  private SwigDelegateTestRunObserver_8 swigDelegate8;

  /// <summary>
  /// The parameter signature each handler lookup must match exactly; all nine are a single
  /// TestRunInfo.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(TestRunInfo) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(TestRunInfo) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(TestRunInfo) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(TestRunInfo) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(TestRunInfo) };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(TestRunInfo) };
  private static Type[] swigMethodTypes6 = new Type[] { typeof(TestRunInfo) };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(TestRunInfo) };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(TestRunInfo) };
}

}
