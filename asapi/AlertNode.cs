/*
 * Wraps a native alert node that sits in the category tree as a specialised ICategoryNode. It
 * keeps two pointers: its own, used for alert-specific calls, and an upcast one held by the base
 * class for the inherited calls. Both share the base's ownership flag, which Dispose uses so the
 * native object is deleted once.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class AlertNode : ICategoryNode {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by AlertNodeUpcast, while this class keeps the
  /// unconverted one. The two may differ, so each must go to its matching native functions.
  /// </summary>
  internal AlertNode(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.AlertNodeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AlertNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AlertNode() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Clearing the shared swigCMemOwn before the delete makes base.Dispose below skip its own
      // delete, so the base only zeroes its handle.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_AlertNode(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public Alert alert() {
    Alert ret = new Alert(asapicsharpPINVOKE.AlertNode_alert(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ICategoryNode.TYPE type() {
    // The native integer is cast straight to TYPE, whose members run from CATEGORY_NODE = 0 to
    // ALERT_NODE = 5.
    ICategoryNode.TYPE ret = (ICategoryNode.TYPE)asapicsharpPINVOKE.AlertNode_type(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool dispatchToHandler(ICategoryHandler handler) {
    bool ret = asapicsharpPINVOKE.AlertNode_dispatchToHandler(swigCPtr, ICategoryHandler.getCPtr(handler));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The new wrapper owns the native copy made from other, and its base gets the upcast form of
  /// that same pointer.
  /// </summary>
  public AlertNode(AlertNode other) : this(asapicsharpPINVOKE.new_AlertNode(AlertNode.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
