/*
 * Wraps a native DeviceNode, a category node that supplies a name, icon, description, header flag,
 * Script and Device to .NET callers. Every method forwards swigCPtr to an asapicsharpPINVOKE
 * function and rethrows any exception left pending in SWIGPendingException. The ICategoryNode
 * overrides let code holding an ICategoryNode reference reach these values, and dispatchToHandler
 * hands the node to an ICategoryHandler.
 */
using System;
using System.Runtime.InteropServices;

namespace asapi {
 public class DeviceNode : ICategoryNode {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the DeviceNodeUpcast pointer, while swigCPtr keeps the original for
  /// DeviceNode_ calls.
  /// </summary>
  internal DeviceNode(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.DeviceNodeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DeviceNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeviceNode() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Clearing swigCMemOwn before base.Dispose keeps ICategoryNode's Dispose, which reads the
      // same inherited flag, from deleting the object a second time.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_DeviceNode(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Both script overloads return an owning Script, so disposing it deletes the native script; this
  /// one also passes typeMask by pointer.
  /// </summary>
  public override Script script(SWIGTYPE_p_meldanix__Sint32 typeMask) {
    Script ret = new Script(asapicsharpPINVOKE.DeviceNode_script__SWIG_0(swigCPtr, SWIGTYPE_p_meldanix__Sint32.getCPtr(typeMask)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Script script() {
    Script ret = new Script(asapicsharpPINVOKE.DeviceNode_script__SWIG_1(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Device device() {
    // Unlike DeviceChanged.oldDevice, the Device is wrapped as owning and not null-checked, so
    // disposing it deletes the native Device.
    Device ret = new Device(asapicsharpPINVOKE.DeviceNode_device(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ICategoryNode.TYPE type() {
    // The native int is cast straight to ICategoryNode.TYPE; C# accepts values with no matching
    // member, which pass through unchanged.
    ICategoryNode.TYPE ret = (ICategoryNode.TYPE)asapicsharpPINVOKE.DeviceNode_type(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string name() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceNode_name(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string icon() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceNode_icon(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string description() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceNode_description(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool showHeader() {
    bool ret = asapicsharpPINVOKE.DeviceNode_showHeader(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool dispatchToHandler(ICategoryHandler handler) {
    // A null handler becomes a zero pointer; the bool result comes from native code.
    bool ret = asapicsharpPINVOKE.DeviceNode_dispatchToHandler(swigCPtr, ICategoryHandler.getCPtr(handler));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The only public constructor copies an existing node; other instances can only be made through
  /// the internal constructor.
  /// </summary>
  public DeviceNode(DeviceNode other) : this(asapicsharpPINVOKE.new_DeviceNode(DeviceNode.getCPtr(other)), true) {
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
