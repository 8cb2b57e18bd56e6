/*
 * Wraps one native help-tree node that exposes its children by index and three text fields: name,
 * content and key. Child lookups return new owning HelpNode wrappers, and each text accessor turns
 * the returned native string into a managed string. After every native call the method checks for
 * a recorded native exception and throws it, so callers never see a result from a failed call.
 */
using System;
using System.Runtime.InteropServices;

namespace asapi {

public class HelpNode : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose or the finalizer deletes the native node; when false, the native node is
  /// left alone.
  /// </summary>
  protected bool swigCMemOwn;

  internal HelpNode(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef ties the pointer to this wrapper, so the wrapper stays reachable while a native
    // call that uses it is running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HelpNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~HelpNode() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Deletion happens at most once: the flag is cleared first, and the handle is zeroed whether
      // or not this wrapper owned the node.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_HelpNode(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public HelpNode() : this(asapicsharpPINVOKE.new_HelpNode__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public HelpNode(HelpNode rhs) : this(asapicsharpPINVOKE.new_HelpNode__SWIG_1(HelpNode.getCPtr(rhs)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public HelpNode operatorAssign(HelpNode rhs) {
    // The result wraps the pointer returned by the native assignment with cMemoryOwn false, so
    // disposing it never deletes that node.
    HelpNode ret = new HelpNode(asapicsharpPINVOKE.HelpNode_operatorAssign(swigCPtr, HelpNode.getCPtr(rhs)), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint numChildren() {
    uint ret = asapicsharpPINVOKE.HelpNode_numChildren(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public HelpNode childAt(uint idx) {
    // Each call creates a separate owning wrapper, so every returned child should be disposed on
    // its own.
    HelpNode ret = new HelpNode(asapicsharpPINVOKE.HelpNode_childAt(swigCPtr, idx), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string name() { 
    // The native string pointer goes to MeldanixStringHelper with true, and ToString produces the
    // returned value.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.HelpNode_name(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string content() { 
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.HelpNode_content(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string key() { 
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.HelpNode_key(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
