/*
 * Lets managed code receive scan results from native code through a callback. The constructor
 * creates the native observer and then registers a delegate, but only if a subclass overrides
 * ReceiveData. Native calls arrive in SwigDirectorReceiveData, which wraps the raw pointer as a
 * borrowed DiskScannerObserverData and dispatches to the override. With no override, a null
 * delegate is registered, and calling ReceiveData forwards to the native implementation.
 */
namespace libDiskScanner {

using System;
using System.Runtime.InteropServices;

public class NamedDiskScannerObserver : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal NamedDiskScannerObserver(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(NamedDiskScannerObserver obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~NamedDiskScannerObserver() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DiskScannerCSharpPINVOKE.delete_NamedDiskScannerObserver(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public NamedDiskScannerObserver() : this(DiskScannerCSharpPINVOKE.new_NamedDiskScannerObserver(), true) {
    // This must run after the native object exists, because it passes swigCPtr to the connect
    // call.
    SwigDirectorConnect();
  }

  public virtual void ReceiveData(DiskScannerObserverData data) {
    DiskScannerCSharpPINVOKE.NamedDiskScannerObserver_ReceiveData(swigCPtr, DiskScannerObserverData.getCPtr(data));
  }

  public delegate void SwigDelegateNamedDiskScannerObserver_0(IntPtr data);

  /// <summary>
  /// Kept in a field so the delegate stays reachable while native code may still call it.
  /// </summary>
  private SwigDelegateNamedDiskScannerObserver_0 swigDelegate0;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("ReceiveData", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateNamedDiskScannerObserver_0(SwigDirectorReceiveData);
    DiskScannerCSharpPINVOKE.NamedDiskScannerObserver_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // True only when the ReceiveData found is declared in a class derived from this one, so the
    // base method on its own registers no callback.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(NamedDiskScannerObserver));
    return hasDerivedMethod;
  }

  private void SwigDirectorReceiveData(IntPtr data) {
    // Borrowed wrapper (false): the data belongs to the native caller, so disposing it does not
    // free the data and an override should not keep it past the call.
    ReceiveData(new DiskScannerObserverData(data, false));
  }

  /// <summary>
  /// The parameter list used by reflection to match exactly the
  /// ReceiveData(DiskScannerObserverData) overload.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(DiskScannerObserverData) };
}

}
