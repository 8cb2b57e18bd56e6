/*
 * Wraps a native message box object built from a MessageBox2Request, a testRunGuid string and a
 * unique id. Managed calls such as display, wait, tryWait and testCancel go straight to native
 * entry points and rethrow any pending native exception afterwards. Subclasses can override
 * cancel, doDisplay and doDisplayThread. At construction, reflection finds which of these a
 * subclass declares and registers delegates for them, so native code can call back into them.
 * Ownership and Dispose use the same pointer-and-flag scheme as the visitor wrapper.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class MessageBox2 : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Cleared by Dispose before the native delete, so this wrapper deletes its native object at most
  /// once.
  /// </summary>
  protected bool swigCMemOwn;

  internal MessageBox2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MessageBox2 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MessageBox2() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_MessageBox2(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Both constructors own the new native object, rethrow any native failure first, and only after
  /// that register the director callbacks.
  /// </summary>
  public MessageBox2(MessageBox2Request request, string testRunGuid, uint uniqueId, bool block_on_display) : this(asapicsharpPINVOKE.new_MessageBox2__SWIG_0(MessageBox2Request.getCPtr(request), testRunGuid, uniqueId, block_on_display), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Calls a separate native overload that takes no block_on_display argument.
  /// </summary>
  public MessageBox2(MessageBox2Request request, string testRunGuid, uint uniqueId) : this(asapicsharpPINVOKE.new_MessageBox2__SWIG_1(MessageBox2Request.getCPtr(request), testRunGuid, uniqueId), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Not virtual: display always calls its native entry point directly, and it is not among the
  /// callbacks registered in SwigDirectorConnect.
  /// </summary>
  public bool display() {
    bool ret = asapicsharpPINVOKE.MessageBox2_display(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool cancel() {
    // A plain MessageBox2 takes the ordinary entry point and any subclass instance takes the
    // SwigExplicit one; doDisplay and doDisplayThread choose the same way.
    bool ret = (this.GetType() == typeof(MessageBox2)) ? asapicsharpPINVOKE.MessageBox2_cancel(swigCPtr) : asapicsharpPINVOKE.MessageBox2_cancelSwigExplicitMessageBox2(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The wait overloads differ only in whether a timeout in milliseconds is passed to native code.
  /// </summary>
  public bool wait(uint timeout_ms) {
    bool ret = asapicsharpPINVOKE.MessageBox2_wait__SWIG_0(swigCPtr, timeout_ms);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool wait() {
    bool ret = asapicsharpPINVOKE.MessageBox2_wait__SWIG_1(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool tryWait() {
    bool ret = asapicsharpPINVOKE.MessageBox2_tryWait(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes into the supplied string reference instead of returning a value; the reference is
  /// passed by its native pointer.
  /// </summary>
  public void toString(meldanix.MeldanixStringReference arg0) {
    asapicsharpPINVOKE.MessageBox2_toString(swigCPtr, meldanix.MeldanixStringReference.getNativePtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint getUniqueId() {
    uint ret = asapicsharpPINVOKE.MessageBox2_getUniqueId(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool doDisplay() {
    bool ret = (this.GetType() == typeof(MessageBox2)) ? asapicsharpPINVOKE.MessageBox2_doDisplay(swigCPtr) : asapicsharpPINVOKE.MessageBox2_doDisplaySwigExplicitMessageBox2(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool doDisplayThread() {
    bool ret = (this.GetType() == typeof(MessageBox2)) ? asapicsharpPINVOKE.MessageBox2_doDisplayThread(swigCPtr) : asapicsharpPINVOKE.MessageBox2_doDisplayThreadSwigExplicitMessageBox2(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MessageBox2Request getRequestData() {
    // The returned wrapper is built with ownership false, so disposing it leaves the native
    // request data in place.
    MessageBox2Request ret = new MessageBox2Request(asapicsharpPINVOKE.MessageBox2_getRequestData(swigCPtr), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setResultData(MessageBox2Result arg0) {
    asapicsharpPINVOKE.MessageBox2_setResultData(swigCPtr, MessageBox2Result.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool testCancel() {
    bool ret = asapicsharpPINVOKE.MessageBox2_testCancel__SWIG_0(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool testCancel(uint timeout_ms) {
    bool ret = asapicsharpPINVOKE.MessageBox2_testCancel__SWIG_1(swigCPtr, timeout_ms);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void _predestruct() {
    asapicsharpPINVOKE.MessageBox2__predestruct(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Delegates are created only for methods a subclass declares, and the others stay null. A
  /// subclass that overrides only doDisplay passes null, a delegate, then null to director_connect.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("cancel", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateMessageBox2_0(SwigDirectorcancel);
    if (SwigDerivedClassHasMethod("doDisplay", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateMessageBox2_1(SwigDirectordoDisplay);
    if (SwigDerivedClassHasMethod("doDisplayThread", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateMessageBox2_2(SwigDirectordoDisplayThread);
    asapicsharpPINVOKE.MessageBox2_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
  }

  /// <summary>
  /// Same lookup as in the visitor wrapper: match the exact parameter types, here none, and require
  /// a declaring type strictly below MessageBox2.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(MessageBox2));
    return hasDerivedMethod;
  }

  /// <summary>
  /// These callback targets take no arguments and return the bool result of the virtual method to
  /// native code.
  /// </summary>
  private bool SwigDirectorcancel() {
    return cancel();
  }

  private bool SwigDirectordoDisplay() {
    return doDisplay();
  }

  private bool SwigDirectordoDisplayThread() {
    return doDisplayThread();
  }

  /// <summary>
  /// Held in fields so the delegates given to native code stay reachable while this wrapper lives.
  /// </summary>
  private SwigDelegateMessageBox2_0 swigDelegate0;
  private SwigDelegateMessageBox2_1 swigDelegate1;
  private SwigDelegateMessageBox2_2 swigDelegate2;

  /// <summary>
  /// Empty type arrays, because cancel, doDisplay and doDisplayThread take no parameters; they make
  /// the reflection lookup pick the parameterless methods.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] {  };
  private static Type[] swigMethodTypes2 = new Type[] {  };
  public delegate bool SwigDelegateMessageBox2_0();
  public delegate bool SwigDelegateMessageBox2_1();
  public delegate bool SwigDelegateMessageBox2_2();
}

}
