/*
 * Wraps a native category node as a subclass of ICategoryNode and forwards each query (key, name,
 * title, icon, description, type, scripts, modules) to native code with the node's own handle.
 * Strings come back through MeldanixStringHelper, scripts as owning Script wrappers, and modules
 * as non-owning views indexed from 0 up to ModuleCount. dispatchToHandler sends the node to an
 * ICategoryHandler and returns the native result.
 */
namespace asapi {
using System;
using System.Runtime.InteropServices;

public class CategoryNode : ICategoryNode {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer upcast by CategoryNodeUpcast, while this class keeps the
  /// original pointer for its own calls.
  /// </summary>
  internal CategoryNode(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.CategoryNodeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Hides the base getCPtr so this type's pointer is used; null maps to a zero handle.
  /// </summary>
  internal static new HandleRef getCPtr(CategoryNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CategoryNode() {
    Dispose();
  }

  /// <summary>
  /// Clears the shared ownership flag before deleting, so the base.Dispose that follows only resets
  /// the base handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_CategoryNode(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public string key() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.CategoryNode_key(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Script script(SWIGTYPE_p_meldanix__Sint32 typeMask) {
    // typeMask is passed by pointer; a null mask becomes a zero pointer. The resulting Script is
    // owned by the caller's wrapper.
    Script ret = new Script(asapicsharpPINVOKE.CategoryNode_script__SWIG_0(swigCPtr, SWIGTYPE_p_meldanix__Sint32.getCPtr(typeMask)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Script script() {
    Script ret = new Script(asapicsharpPINVOKE.CategoryNode_script__SWIG_1(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string name() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.CategoryNode_name(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string title() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.CategoryNode_title(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string icon() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.CategoryNode_icon(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string description() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.CategoryNode_description(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override TYPE type() {
    // The native integer is cast straight to TYPE, so a value with no named member still yields a
    // TYPE value without error.
    TYPE ret = (TYPE)asapicsharpPINVOKE.CategoryNode_type(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint ModuleCount() {
    uint ret = asapicsharpPINVOKE.CategoryNode_ModuleCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Module ModuleAtIndex(uint index) {
    // The index is not range-checked here. A zero pointer from native becomes null, and any module
    // is wrapped without ownership.
    IntPtr cPtr = asapicsharpPINVOKE.CategoryNode_ModuleAtIndex(swigCPtr, index);
    Module ret = (cPtr == IntPtr.Zero) ? null : new Module(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool dispatchToHandler(ICategoryHandler handler) {
    // Returns the native boolean result; a null handler is passed as a zero pointer.
    bool ret = asapicsharpPINVOKE.CategoryNode_dispatchToHandler(swigCPtr, ICategoryHandler.getCPtr(handler));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copy constructor; the new wrapper owns the native copy.
  /// </summary>
  public CategoryNode(CategoryNode other) : this(asapicsharpPINVOKE.new_CategoryNode(CategoryNode.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
