/*
 * Wraps a native script element so .NET code can call it. The constructor stores a native pointer
 * and an ownership flag. Every method passes that pointer to a native entry point, then rethrows
 * any native error that was recorded before it returns a result. Strings come back through the
 * string helper. Object results are wrapped either as owning their native object
 * (enumerateSystemObjects) or as borrowing it (createXmlNode). Dispose, or the finalizer, deletes
 * the native element only when this wrapper owns it, and afterwards the handle is zero.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// An element of a script: a test set, a test or device match, an exclusion, a benchmark.
/// </summary>
public class ScriptElement : IDisposable {
  /// <summary>
  /// HandleRef ties this wrapper to the raw pointer, so the wrapper is not collected while a native
  /// call that uses the pointer is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper is responsible for deleting the native element. Dispose clears it
  /// before deleting, so a second Dispose finds nothing to delete.
  /// </summary>
  protected bool swigCMemOwn;

  internal ScriptElement(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers hand this one to native code. A null argument becomes a zero handle, so
  /// native code gets a null pointer instead of a managed exception being thrown.
  /// </summary>
  internal static HandleRef getCPtr(ScriptElement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScriptElement() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock and the flag reset together keep two Dispose calls from both deleting the same
    // native element.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_ScriptElement(swigCPtr);
      }
      // This runs for borrowed pointers too, so any disposed wrapper passes a zero handle on later
      // calls. Suppressing finalization then stops the finalizer from calling Dispose a second
      // time.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public virtual bool operatorEquals(ScriptElement rhs) {
    bool ret = asapicsharpPINVOKE.ScriptElement_operatorEquals(swigCPtr, ScriptElement.getCPtr(rhs));
    // This check follows every native call. If a native error was recorded, the exception is
    // thrown and the return value is discarded.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string toString() {
    // The native string result is handed to the string helper with ownership set to true, then
    // turned into a managed string with ToString.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ScriptElement_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string toShortString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ScriptElement_toShortString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SWIGTYPE_p_meldanix__XmlElement createXmlNode() {
    IntPtr cPtr = asapicsharpPINVOKE.ScriptElement_createXmlNode(swigCPtr);
    // The result is wrapped with ownership false, so disposing it never deletes the native XML
    // node. A zero pointer gives null instead of an empty wrapper.
    SWIGTYPE_p_meldanix__XmlElement ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_meldanix__XmlElement(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int classId() {
    int ret = asapicsharpPINVOKE.ScriptElement_classId(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getItemNotEnumeratedMessage(string parentDescription) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ScriptElement_getItemNotEnumeratedMessage(swigCPtr, parentDescription), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getItemNotAssociatedMessage(string parentDescription) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ScriptElement_getItemNotAssociatedMessage(swigCPtr, parentDescription), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getItemHasNoAssociationsMessage(string parentDescription) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ScriptElement_getItemHasNoAssociationsMessage(swigCPtr, parentDescription), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void viewAssociationWith(ScriptElement rhs, AssociationViewer viewer) {
    asapicsharpPINVOKE.ScriptElement_viewAssociationWith(swigCPtr, ScriptElement.getCPtr(rhs), AssociationViewer.getCPtr(viewer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual SWIGTYPE_p_meldanix__ManagedArrayTasapi5__ScriptSystemObject_t enumerateSystemObjects() {
    // Unlike createXmlNode, the array wrapper here is marked as owning its native array, and a
    // zero pointer is still wrapped rather than turned into null.
    SWIGTYPE_p_meldanix__ManagedArrayTasapi5__ScriptSystemObject_t ret = new SWIGTYPE_p_meldanix__ManagedArrayTasapi5__ScriptSystemObject_t(asapicsharpPINVOKE.ScriptElement_enumerateSystemObjects(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
