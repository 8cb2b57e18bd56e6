/*
 * Wraps a native visitor of profiling change events so that managed subclasses can receive them. A
 * constructor creates the native object and takes ownership of it. It then uses reflection to find
 * which of the ten visit and exit methods a subclass declares, and hands a delegate for each of
 * those to the native side. Native calls come in through the private SwigDirector methods, which
 * wrap the raw pointer and dispatch to the virtual method. Managed calls go out through the
 * asapicsharpPINVOKE entry points; each visit method and constructor rethrows any pending native
 * exception afterwards.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class IProfilingChangeVisitor : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the whole P/Invoke call that receives it, so the
  /// finalizer cannot delete the native object in the middle of that call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object; it is protected so that subclass
  /// Dispose code can read and clear the same flag.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer. With cMemoryOwn false, Dispose leaves the native object
  /// alone, and that is how the callback wrappers below are built.
  /// </summary>
  internal IProfilingChangeVisitor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IProfilingChangeVisitor obj) {
    // A null wrapper maps to a zero pointer, so native code receives a null pointer instead of a
    // NullReferenceException being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer reaches the same Dispose, so an owning wrapper that was never disposed still
  /// frees its native object when it is collected.
  /// </summary>
  ~IProfilingChangeVisitor() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serialises Dispose calls on this instance. Ownership is cleared before the delete,
    // so a repeated Dispose finds the flag false and never deletes twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_IProfilingChangeVisitor(swigCPtr);
      }
      // The handle is zeroed even for non-owning wrappers, so afterwards getCPtr returns a zero
      // pointer.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Order matters: a native-side failure is rethrown before SwigDirectorConnect runs, so callbacks
  /// are only registered on an object that was created successfully.
  /// </summary>
  public IProfilingChangeVisitor() : this(asapicsharpPINVOKE.new_IProfilingChangeVisitor__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public virtual void visitDeviceAdded(DeviceAdded change) {
    // The choice depends only on the exact runtime type. A plain IProfilingChangeVisitor uses the
    // ordinary entry point, while any subclass instance, even one calling base.visitDeviceAdded,
    // uses the SwigExplicit one. The same choice is made in each visit and exit method below.
    if (this.GetType() == typeof(IProfilingChangeVisitor)) asapicsharpPINVOKE.IProfilingChangeVisitor_visitDeviceAdded(swigCPtr, DeviceAdded.getCPtr(change)); else asapicsharpPINVOKE.IProfilingChangeVisitor_visitDeviceAddedSwigExplicitIProfilingChangeVisitor(swigCPtr, DeviceAdded.getCPtr(change));
    // Any exception recorded while the native call ran is thrown here, after that call has
    // returned.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void visitDeviceRemoved(DeviceRemoved change) {
    if (this.GetType() == typeof(IProfilingChangeVisitor)) asapicsharpPINVOKE.IProfilingChangeVisitor_visitDeviceRemoved(swigCPtr, DeviceRemoved.getCPtr(change)); else asapicsharpPINVOKE.IProfilingChangeVisitor_visitDeviceRemovedSwigExplicitIProfilingChangeVisitor(swigCPtr, DeviceRemoved.getCPtr(change));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void visitDeviceChanged(DeviceChanged change) {
    if (this.GetType() == typeof(IProfilingChangeVisitor)) asapicsharpPINVOKE.IProfilingChangeVisitor_visitDeviceChanged(swigCPtr, DeviceChanged.getCPtr(change)); else asapicsharpPINVOKE.IProfilingChangeVisitor_visitDeviceChangedSwigExplicitIProfilingChangeVisitor(swigCPtr, DeviceChanged.getCPtr(change));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes the same DeviceChanged type as visitDeviceChanged; only the method name tells the two
  /// apart, both here and in the reflection lookup.
  /// </summary>
  public virtual void exitDeviceChanged(DeviceChanged change) {
    if (this.GetType() == typeof(IProfilingChangeVisitor)) asapicsharpPINVOKE.IProfilingChangeVisitor_exitDeviceChanged(swigCPtr, DeviceChanged.getCPtr(change)); else asapicsharpPINVOKE.IProfilingChangeVisitor_exitDeviceChangedSwigExplicitIProfilingChangeVisitor(swigCPtr, DeviceChanged.getCPtr(change));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void visitGenericDeviceChanged(GenericDeviceChanged change) {
    if (this.GetType() == typeof(IProfilingChangeVisitor)) asapicsharpPINVOKE.IProfilingChangeVisitor_visitGenericDeviceChanged(swigCPtr, GenericDeviceChanged.getCPtr(change)); else asapicsharpPINVOKE.IProfilingChangeVisitor_visitGenericDeviceChangedSwigExplicitIProfilingChangeVisitor(swigCPtr, GenericDeviceChanged.getCPtr(change));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void exitGenericDeviceChanged(GenericDeviceChanged change) {
    if (this.GetType() == typeof(IProfilingChangeVisitor)) asapicsharpPINVOKE.IProfilingChangeVisitor_exitGenericDeviceChanged(swigCPtr, GenericDeviceChanged.getCPtr(change)); else asapicsharpPINVOKE.IProfilingChangeVisitor_exitGenericDeviceChangedSwigExplicitIProfilingChangeVisitor(swigCPtr, GenericDeviceChanged.getCPtr(change));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void visitDeviceMoved(DeviceMoved change) {
    if (this.GetType() == typeof(IProfilingChangeVisitor)) asapicsharpPINVOKE.IProfilingChangeVisitor_visitDeviceMoved(swigCPtr, DeviceMoved.getCPtr(change)); else asapicsharpPINVOKE.IProfilingChangeVisitor_visitDeviceMovedSwigExplicitIProfilingChangeVisitor(swigCPtr, DeviceMoved.getCPtr(change));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void visitGenericDeviceAdded(GenericDeviceAdded change) {
    if (this.GetType() == typeof(IProfilingChangeVisitor)) asapicsharpPINVOKE.IProfilingChangeVisitor_visitGenericDeviceAdded(swigCPtr, GenericDeviceAdded.getCPtr(change)); else asapicsharpPINVOKE.IProfilingChangeVisitor_visitGenericDeviceAddedSwigExplicitIProfilingChangeVisitor(swigCPtr, GenericDeviceAdded.getCPtr(change));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void visitGenericDeviceRemoved(GenericDeviceRemoved change) {
    if (this.GetType() == typeof(IProfilingChangeVisitor)) asapicsharpPINVOKE.IProfilingChangeVisitor_visitGenericDeviceRemoved(swigCPtr, GenericDeviceRemoved.getCPtr(change)); else asapicsharpPINVOKE.IProfilingChangeVisitor_visitGenericDeviceRemovedSwigExplicitIProfilingChangeVisitor(swigCPtr, GenericDeviceRemoved.getCPtr(change));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void visitPropertyChanged(PropertyChanged change) {
    if (this.GetType() == typeof(IProfilingChangeVisitor)) asapicsharpPINVOKE.IProfilingChangeVisitor_visitPropertyChanged(swigCPtr, PropertyChanged.getCPtr(change)); else asapicsharpPINVOKE.IProfilingChangeVisitor_visitPropertyChangedSwigExplicitIProfilingChangeVisitor(swigCPtr, PropertyChanged.getCPtr(change));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Makes a native copy from other's pointer; a null other passes a zero pointer. The copy is
  /// owned and gets its own director registration, based on this instance's runtime type rather
  /// than other's.
  /// </summary>
  public IProfilingChangeVisitor(IProfilingChangeVisitor other) : this(asapicsharpPINVOKE.new_IProfilingChangeVisitor__SWIG_1(IProfilingChangeVisitor.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Each delegate is created only when a subclass declares that method, and the rest stay null.
  /// For example, a subclass that overrides only visitDeviceMoved sets swigDelegate6 and passes
  /// nine nulls plus that delegate, in seventh position, to director_connect.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("visitDeviceAdded", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIProfilingChangeVisitor_0(SwigDirectorvisitDeviceAdded);
    if (SwigDerivedClassHasMethod("visitDeviceRemoved", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIProfilingChangeVisitor_1(SwigDirectorvisitDeviceRemoved);
    if (SwigDerivedClassHasMethod("visitDeviceChanged", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateIProfilingChangeVisitor_2(SwigDirectorvisitDeviceChanged);
    if (SwigDerivedClassHasMethod("exitDeviceChanged", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateIProfilingChangeVisitor_3(SwigDirectorexitDeviceChanged);
    if (SwigDerivedClassHasMethod("visitGenericDeviceChanged", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateIProfilingChangeVisitor_4(SwigDirectorvisitGenericDeviceChanged);
    if (SwigDerivedClassHasMethod("exitGenericDeviceChanged", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateIProfilingChangeVisitor_5(SwigDirectorexitGenericDeviceChanged);
    if (SwigDerivedClassHasMethod("visitDeviceMoved", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateIProfilingChangeVisitor_6(SwigDirectorvisitDeviceMoved);
    if (SwigDerivedClassHasMethod("visitGenericDeviceAdded", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateIProfilingChangeVisitor_7(SwigDirectorvisitGenericDeviceAdded);
    if (SwigDerivedClassHasMethod("visitGenericDeviceRemoved", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateIProfilingChangeVisitor_8(SwigDirectorvisitGenericDeviceRemoved);
    if (SwigDerivedClassHasMethod("visitPropertyChanged", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateIProfilingChangeVisitor_9(SwigDirectorvisitPropertyChanged);
    // The argument order must match the delegate indices 0 to 9 and the swigMethodTypes arrays;
    // reordering any of them would route a native callback to the wrong method.
    asapicsharpPINVOKE.IProfilingChangeVisitor_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9);
  }

  /// <summary>
  /// Looks the method up among public and non-public instance members of the runtime type, with
  /// exactly the given parameter types. It then checks whether the declaring type is a strict
  /// subclass. On a plain IProfilingChangeVisitor the declaring type is the class itself,
  /// IsSubclassOf of a type with itself is false, and so no delegate is made.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IProfilingChangeVisitor));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Wraps the pointer with the ownership flag false, the flag that in the constructors here stops
  /// Dispose from deleting the native object, then dispatches virtually to the override. The
  /// SwigDirector methods below work the same way.
  /// </summary>
  private void SwigDirectorvisitDeviceAdded(IntPtr change) {
    visitDeviceAdded(new DeviceAdded(change, false));
  }

  private void SwigDirectorvisitDeviceRemoved(IntPtr change) {
    visitDeviceRemoved(new DeviceRemoved(change, false));
  }

  private void SwigDirectorvisitDeviceChanged(IntPtr change) {
    visitDeviceChanged(new DeviceChanged(change, false));
  }

  private void SwigDirectorexitDeviceChanged(IntPtr change) {
    exitDeviceChanged(new DeviceChanged(change, false));
  }

  private void SwigDirectorvisitGenericDeviceChanged(IntPtr change) {
    visitGenericDeviceChanged(new GenericDeviceChanged(change, false));
  }

  private void SwigDirectorexitGenericDeviceChanged(IntPtr change) {
    exitGenericDeviceChanged(new GenericDeviceChanged(change, false));
  }

  private void SwigDirectorvisitDeviceMoved(IntPtr change) {
    visitDeviceMoved(new DeviceMoved(change, false));
  }

  private void SwigDirectorvisitGenericDeviceAdded(IntPtr change) {
    visitGenericDeviceAdded(new GenericDeviceAdded(change, false));
  }

  private void SwigDirectorvisitGenericDeviceRemoved(IntPtr change) {
    visitGenericDeviceRemoved(new GenericDeviceRemoved(change, false));
  }

  private void SwigDirectorvisitPropertyChanged(IntPtr change) {
    visitPropertyChanged(new PropertyChanged(change, false));
  }

  /// <summary>
  /// Kept in fields so that each delegate handed to native code stays reachable, and so still
  /// callable, for as long as this wrapper is alive.
  /// </summary>
  private SwigDelegateIProfilingChangeVisitor_0 swigDelegate0;
  private SwigDelegateIProfilingChangeVisitor_1 swigDelegate1;
  private SwigDelegateIProfilingChangeVisitor_2 swigDelegate2;
  private SwigDelegateIProfilingChangeVisitor_3 swigDelegate3;
  private SwigDelegateIProfilingChangeVisitor_4 swigDelegate4;
  private SwigDelegateIProfilingChangeVisitor_5 swigDelegate5;
  private SwigDelegateIProfilingChangeVisitor_6 swigDelegate6;
  private SwigDelegateIProfilingChangeVisitor_7 swigDelegate7;
  private SwigDelegateIProfilingChangeVisitor_8 swigDelegate8;
  private SwigDelegateIProfilingChangeVisitor_9 swigDelegate9;

  /// <summary>
  /// Parameter type lists for the reflection lookup; entry i belongs to delegate i. Entries 2 and 3
  /// match, as do 4 and 5, because each visit and exit pair takes the same change type.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(DeviceAdded) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(DeviceRemoved) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(DeviceChanged) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(DeviceChanged) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(GenericDeviceChanged) };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(GenericDeviceChanged) };
  private static Type[] swigMethodTypes6 = new Type[] { typeof(DeviceMoved) };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(GenericDeviceAdded) };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(GenericDeviceRemoved) };
  private static Type[] swigMethodTypes9 = new Type[] { typeof(PropertyChanged) };
  /// <summary>
  /// Callback signatures used by native code: each receives the raw change pointer, which the
  /// matching SwigDirector method wraps.
  /// </summary>
  public delegate void SwigDelegateIProfilingChangeVisitor_0(IntPtr change);
  public delegate void SwigDelegateIProfilingChangeVisitor_1(IntPtr change);
  public delegate void SwigDelegateIProfilingChangeVisitor_2(IntPtr change);
  public delegate void SwigDelegateIProfilingChangeVisitor_3(IntPtr change);
  public delegate void SwigDelegateIProfilingChangeVisitor_4(IntPtr change);
  public delegate void SwigDelegateIProfilingChangeVisitor_5(IntPtr change);
  public delegate void SwigDelegateIProfilingChangeVisitor_6(IntPtr change);
  public delegate void SwigDelegateIProfilingChangeVisitor_7(IntPtr change);
  public delegate void SwigDelegateIProfilingChangeVisitor_8(IntPtr change);
  public delegate void SwigDelegateIProfilingChangeVisitor_9(IntPtr change);
}

}
