/*
 * Wraps a native property observer behind a pointer handle and lets C# subclasses receive its
 * callbacks. The public constructors create an owned native object and then connect it: every
 * handler a subclass overrides gets a delegate that native code can call. Native calls land in the
 * private SwigDirector methods, which wrap the raw pointers and dispatch to the virtual handle*
 * methods. Calls from C# into those methods go the other way, to native entry points. Native
 * errors come back as pending exceptions and are rethrown after each call.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class PropertyObserver : IDisposable {
  /// <summary>
  /// Native object pointer. HandleRef keeps this wrapper reachable for the length of each native
  /// call it is passed to.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. The public constructors set it to true, and the
  /// internal one takes it from the caller.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Holding the delegates in fields keeps them from being collected while this object lives, so
  /// native code can still call them. A null field means the handler was not overridden.
  /// </summary>
  private SwigDelegatePropertyObserver_0 swigDelegate0;
  private SwigDelegatePropertyObserver_1 swigDelegate1;
  private SwigDelegatePropertyObserver_2 swigDelegate2;
  private SwigDelegatePropertyObserver_3 swigDelegate3;
  
  /// <summary>
  /// Wraps an existing pointer. With cMemoryOwn false, the native object is never deleted from
  /// here.
  /// </summary>
  internal PropertyObserver(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PropertyObserver obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PropertyObserver() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // The ownership flag is cleared before the delete, so a repeated Dispose or a later
      // finalizer run deletes nothing. The handle is zeroed whether or not the object was owned.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_PropertyObserver(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public virtual void handleNewProperty(Device device, DeviceProperty property) {
    // An instance whose exact type is PropertyObserver uses the plain entry point. Any subclass
    // instance uses the SwigExplicitPropertyObserver variant instead.
    if (GetType() == typeof(PropertyObserver))
      asapicsharpPINVOKE.PropertyObserver_handleNewProperty(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property));
    else
      asapicsharpPINVOKE.PropertyObserver_handleNewPropertySwigExplicitPropertyObserver(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property));
    // The native side records a failure as a pending exception. It is thrown here only after the
    // native call has returned.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handlePropertyAboutToBeRemoved(Device device, DeviceProperty property) {
    if (GetType() == typeof(PropertyObserver))
      asapicsharpPINVOKE.PropertyObserver_handlePropertyAboutToBeRemoved(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property));
    else
      asapicsharpPINVOKE.PropertyObserver_handlePropertyAboutToBeRemovedSwigExplicitPropertyObserver(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handlePropertyAboutToBeChanged(Device device, DeviceProperty property, DeviceProperty newProperty) {
    if (GetType() == typeof(PropertyObserver))
      asapicsharpPINVOKE.PropertyObserver_handlePropertyAboutToBeChanged(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property), DeviceProperty.getCPtr(newProperty));
    else
      asapicsharpPINVOKE.PropertyObserver_handlePropertyAboutToBeChangedSwigExplicitPropertyObserver(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property), DeviceProperty.getCPtr(newProperty));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handlePropertyChanged(Device device, DeviceProperty newProperty) {
    if (GetType() == typeof(PropertyObserver))
      asapicsharpPINVOKE.PropertyObserver_handlePropertyChanged(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(newProperty));
    else
      asapicsharpPINVOKE.PropertyObserver_handlePropertyChangedSwigExplicitPropertyObserver(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(newProperty));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public PropertyObserver() : this(asapicsharpPINVOKE.new_PropertyObserver__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    // Connecting runs after the pending-exception check, so a failed native construction never
    // registers callbacks.
    SwigDirectorConnect();
  }

  /// <summary>
  /// A null other is passed to native code as a zero pointer.
  /// </summary>
  public PropertyObserver(PropertyObserver other) : this(asapicsharpPINVOKE.new_PropertyObserver__SWIG_1(PropertyObserver.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public delegate void SwigDelegatePropertyObserver_0(IntPtr device, IntPtr property);
  public delegate void SwigDelegatePropertyObserver_1(IntPtr device, IntPtr property);
  public delegate void SwigDelegatePropertyObserver_2(IntPtr device, IntPtr property, IntPtr newProperty);
  public delegate void SwigDelegatePropertyObserver_3(IntPtr device, IntPtr newProperty);

  /// <summary>
  /// Example: a subclass that overrides only handlePropertyChanged gets swigDelegate3 set. The
  /// other three delegates stay null and are passed as null.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("handleNewProperty", swigMethodTypes0))
      swigDelegate0 = new SwigDelegatePropertyObserver_0(SwigDirectorhandleNewProperty);
    if (SwigDerivedClassHasMethod("handlePropertyAboutToBeRemoved", swigMethodTypes1))
      swigDelegate1 = new SwigDelegatePropertyObserver_1(SwigDirectorhandlePropertyAboutToBeRemoved);
    if (SwigDerivedClassHasMethod("handlePropertyAboutToBeChanged", swigMethodTypes2))
      swigDelegate2 = new SwigDelegatePropertyObserver_2(SwigDirectorhandlePropertyAboutToBeChanged);
    if (SwigDerivedClassHasMethod("handlePropertyChanged", swigMethodTypes3))
      swigDelegate3 = new SwigDelegatePropertyObserver_3(SwigDirectorhandlePropertyChanged);
    asapicsharpPINVOKE.PropertyObserver_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // The lookup uses the exact parameter types, so it returns the most-derived declaration of
    // that signature. If nothing overrides it, DeclaringType is PropertyObserver itself,
    // IsSubclassOf returns false, and no delegate is made.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, 
          System.Reflection.BindingFlags.Public | 
          System.Reflection.BindingFlags.Instance| 
          System.Reflection.BindingFlags.NonPublic, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(PropertyObserver));
    return hasDerivedMethod;
  }

  private void SwigDirectorhandleNewProperty(IntPtr device, IntPtr property) {
    // The wrappers are created with ownership false, so disposing them leaves the native device
    // and property alone.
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

  /// <summary>
  /// The parameter lists used to pick out each handler's signature. Arrays 0, 1 and 3 hold the same
  /// types but are paired with different method names.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(Device), typeof(DeviceProperty) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(Device), typeof(DeviceProperty) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(Device), typeof(DeviceProperty), typeof(DeviceProperty) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(Device), typeof(DeviceProperty) };
}

}
