/*
 * Wraps a native node of a category tree and exposes its kind, descriptive text, scripts and
 * children. Children are reached by index through childAt, or visited by passing an
 * ICategoryHandler to iterate or dispatchToHandler, which call native code with the handler's
 * pointer. Most accessors are virtual, so subclasses such as AlertNode can route them to their own
 * native functions. Disposal deletes the native node only when this wrapper owns it.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class ICategoryNode : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so derived wrappers share one ownership flag with this base. AlertNode clears it
  /// before its own delete, so this class then skips deleting.
  /// </summary>
  protected bool swigCMemOwn;

  internal ICategoryNode(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICategoryNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICategoryNode() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_ICategoryNode(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A null handler is passed as a zero pointer, and the bool result is whatever native dispatch
  /// returns.
  /// </summary>
  public virtual bool dispatchToHandler(ICategoryHandler handler) {
    bool ret = asapicsharpPINVOKE.ICategoryNode_dispatchToHandler(swigCPtr, ICategoryHandler.getCPtr(handler));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICategoryNode.TYPE type() {
    ICategoryNode.TYPE ret = (ICategoryNode.TYPE)asapicsharpPINVOKE.ICategoryNode_type(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string name() {
    string ret =  meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ICategoryNode_name(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string title() {
    string ret =  meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ICategoryNode_title(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string icon() {
    string ret =  meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ICategoryNode_icon(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string description() {
    string ret =  meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ICategoryNode_description(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// typeMask is a wrapped native pointer rather than a managed int. The overload without it calls
  /// a separate native entry.
  /// </summary>
  public virtual Script script(SWIGTYPE_p_meldanix__Sint32 typeMask) {
    Script ret = new Script(asapicsharpPINVOKE.ICategoryNode_script__SWIG_0(swigCPtr, SWIGTYPE_p_meldanix__Sint32.getCPtr(typeMask)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Script script() {
    Script ret = new Script(asapicsharpPINVOKE.ICategoryNode_script__SWIG_1(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint childrenCount() {
    uint ret = asapicsharpPINVOKE.ICategoryNode_childrenCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ICategoryNode childAt(uint idx) {
    // The child wrapper does not own its native node, so disposing it never deletes the node. It
    // is always typed as the base class, even when type() reports a more specific kind such as
    // ALERT_NODE.
    ICategoryNode ret = new ICategoryNode(asapicsharpPINVOKE.ICategoryNode_childAt(swigCPtr, idx), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool hasExplicitScript() {
    bool ret = asapicsharpPINVOKE.ICategoryNode_hasExplicitScript(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void iterate(ICategoryHandler handler) {
    asapicsharpPINVOKE.ICategoryNode_iterate(swigCPtr, ICategoryHandler.getCPtr(handler));
    // Any exception native code records during the iteration is rethrown here after the call
    // returns.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Values run from 0 to 5 in declaration order. They must line up with the integers native type()
  /// returns, because those integers are cast without checks.
  /// </summary>
  public enum TYPE {
    CATEGORY_NODE,
    DEVICE_NODE,
    TOOL_NODE,
    UIELEMENT_NODE,
    PROPERTY_NODE,
    ALERT_NODE
  }

}

}
