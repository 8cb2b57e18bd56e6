/*
 * Wraps a native object built either from a test name and a parameter name or from another
 * instance of this class. It deletes that object through Dispose only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace asapi {

public class TestParameterNotPresent : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is protected, so subclasses see the
  /// same flag.
  /// </summary>
  protected bool swigCMemOwn;

  internal TestParameterNotPresent(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TestParameterNotPresent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TestParameterNotPresent() {
    Dispose();
  }

  /// <summary>
  /// Also called by the finalizer. The flag is cleared before the delete, so repeated calls free
  /// the object at most once, and the handle is zeroed either way.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_TestParameterNotPresent(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public TestParameterNotPresent(string test, string parameter) : this(asapicsharpPINVOKE.new_TestParameterNotPresent__SWIG_0(test, parameter), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passing null sends a zero handle to the native constructor through getCPtr.
  /// </summary>
  public TestParameterNotPresent(TestParameterNotPresent other) : this(asapicsharpPINVOKE.new_TestParameterNotPresent__SWIG_1(TestParameterNotPresent.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
