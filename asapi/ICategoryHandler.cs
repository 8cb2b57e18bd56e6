/*
 * Lets managed code receive callbacks from a native walk over category, device, property, tool,
 * UI-element and alert nodes. Construction creates the native handler and then calls
 * SwigDirectorConnect. That method uses reflection to find which handle methods the runtime
 * subclass overrides, and registers a delegate with the native side for each such method only.
 * Native callbacks enter through the private SwigDirector methods, which wrap the raw pointer in a
 * non-owning node and call the virtual handler. Each public handle method chooses its native entry
 * point by comparing the runtime type with ICategoryHandler, so subclass calls to the base version
 * reach the native implementation.
 */
using System;
using System.Runtime.InteropServices;

namespace asapi {

public class ICategoryHandler : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// All nine delegate types have the same shape: a raw node pointer in, a bool out. There is one
  /// type for each callback slot passed to the native connect call.
  /// </summary>
  public delegate bool SwigDelegateICategoryHandler_0(IntPtr arg0);
  public delegate bool SwigDelegateICategoryHandler_1(IntPtr arg0);
  public delegate bool SwigDelegateICategoryHandler_2(IntPtr arg0);
  public delegate bool SwigDelegateICategoryHandler_3(IntPtr arg0);
  public delegate bool SwigDelegateICategoryHandler_4(IntPtr arg0);
  public delegate bool SwigDelegateICategoryHandler_5(IntPtr arg0);
  public delegate bool SwigDelegateICategoryHandler_6(IntPtr arg0);
  public delegate bool SwigDelegateICategoryHandler_7(IntPtr arg0);
  public delegate bool SwigDelegateICategoryHandler_8(IntPtr arg0);
  /// <summary>
  /// These fields hold the registered delegates for the wrapper's lifetime, because the garbage
  /// collector cannot see native references to a delegate. A field stays null when its method is
  /// not overridden.
  /// </summary>
  private SwigDelegateICategoryHandler_0 swigDelegate0;
  private SwigDelegateICategoryHandler_1 swigDelegate1;
  private SwigDelegateICategoryHandler_2 swigDelegate2;
  private SwigDelegateICategoryHandler_3 swigDelegate3;
  private SwigDelegateICategoryHandler_4 swigDelegate4;
  private SwigDelegateICategoryHandler_5 swigDelegate5;
  private SwigDelegateICategoryHandler_6 swigDelegate6;
  private SwigDelegateICategoryHandler_7 swigDelegate7;
  private SwigDelegateICategoryHandler_8 swigDelegate8;
  

