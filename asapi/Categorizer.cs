/*
 * Wraps a native categorizer that is built from a base name and, optionally, a resource base name,
 * a locale and one or two directories. Each constructor overload calls a different native factory
 * and takes ownership of the result. root exposes the top CategoryNode as a non-owning view.
 * iterate hands a managed ICategoryHandler to native code, and getString looks up keys in two
 * forms, either returning the string or filling a reference and reporting success. Each native
 * call is followed by a pending-exception check.
 */
namespace asapi {
using System;
using System.Runtime.InteropServices;

public class Categorizer : IDisposable {
  /// <summary>
  /// Native handle; it is set to zero after Dispose so later disposal attempts do nothing.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; protected so subclasses can share and
  /// clear it.
  /// </summary>
  protected bool swigCMemOwn;

  internal Categorizer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Categorizer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Categorizer() {
    Dispose();
  }

  /// <summary>
  /// Virtual so subclasses can delete their own typed pointer first. The ownership flag is cleared
  /// before delete_Categorizer, so a repeated Dispose or the finalizer cannot free the object
  /// twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_Categorizer(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A null locale is passed through getCPtr as a zero pointer instead of raising a managed
  /// exception.
  /// </summary>
  public Categorizer(string categorizerBaseName, AsapiLocale locale) : this(asapicsharpPINVOKE.new_Categorizer__SWIG_0(categorizerBaseName, AsapiLocale.getCPtr(locale)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Categorizer(string categorizerBaseName) : this(asapicsharpPINVOKE.new_Categorizer__SWIG_1(categorizerBaseName), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The overloads from here down drop trailing arguments one at a time: resourceDirectory, then
  /// categorizerDirectory, then locale.
  /// </summary>
  public Categorizer(string categorizerBaseName, string resourceBaseName, AsapiLocale locale, string categorizerDirectory, string resourceDirectory) : this(asapicsharpPINVOKE.new_Categorizer__SWIG_2(categorizerBaseName, resourceBaseName, AsapiLocale.getCPtr(locale), categorizerDirectory, resourceDirectory), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Categorizer(string categorizerBaseName, string resourceBaseName, AsapiLocale locale, string categorizerDirectory) : this(asapicsharpPINVOKE.new_Categorizer__SWIG_3(categorizerBaseName, resourceBaseName, AsapiLocale.getCPtr(locale), categorizerDirectory), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Categorizer(string categorizerBaseName, string resourceBaseName, AsapiLocale locale) : this(asapicsharpPINVOKE.new_Categorizer__SWIG_4(categorizerBaseName, resourceBaseName, AsapiLocale.getCPtr(locale)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Categorizer(string categorizerBaseName, string resourceBaseName) : this(asapicsharpPINVOKE.new_Categorizer__SWIG_5(categorizerBaseName, resourceBaseName), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void iterate(ICategoryHandler handler) {
    // The handler is passed as a pointer only, so whether it is called and how often depends on
    // the native implementation.
    asapicsharpPINVOKE.Categorizer_iterate(swigCPtr, ICategoryHandler.getCPtr(handler));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public CategoryNode root() {
    // The node is wrapped without ownership and without a zero check, so disposing it does not
    // delete the native node.
    CategoryNode ret = new CategoryNode(asapicsharpPINVOKE.Categorizer_root(swigCPtr), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getString(string key) {
    // The native string is converted with ToString through MeldanixStringHelper created with
    // ownership true.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Categorizer_getString__SWIG_0(swigCPtr, key), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes the looked-up text into value through its native pointer and returns the native success
  /// flag, so the caller can tell a failed lookup apart from an empty result.
  /// </summary>
  public bool getString(string key, meldanix.MeldanixStringReference value) {
    bool ret = asapicsharpPINVOKE.Categorizer_getString__SWIG_1(swigCPtr, key, meldanix.MeldanixStringReference.getNativePtr(value));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copy constructor that creates a native copy of other and owns it.
  /// </summary>
  public Categorizer(Categorizer other) : this(asapicsharpPINVOKE.new_Categorizer__SWIG_6(Categorizer.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
