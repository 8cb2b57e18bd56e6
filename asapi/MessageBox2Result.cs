/*
 * Wraps a native message-box result: a return code that is set and read through returnValue, plus
 * an input string that can only be set. The default constructor makes a new owned native result
 * and the copy constructor clones one. Dispose or the finalizer deletes the native result when
 * this wrapper owns it.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class MessageBox2Result : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MessageBox2Result(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MessageBox2Result obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MessageBox2Result() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_MessageBox2Result(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public MessageBox2Result() : this(asapicsharpPINVOKE.new_MessageBox2Result__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public MessageBox2Result(MessageBox2Result src) : this(asapicsharpPINVOKE.new_MessageBox2Result__SWIG_1(MessageBox2Result.getCPtr(src)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public MessageBox2_Returns returnValue {
    set {
      // The code crosses the native boundary as an int, with no range check on either side of the
      // cast.
      asapicsharpPINVOKE.MessageBox2Result_returnValue_set(swigCPtr, (int)value);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      MessageBox2_Returns ret = (MessageBox2_Returns)asapicsharpPINVOKE.MessageBox2Result_returnValue_get(swigCPtr);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The input can only be written from this class, since no getter is exposed. The string is
  /// passed to native code as given, including null.
  /// </summary>
  public void setInput(string input) {
    asapicsharpPINVOKE.MessageBox2Result_setInput(swigCPtr, input);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