  internal ICategoryHandler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICategoryHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICategoryHandler() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Deletion of the native handler happens only when this wrapper owns it, and only once,
      // because both the flag and the handle are cleared.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_ICategoryHandler(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public virtual bool handleCategory(CategoryNode arg0) {
    // For a plain ICategoryHandler the ordinary native entry point is used. For any subclass, the
    // explicit variant runs instead, so a subclass calling base.handleCategory reaches the native
    // implementation and is not dispatched back into its own override. All nine handle methods
    // make this same choice.
    bool ret = (GetType() == typeof(ICategoryHandler)) ? asapicsharpPINVOKE.ICategoryHandler_handleCategory(swigCPtr, CategoryNode.getCPtr(arg0)) : asapicsharpPINVOKE.ICategoryHandler_handleCategorySwigExplicitICategoryHandler(swigCPtr, CategoryNode.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool handleCategoryExit(CategoryNode arg0) {
    // Uses the same exact-type test as handleCategory: an instance of a subclass takes the
    // explicit native variant.
    bool ret = (GetType() == typeof(ICategoryHandler)) ? asapicsharpPINVOKE.ICategoryHandler_handleCategoryExit(swigCPtr, CategoryNode.getCPtr(arg0)) : asapicsharpPINVOKE.ICategoryHandler_handleCategoryExitSwigExplicitICategoryHandler(swigCPtr, CategoryNode.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool handleDevice(DeviceNode arg0) {
    bool ret = (GetType() == typeof(ICategoryHandler)) ? asapicsharpPINVOKE.ICategoryHandler_handleDevice(swigCPtr, DeviceNode.getCPtr(arg0)) : asapicsharpPINVOKE.ICategoryHandler_handleDeviceSwigExplicitICategoryHandler(swigCPtr, DeviceNode.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool handleDeviceExit(DeviceNode arg0) {
    bool ret = (GetType() == typeof(ICategoryHandler)) ? asapicsharpPINVOKE.ICategoryHandler_handleDeviceExit(swigCPtr, DeviceNode.getCPtr(arg0)) : asapicsharpPINVOKE.ICategoryHandler_handleDeviceExitSwigExplicitICategoryHandler(swigCPtr, DeviceNode.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool handleProperty(PropertyNode arg0) {
    bool ret = (GetType() == typeof(ICategoryHandler)) ? asapicsharpPINVOKE.ICategoryHandler_handleProperty(swigCPtr, PropertyNode.getCPtr(arg0)) : asapicsharpPINVOKE.ICategoryHandler_handlePropertySwigExplicitICategoryHandler(swigCPtr, PropertyNode.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool handlePropertyExit(PropertyNode arg0) {
    bool ret = (GetType() == typeof(ICategoryHandler)) ? asapicsharpPINVOKE.ICategoryHandler_handlePropertyExit(swigCPtr, PropertyNode.getCPtr(arg0)) : asapicsharpPINVOKE.ICategoryHandler_handlePropertyExitSwigExplicitICategoryHandler(swigCPtr, PropertyNode.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool handleTool(ToolNode arg0) {
    bool ret = (GetType() == typeof(ICategoryHandler)) ? asapicsharpPINVOKE.ICategoryHandler_handleTool(swigCPtr, ToolNode.getCPtr(arg0)) : asapicsharpPINVOKE.ICategoryHandler_handleToolSwigExplicitICategoryHandler(swigCPtr, ToolNode.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool handleUIElement(UIElementNode arg0) {
    bool ret = (GetType() == typeof(ICategoryHandler)) ? asapicsharpPINVOKE.ICategoryHandler_handleUIElement(swigCPtr, UIElementNode.getCPtr(arg0)) : asapicsharpPINVOKE.ICategoryHandler_handleUIElementSwigExplicitICategoryHandler(swigCPtr, UIElementNode.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool handleAlert(AlertNode arg0) {
    bool ret = (GetType() == typeof(ICategoryHandler)) ? asapicsharpPINVOKE.ICategoryHandler_handleAlert(swigCPtr, AlertNode.getCPtr(arg0)) : asapicsharpPINVOKE.ICategoryHandler_handleAlertSwigExplicitICategoryHandler(swigCPtr, AlertNode.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SwigDirectorConnect runs only after the native object exists and no native exception is
  /// pending, because registration needs a valid swigCPtr.
  /// </summary>
  public ICategoryHandler() : this(asapicsharpPINVOKE.new_ICategoryHandler__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// The copy gets its own native object and its own delegate registration, based on this
  /// instance's runtime type.
  /// </summary>
  public ICategoryHandler(ICategoryHandler other) : this(asapicsharpPINVOKE.new_ICategoryHandler__SWIG_1(ICategoryHandler.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Example: a subclass that overrides only handleDevice and handleAlert sets swigDelegate2 and
  /// swigDelegate8. The other seven delegates stay null.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("handleCategory", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateICategoryHandler_0(SwigDirectorhandleCategory);
    if (SwigDerivedClassHasMethod("handleCategoryExit", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateICategoryHandler_1(SwigDirectorhandleCategoryExit);
    if (SwigDerivedClassHasMethod("handleDevice", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateICategoryHandler_2(SwigDirectorhandleDevice);
    if (SwigDerivedClassHasMethod("handleDeviceExit", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateICategoryHandler_3(SwigDirectorhandleDeviceExit);
    if (SwigDerivedClassHasMethod("handleProperty", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateICategoryHandler_4(SwigDirectorhandleProperty);
    if (SwigDerivedClassHasMethod("handlePropertyExit", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateICategoryHandler_5(SwigDirectorhandlePropertyExit);
    if (SwigDerivedClassHasMethod("handleTool", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateICategoryHandler_6(SwigDirectorhandleTool);
    if (SwigDerivedClassHasMethod("handleUIElement", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateICategoryHandler_7(SwigDirectorhandleUIElement);
    if (SwigDerivedClassHasMethod("handleAlert", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateICategoryHandler_8(SwigDirectorhandleAlert);
    // All nine slots are always passed in a fixed order that matches the delegate numbering, with
    // null for each method that is not overridden.
    asapicsharpPINVOKE.ICategoryHandler_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // The lookup needs the exact parameter types from the swigMethodTypes arrays, so an overload
    // with other parameters is not taken as an override.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // For a method that is not overridden, DeclaringType is ICategoryHandler itself, and
    // IsSubclassOf returns false for the same type. Only a declaration in a derived class returns
    // true.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(ICategoryHandler));
    return hasDerivedMethod;
  }

  private bool SwigDirectorhandleCategory(IntPtr arg0) {
    // The node arrives as a raw pointer and is wrapped with cMemoryOwn false, so the managed
    // wrapper never deletes a node the native side still uses. The virtual call then runs the
    // subclass override.
    return handleCategory(new CategoryNode(arg0, false));
  }

  private bool SwigDirectorhandleCategoryExit(IntPtr arg0) {
    return handleCategoryExit(new CategoryNode(arg0, false));
  }

  private bool SwigDirectorhandleDevice(IntPtr arg0) {
    return handleDevice(new DeviceNode(arg0, false));
  }

  private bool SwigDirectorhandleDeviceExit(IntPtr arg0) {
    return handleDeviceExit(new DeviceNode(arg0, false));
  }

  private bool SwigDirectorhandleProperty(IntPtr arg0) {
    return handleProperty(new PropertyNode(arg0, false));
  }

  private bool SwigDirectorhandlePropertyExit(IntPtr arg0) {
    return handlePropertyExit(new PropertyNode(arg0, false));
  }

  private bool SwigDirectorhandleTool(IntPtr arg0) {
    return handleTool(new ToolNode(arg0, false));
  }

  private bool SwigDirectorhandleUIElement(IntPtr arg0) {
    return handleUIElement(new UIElementNode(arg0, false));
  }

  private bool SwigDirectorhandleAlert(IntPtr arg0) {
    // The bool returned by the override goes straight back to the native caller.
    return handleAlert(new AlertNode(arg0, false));
  }

  /// <summary>
  /// Pairs such as 0 and 1 share a parameter type, so only the method name tells the enter and exit
  /// lookups apart.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(CategoryNode) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(CategoryNode) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(DeviceNode) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(DeviceNode) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(PropertyNode) };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(PropertyNode) };
  private static Type[] swigMethodTypes6 = new Type[] { typeof(ToolNode) };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(UIElementNode) };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(AlertNode) };
}

}
