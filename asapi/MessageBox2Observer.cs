/*
 * Wraps a native message-box observer so that managed code can answer native requests to create
 * message boxes. A subclass overrides createMessageBox2. Each public constructor then calls
 * SwigDirectorConnect, which gives the native object a delegate only when that override exists, so
 * native calls reach the subclass. registerObserver and unregisterObserver act on this instance,
 * while handleRequest and handleCancel are static and need no instance. After every native call a
 * pending-exception check rethrows any native error as a managed exception.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class MessageBox2Observer : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before the delete, so
  /// a repeated Dispose, or the finalizer after it, never deletes twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal MessageBox2Observer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, and that zero pointer is what the native side receives
  /// for a missing argument.
  /// </summary>
  internal static HandleRef getCPtr(MessageBox2Observer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MessageBox2Observer() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_MessageBox2Observer(swigCPtr);
      }
      // The handle is zeroed whether or not the object was owned, so any later call on this
      // wrapper passes a zero pointer.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public static bool handleRequest(SWIGTYPE_p_meldanix__MessageBox2RequestMessage msg) {
    bool ret = asapicsharpPINVOKE.MessageBox2Observer_handleRequest(SWIGTYPE_p_meldanix__MessageBox2RequestMessage.getCPtr(msg));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool handleCancel(SWIGTYPE_p_meldanix__MessageBox2CancelMessage msg) {
    bool ret = asapicsharpPINVOKE.MessageBox2Observer_handleCancel(SWIGTYPE_p_meldanix__MessageBox2CancelMessage.getCPtr(msg));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MessageBox2Observer() : this(asapicsharpPINVOKE.new_MessageBox2Observer__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// This base version forwards to the native implementation. A subclass override replaces it for
  /// calls that start in native code and arrive through SwigDirectorcreateMessageBox2.
  /// </summary>
  public virtual bool createMessageBox2(MessageBox2Request request, string testRunGuid, uint uniqueId) {
    bool ret = asapicsharpPINVOKE.MessageBox2Observer_createMessageBox2(swigCPtr, MessageBox2Request.getCPtr(request), testRunGuid, uniqueId);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void registerObserver() {
    asapicsharpPINVOKE.MessageBox2Observer_registerObserver(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void unregisterObserver() {
    asapicsharpPINVOKE.MessageBox2Observer_unregisterObserver(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool addToTestRun(MessageBox2 messageBoxInstance, string testRunGuid) {
    bool ret = asapicsharpPINVOKE.MessageBox2Observer_addToTestRun(swigCPtr, MessageBox2.getCPtr(messageBoxInstance), testRunGuid);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MessageBox2Observer(MessageBox2Observer other) : this(asapicsharpPINVOKE.new_MessageBox2Observer__SWIG_1(MessageBox2Observer.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // When there is no override, swigDelegate0 stays null, and null is what the connect call hands
    // to the native object.
    if (SwigDerivedClassHasMethod("createMessageBox2", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateMessageBox2Observer_0(SwigDirectorcreateMessageBox2);
    asapicsharpPINVOKE.MessageBox2Observer_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null);
    // If a subclass overrides createMessageBox2, DeclaringType is that subclass and the test is
    // true. For the base class itself, or a subclass without an override, DeclaringType is
    // MessageBox2Observer, which is not a subclass of itself, so the test is false.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(MessageBox2Observer));
    return hasDerivedMethod;
  }

  private bool SwigDirectorcreateMessageBox2(global::System.IntPtr request, global::System.IntPtr testRunGuid, uint uniqueId) {
    // The request wrapper is built with ownership false, so disposing it leaves the native request
    // alone. The native string pointer is turned into a managed string before the override sees
    // it.
    return createMessageBox2(new MessageBox2Request(request, false), meldanix.MeldanixStringHelper.newMeldanixStringHelper(testRunGuid, true).ToString(), uniqueId);
  }

  /// <summary>
  /// Kept in a field so the delegate stays reachable as long as this object lives, while native
  /// code holds its function pointer.
  /// </summary>
  private SwigDelegateMessageBox2Observer_0 swigDelegate0;

  public delegate bool SwigDelegateMessageBox2Observer_0(global::System.IntPtr request, global::System.IntPtr testRunGuid, uint uniqueId);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(MessageBox2Request), typeof(string), typeof(uint) };  
}

}
