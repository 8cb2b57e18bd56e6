/*
 * Wraps a native device observer so that managed code can call its seven device and property
 * notification handlers and can also receive those notifications by overriding them. Both public
 * constructors create a native observer that this wrapper owns, and then connect callbacks. A
 * callback delegate is handed to native code only for the handlers a subclass actually overrides.
 * When native code fires one of these, a private forwarding method wraps the raw pointers in
 * non-owning Device/DeviceProperty objects and calls the virtual handler. After every native call,
 * an exception left pending by the interop layer is rethrown in managed code.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class DeviceObserver : IDisposable {
  /// <summary>
  /// Pointer to the native observer. HandleRef keeps this wrapper reachable until a P/Invoke call
  /// using it returns.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before deleting, so a
  /// second Dispose or the finalizer never deletes twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Callers that only borrow a native observer pass cMemoryOwn false, so Dispose leaves the native
  /// object alone.
  /// </summary>
  internal DeviceObserver(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
  /// method throwing NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(DeviceObserver obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Only reached when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~DeviceObserver() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the wrapper is already disposed, and a false flag means the native
      // object belongs elsewhere; deletion needs neither case to hold.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_DeviceObserver(swigCPtr);
      }
      // The handle is cleared even for non-owning wrappers, so any later call passes a null native
      // pointer.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public virtual void handleDeviceAboutToBeRemoved(Device device) {
    // Dispatches on the exact runtime type. A plain DeviceObserver calls the ordinary native
    // handler, while any subclass instance goes through the separate entry point with the
    // SwigExplicitDeviceObserver suffix. The same split appears in every handler below.
    if (GetType() == typeof(DeviceObserver))
      asapicsharpPINVOKE.DeviceObserver_handleDeviceAboutToBeRemoved(swigCPtr, Device.getCPtr(device));
    else
      asapicsharpPINVOKE.DeviceObserver_handleDeviceAboutToBeRemovedSwigExplicitDeviceObserver(swigCPtr, Device.getCPtr(device));
    // Native code cannot throw across the interop boundary, so it records the error instead; this
    // check turns that record into a managed exception.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleDeviceRemoved(Device device) {
    if (GetType() == typeof(DeviceObserver))
      asapicsharpPINVOKE.DeviceObserver_handleDeviceRemoved(swigCPtr, Device.getCPtr(device));
    else
      asapicsharpPINVOKE.DeviceObserver_handleDeviceRemovedSwigExplicitDeviceObserver(swigCPtr, Device.getCPtr(device));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleNewProperty(Device device, DeviceProperty property) {
    if (GetType() == typeof(DeviceObserver))
      asapicsharpPINVOKE.DeviceObserver_handleNewProperty(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property));
    else
      asapicsharpPINVOKE.DeviceObserver_handleNewPropertySwigExplicitDeviceObserver(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handlePropertyAboutToBeRemoved(Device device, DeviceProperty property) {
    if (GetType() == typeof(DeviceObserver))
      asapicsharpPINVOKE.DeviceObserver_handlePropertyAboutToBeRemoved(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property));
    else
      asapicsharpPINVOKE.DeviceObserver_handlePropertyAboutToBeRemovedSwigExplicitDeviceObserver(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handlePropertyAboutToBeChanged(Device device, DeviceProperty property, DeviceProperty newProperty) {
    if (GetType() == typeof(DeviceObserver))
      asapicsharpPINVOKE.DeviceObserver_handlePropertyAboutToBeChanged(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property), DeviceProperty.getCPtr(newProperty));
    else
      asapicsharpPINVOKE.DeviceObserver_handlePropertyAboutToBeChangedSwigExplicitDeviceObserver(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property), DeviceProperty.getCPtr(newProperty));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handlePropertyChanged(Device device, DeviceProperty newProperty) {
    if (GetType() == typeof(DeviceObserver))
      asapicsharpPINVOKE.DeviceObserver_handlePropertyChanged(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(newProperty));
    else
      asapicsharpPINVOKE.DeviceObserver_handlePropertyChangedSwigExplicitDeviceObserver(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(newProperty));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleDevicePropertyChanged(Device device, string propertyKey) {
    if (GetType() == typeof(DeviceObserver))
      asapicsharpPINVOKE.DeviceObserver_handleDevicePropertyChanged(swigCPtr, Device.getCPtr(device), propertyKey);
    else
      asapicsharpPINVOKE.DeviceObserver_handleDevicePropertyChangedSwigExplicitDeviceObserver(swigCPtr, Device.getCPtr(device), propertyKey);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an owned native observer. The pending-exception check runs before SwigDirectorConnect,
  /// so callbacks are never wired to a native object whose construction failed.
  /// </summary>
  public DeviceObserver() : this(asapicsharpPINVOKE.new_DeviceObserver__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Builds an owned native copy of other. A null other reaches native code as a zero pointer,
  /// through getCPtr.
  /// </summary>
  public DeviceObserver(DeviceObserver other) : this(asapicsharpPINVOKE.new_DeviceObserver__SWIG_1(DeviceObserver.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Fields for handlers that are not overridden stay null, and native code receives those nulls.
  /// Because this runs from the base constructors, the subclass's overrides are already visible to
  /// reflection.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("handleDeviceAboutToBeRemoved", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDeviceObserver_0(SwigDirectorhandleDeviceAboutToBeRemoved);
    if (SwigDerivedClassHasMethod("handleDeviceRemoved", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateDeviceObserver_1(SwigDirectorhandleDeviceRemoved);
    if (SwigDerivedClassHasMethod("handleNewProperty", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateDeviceObserver_2(SwigDirectorhandleNewProperty);
    if (SwigDerivedClassHasMethod("handlePropertyAboutToBeRemoved", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateDeviceObserver_3(SwigDirectorhandlePropertyAboutToBeRemoved);
    if (SwigDerivedClassHasMethod("handlePropertyAboutToBeChanged", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateDeviceObserver_4(SwigDirectorhandlePropertyAboutToBeChanged);
    if (SwigDerivedClassHasMethod("handlePropertyChanged", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateDeviceObserver_5(SwigDirectorhandlePropertyChanged);
    if (SwigDerivedClassHasMethod("handleDevicePropertyChanged", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateDeviceObserver_6(SwigDirectorhandleDevicePropertyChanged);
    // All seven delegates go to native code in one call, in the same order as the handlers and the
    // swigMethodTypes arrays.
    asapicsharpPINVOKE.DeviceObserver_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6);
  }

  /// <summary>
  /// Looks up the handler by name and exact parameter types, both public and non-public, on the
  /// runtime type. For a class that overrides handleDeviceRemoved, the match is declared on that
  /// class, so IsSubclassOf returns true. Without an override, the match is declared on
  /// DeviceObserver itself, and a type is not a subclass of itself, so the result is false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(DeviceObserver));
    return hasDerivedMethod;
  }

  /// <summary>
  /// The native side keeps ownership of the device, so the wrapper is created non-owning and
  /// disposing it frees nothing. The same holds for every forwarding method below.
  /// </summary>
  private void SwigDirectorhandleDeviceAboutToBeRemoved(IntPtr device) {
    handleDeviceAboutToBeRemoved(new Device(device, false));
  }

  private void SwigDirectorhandleDeviceRemoved(IntPtr device) {
    handleDeviceRemoved(new Device(device, false));
  }

  private void SwigDirectorhandleNewProperty(IntPtr device, IntPtr property) {
    handleNewProperty(new Device(device, false), new DeviceProperty(property, false));
  }

  private void SwigDirectorhandlePropertyAboutToBeRemoved(IntPtr device, IntPtr property) {
    handlePropertyAboutToBeRemoved(new Device(device, false), new DeviceProperty(property, false));
  }

  private void SwigDirectorhandlePropertyAboutToBeChanged(IntPtr device, IntPtr property, IntPtr newProperty) {
    handlePropertyAboutToBeChanged(new Device(device, false), new DeviceProperty(property, false), new DeviceProperty(newProperty, false));
  }

  private void SwigDirectorhandlePropertyChanged(IntPtr device, IntPtr newProperty) {
    handlePropertyChanged(new Device(device, false), new DeviceProperty(newProperty, false));
  }

  private void SwigDirectorhandleDevicePropertyChanged(IntPtr device, IntPtr propertyKey) {
    // The native key string is turned into a managed string before the handler sees it. The helper
    // is created with true, the same flag that marks other wrappers as owning.
    handleDevicePropertyChanged(new Device(device, false), meldanix.MeldanixStringHelper.newMeldanixStringHelper(propertyKey, true).ToString());
  }

  /// <summary>
  /// Parameter lists for the reflection check. Each must match its handler's signature exactly, or
  /// the override is not found.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(Device) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(Device) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(Device), typeof(DeviceProperty) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(Device), typeof(DeviceProperty) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(Device), typeof(DeviceProperty), typeof(DeviceProperty) };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(Device), typeof(DeviceProperty) };
  private static Type[] swigMethodTypes6 = new Type[] { typeof(Device), typeof(string) };
  /// <summary>
  /// Native-facing callback signatures, with each object passed as a raw pointer.
  /// </summary>
  public delegate void SwigDelegateDeviceObserver_0(IntPtr device);
  public delegate void SwigDelegateDeviceObserver_1(IntPtr device);
  public delegate void SwigDelegateDeviceObserver_2(IntPtr device, IntPtr property);
  public delegate void SwigDelegateDeviceObserver_3(IntPtr device, IntPtr property);
  public delegate void SwigDelegateDeviceObserver_4(IntPtr device, IntPtr property, IntPtr newProperty);
  public delegate void SwigDelegateDeviceObserver_5(IntPtr device, IntPtr newProperty);
  public delegate void SwigDelegateDeviceObserver_6(IntPtr device, IntPtr propertyKey);
  /// <summary>
  /// Holding the delegates in instance fields keeps them from being garbage-collected while native
  /// code still holds the function pointers made from them.
  /// </summary>
  private SwigDelegateDeviceObserver_0 swigDelegate0;
  private SwigDelegateDeviceObserver_1 swigDelegate1;
  private SwigDelegateDeviceObserver_2 swigDelegate2;
  private SwigDelegateDeviceObserver_3 swigDelegate3;
  private SwigDelegateDeviceObserver_4 swigDelegate4;
  private SwigDelegateDeviceObserver_5 swigDelegate5;
  private SwigDelegateDeviceObserver_6 swigDelegate6;
}

}
