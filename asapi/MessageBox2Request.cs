/*
 * Wraps a native message-box request that describes the box to show. Its message and title are
 * read-only, while type, option, look and modal can be read and written. Each property converts
 * between the managed enum and an int on every access, so the values live only in the native
 * object and nothing is cached here. Instances come from copying an existing request, either a
 * native one or another wrapper. The observer callback also creates them, as wrappers without
 * ownership.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class MessageBox2Request : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True for instances made by either public constructor, which this wrapper must delete. Wrappers
  /// made in the observer callback pass false.
  /// </summary>
  protected bool swigCMemOwn;

  internal MessageBox2Request(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MessageBox2Request obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MessageBox2Request() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Deletion needs both a live handle and ownership. Clearing swigCMemOwn first stops a
      // repeated call from deleting again.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_MessageBox2Request(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public MessageBox2Request(SWIGTYPE_p_meldanix__MessageBox2Request src) : this(asapicsharpPINVOKE.new_MessageBox2Request__SWIG_0(SWIGTYPE_p_meldanix__MessageBox2Request.getCPtr(src)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies src into a new native request owned by this wrapper. A null src reaches native code as
  /// a zero pointer through getCPtr.
  /// </summary>
  public MessageBox2Request(MessageBox2Request src) : this(asapicsharpPINVOKE.new_MessageBox2Request__SWIG_1(MessageBox2Request.getCPtr(src)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public string getMessage() {
    // Each call fetches a fresh native string and converts it; no managed copy is kept between
    // calls.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.MessageBox2Request_getMessage(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getTitle() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.MessageBox2Request_getTitle(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MessageBox2_Types type {
    set {
      // The enum is sent as its int value, and no range check is made here.
      asapicsharpPINVOKE.MessageBox2Request_type_set(swigCPtr, (int)value);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // Nothing checks that the native int names a defined member, so an unknown value such as 42
      // comes back as an unnamed MessageBox2_Types value.
      MessageBox2_Types ret = (MessageBox2_Types)asapicsharpPINVOKE.MessageBox2Request_type_get(swigCPtr);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public MessageBox2_Options option {
    set {
      asapicsharpPINVOKE.MessageBox2Request_option_set(swigCPtr, (int)value);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      MessageBox2_Options ret = (MessageBox2_Options)asapicsharpPINVOKE.MessageBox2Request_option_get(swigCPtr);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public MessageBox2_Looks look {
    set {
      asapicsharpPINVOKE.MessageBox2Request_look_set(swigCPtr, (int)value);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      MessageBox2_Looks ret = (MessageBox2_Looks)asapicsharpPINVOKE.MessageBox2Request_look_get(swigCPtr);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool modal {
    set {
      asapicsharpPINVOKE.MessageBox2Request_modal_set(swigCPtr, value);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = asapicsharpPINVOKE.MessageBox2Request_modal_get(swigCPtr);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
