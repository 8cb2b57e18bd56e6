/*
 * Wraps a native property-change object as a subclass of ISystemInformationChange, and releases
 * that object in its own Dispose before passing on to the base.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class IPropertyChange : ISystemInformationChange {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer while this class keeps the original, so each level holds
  /// its own view of one native object.
  /// </summary>
  internal IPropertyChange(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.IPropertyChangeUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IPropertyChange obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPropertyChange() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // swigCMemOwn is the inherited flag, so it is already false by the time base.Dispose runs
      // below.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_IPropertyChange(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public IPropertyChange() : this(asapicsharpPINVOKE.new_IPropertyChange__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public IPropertyChange(IPropertyChange other) : this(asapicsharpPINVOKE.new_IPropertyChange__SWIG_1(IPropertyChange.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
