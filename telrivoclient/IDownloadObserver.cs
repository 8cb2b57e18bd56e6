/*
 * Wraps a native download observer so that C# code can receive its progress, content-type and
 * effective-URL callbacks. A wrapper holds a pointer to the native object and a flag saying
 * whether it owns that object, and Dispose deletes the native object only when the flag is set.
 * The public constructors create the native object and then call SwigDirectorConnect. That method
 * uses reflection to find which of the three handlers a subclass overrides, and registers
 * delegates for those with the native side. When native code fires a callback, the private
 * SwigDirector methods convert native string pointers and dispatch to the virtual handlers, so a
 * subclass override runs.
 */
namespace telrivoclient {
using System;
using System.Runtime.InteropServices;

public class IDownloadObserver : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable while a P/Invoke call that uses the pointer is in
  /// progress.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before deleting, so a
  /// second Dispose or the finalizer skips the delete.
  /// </summary>
  protected bool swigCMemOwn;

  internal IDownloadObserver(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IDownloadObserver obj) {
    // A null wrapper maps to a zero pointer, so native calls receive a null pointer instead of
    // failing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDownloadObserver() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Deletes only when the pointer is nonzero and owned; a non-owning wrapper just drops its
      // pointer.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        telrivoclientcsharpPINVOKE.delete_IDownloadObserver(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public IDownloadObserver() : this(telrivoclientcsharpPINVOKE.new_IDownloadObserver__SWIG_0(), true) {
    SwigDirectorConnect();
  }

  public virtual int handleProgress(double totalBytes, double downloadedBytes) {
    // On an exact IDownloadObserver the native virtual entry is called. On a subclass the explicit
    // base entry is called, so base.handleProgress from an override reaches the base
    // implementation instead of being sent back to the override.
    int ret = (this.GetType() == typeof(IDownloadObserver)) ? telrivoclientcsharpPINVOKE.IDownloadObserver_handleProgress(swigCPtr, totalBytes, downloadedBytes) : telrivoclientcsharpPINVOKE.IDownloadObserver_handleProgressSwigExplicitIDownloadObserver(swigCPtr, totalBytes, downloadedBytes);
    return ret;
  }

  public virtual void handleContentType(string contentType) {
    if (this.GetType() == typeof(IDownloadObserver)) {
      telrivoclientcsharpPINVOKE.IDownloadObserver_handleContentType(swigCPtr, contentType);
    } else {
      telrivoclientcsharpPINVOKE.IDownloadObserver_handleContentTypeSwigExplicitIDownloadObserver(swigCPtr, contentType);
    }
    // An error recorded by native code during the call is rethrown here as a managed exception.
    if (telrivoclientcsharpPINVOKE.SWIGPendingException.Pending) throw telrivoclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleEffectiveUrl(string effectiveUrl) {
    if (this.GetType() == typeof(IDownloadObserver)) {
      telrivoclientcsharpPINVOKE.IDownloadObserver_handleEffectiveUrl(swigCPtr, effectiveUrl);
    } else {
      telrivoclientcsharpPINVOKE.IDownloadObserver_handleEffectiveUrlSwigExplicitIDownloadObserver(swigCPtr, effectiveUrl);
    }
    if (telrivoclientcsharpPINVOKE.SWIGPendingException.Pending) throw telrivoclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public IDownloadObserver(IDownloadObserver other) : this(telrivoclientcsharpPINVOKE.new_IDownloadObserver__SWIG_1(IDownloadObserver.getCPtr(other)), true) {
    if (telrivoclientcsharpPINVOKE.SWIGPendingException.Pending) throw telrivoclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // Only overridden handlers get a delegate. The others stay null when passed to
    // director_connect.
    if (SwigDerivedClassHasMethod("handleProgress", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIDownloadObserver_0(SwigDirectorhandleProgress);
    if (SwigDerivedClassHasMethod("handleContentType", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIDownloadObserver_1(SwigDirectorhandleContentType);
    if (SwigDerivedClassHasMethod("handleEffectiveUrl", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateIDownloadObserver_2(SwigDirectorhandleEffectiveUrl);
    telrivoclientcsharpPINVOKE.IDownloadObserver_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // DeclaringType is IDownloadObserver itself unless a subclass declares the method. For
    // example, a subclass overriding only handleProgress yields true for that name and false for
    // the other two.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IDownloadObserver));
    return hasDerivedMethod;
  }

  private int SwigDirectorhandleProgress(double totalBytes, double downloadedBytes) {
    return handleProgress(totalBytes, downloadedBytes);
  }

  private void SwigDirectorhandleContentType(IntPtr contentType) {
    // The native pointer goes to the string helper with true, and its ToString becomes the
    // argument passed to the virtual handler.
    handleContentType(meldanix.MeldanixStringHelper.newMeldanixStringHelper(contentType, true).ToString());
  }

  private void SwigDirectorhandleEffectiveUrl(IntPtr effectiveUrl) {
    handleEffectiveUrl(meldanix.MeldanixStringHelper.newMeldanixStringHelper(effectiveUrl, true).ToString());
  }

  public delegate int SwigDelegateIDownloadObserver_0(double totalBytes, double downloadedBytes);
  public delegate void SwigDelegateIDownloadObserver_1(IntPtr contentType);
  public delegate void SwigDelegateIDownloadObserver_2(IntPtr effectiveUrl);

  /// <summary>
  /// Kept in fields so the delegates handed to native code stay referenced for as long as this
  /// wrapper lives.
  /// </summary>
  private SwigDelegateIDownloadObserver_0 swigDelegate0;
  private SwigDelegateIDownloadObserver_1 swigDelegate1;
  private SwigDelegateIDownloadObserver_2 swigDelegate2;

  /// <summary>
  /// Parameter lists for the reflection lookup. They must match the handler signatures exactly, or
  /// GetMethod will not find the override.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{ typeof(double), typeof(double) };
  private static Type[] swigMethodTypes1 = new Type[]{ typeof(string) };
  private static Type[] swigMethodTypes2 = new Type[]{ typeof(string) };
}

}
