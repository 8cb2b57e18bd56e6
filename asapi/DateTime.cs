/*
 * Wraps a native timestamp object that either owns or borrows its native counterpart according to
 * swigCMemOwn. It can be built from a seconds count, with no arguments, or as a copy, and it is
 * read back as a Unix timestamp.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class DateTime : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so subclasses can read or clear it. Dispose deletes the native object only while
  /// this flag is true.
  /// </summary>
  protected bool swigCMemOwn;

  internal DateTime(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DateTime obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DateTime() {
    Dispose();
  }

  /// <summary>
  /// Clears the flag before deleting, zeroes the handle and suppresses the finalizer, all under the
  /// lock, so the native object is deleted at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_DateTime(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The timestamp is a 32-bit signed int, so it is limited to the Int32 range of seconds, and
  /// getUnixTimeStamp returns the same width.
  /// </summary>
  public DateTime(int unixTimeStamp) : this(asapicsharpPINVOKE.new_DateTime__SWIG_0(unixTimeStamp), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public DateTime() : this(asapicsharpPINVOKE.new_DateTime__SWIG_1(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public int getUnixTimeStamp() {
    int ret = asapicsharpPINVOKE.DateTime_getUnixTimeStamp(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorEquals(DateTime rhs) {
    bool ret = asapicsharpPINVOKE.DateTime_operatorEquals(swigCPtr, DateTime.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null other is sent as a zero handle.
  /// </summary>
  public DateTime(DateTime other) : this(asapicsharpPINVOKE.new_DateTime__SWIG_2(DateTime.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
