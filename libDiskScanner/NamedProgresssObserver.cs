/*
 * Delivers progress updates from native code to managed code with the same callback pattern as
 * NamedDiskScannerObserver, carrying ProgressObserverData instead of scan results. Construction
 * creates the native observer and connects a delegate only if a subclass overrides ReceiveData.
 * Each native call is then wrapped as a borrowed ProgressObserverData and passed to that override.
 */
namespace libDiskScanner {

using System;
using System.Runtime.InteropServices;

public class NamedProgresssObserver : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal NamedProgresssObserver(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(NamedProgresssObserver obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~NamedProgresssObserver() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DiskScannerCSharpPINVOKE.delete_NamedProgresssObserver(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public NamedProgresssObserver() : this(DiskScannerCSharpPINVOKE.new_NamedProgresssObserver(), true) {
    // This runs after the base constructor call has produced swigCPtr, which the connect call
    // needs.
    SwigDirectorConnect();
  }

  public virtual void ReceiveData(ProgressObserverData data) {
    DiskScannerCSharpPINVOKE.NamedProgresssObserver_ReceiveData(swigCPtr, ProgressObserverData.getCPtr(data));
  }

  public delegate void SwigDelegateNamedProgresssObserver_0(IntPtr data);

  /// <summary>
  /// The field keeps the delegate alive for as long as this wrapper is reachable, so native code
  /// can keep calling it.
  /// </summary>
  private SwigDelegateNamedProgresssObserver_0 swigDelegate0;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("ReceiveData", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateNamedProgresssObserver_0(SwigDirectorReceiveData);
    // With no override found, swigDelegate0 is still null when it is passed here.
    DiskScannerCSharpPINVOKE.NamedProgresssObserver_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Finds the instance ReceiveData, public or not, with exactly one ProgressObserverData
    // parameter, on the runtime type.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(NamedProgresssObserver));
    return hasDerivedMethod;
  }

  private void SwigDirectorReceiveData(IntPtr data) {
    // The pointer is wrapped without ownership, so disposing the wrapper inside an override leaves
    // the native progress data alone.
    ReceiveData(new ProgressObserverData(data, false));
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(ProgressObserverData) };
}

}
