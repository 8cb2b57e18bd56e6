namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A category tree node that places an element of the user interface.
/// </summary>
public class UIElementNode : ICategoryNode {
  /// <summary>
  /// The pointer typed as UIElementNode; the base class holds the upcast one, and swigCMemOwn is
  /// inherited.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is converted for the base before the base constructor stores it, since the
  /// addresses may differ.
  /// </summary>
  internal UIElementNode(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.UIElementNodeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(UIElementNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~UIElementNode() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Frees through the derived pointer and clears the shared owned flag first, so it is already
      // false when base.Dispose runs.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_UIElementNode(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      // Must stay after the flag is cleared; run earlier, the base would see the node still owned.
      base.Dispose();
    }
  }

  public override ICategoryNode.TYPE type() {
    // The native value is cast unchecked to ICategoryNode.TYPE.
    ICategoryNode.TYPE ret = (ICategoryNode.TYPE)asapicsharpPINVOKE.UIElementNode_type(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string title() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.UIElementNode_title(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string description() {
    // Overrides the base description. Title is not an override, so it is reachable only through a
    // UIElementNode reference.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.UIElementNode_description(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string key() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.UIElementNode_key(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string icon() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.UIElementNode_icon(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string elementType() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.UIElementNode_elementType(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string elementData() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.UIElementNode_elementData(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
