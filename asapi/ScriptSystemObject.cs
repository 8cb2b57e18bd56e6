/*
 * Base wrapper for native script-system objects. It holds the native handle and ownership flag and
 * defines the virtual operations that subclasses such as BenchmarkToRun override with their own
 * native entry points. Association queries come in two pairs: a can-check and a get for a general
 * association, and a can-check and a get for a default association. Each get returns an owning
 * TestRunSpec. Each call checks SWIGPendingException afterwards and rethrows any native error.
 */
namespace asapi {
using System;
using System.Runtime.InteropServices;

public class ScriptSystemObject : IDisposable {
  /// <summary>
  /// Handle holding the upcast pointer when a subclass constructs this object.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Shared ownership flag; subclasses clear it before calling this Dispose so the object is
  /// deleted only once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores the flag before the handle; both are read together in Dispose.
  /// </summary>
  internal ScriptSystemObject(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ScriptSystemObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScriptSystemObject() {
    Dispose();
  }

  /// <summary>
  /// Called last by overriding Dispose methods. It deletes through delete_ScriptSystemObject only
  /// if ownership was still set, and it always resets the handle and suppresses finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_ScriptSystemObject(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public virtual string guid() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ScriptSystemObject_guid(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ApiWrapper getAsapiObject() {
    IntPtr cPtr = asapicsharpPINVOKE.ScriptSystemObject_getAsapiObject(swigCPtr);
    // The base version returns a plain ApiWrapper view without ownership; BenchmarkToRun overrides
    // it to return a Test.
    ApiWrapper ret = (cPtr == IntPtr.Zero) ? null : new ApiWrapper(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ScriptElement sourceScriptElement() {
    IntPtr cPtr = asapicsharpPINVOKE.ScriptSystemObject_sourceScriptElement(swigCPtr);
    ScriptElement ret = (cPtr == IntPtr.Zero) ? null : new ScriptElement(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool canAssociateWith(ScriptSystemObject rhs) {
    bool ret = asapicsharpPINVOKE.ScriptSystemObject_canAssociateWith(swigCPtr, ScriptSystemObject.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Paired with getAssociationWithDefault, in the same way that canAssociateWith pairs with
  /// getAssociationWith.
  /// </summary>
  public virtual bool canAssociateWithDefault(ScriptSystemObject rhs) {
    bool ret = asapicsharpPINVOKE.ScriptSystemObject_canAssociateWithDefault(swigCPtr, ScriptSystemObject.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual TestRunSpec getAssociationWith(ScriptSystemObject rhs) {
    // The TestRunSpec wrapper owns its native result, so the caller should dispose it.
    TestRunSpec ret = new TestRunSpec(asapicsharpPINVOKE.ScriptSystemObject_getAssociationWith(swigCPtr, ScriptSystemObject.getCPtr(rhs)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual TestRunSpec getAssociationWithDefault(ScriptSystemObject rhs) {
    TestRunSpec ret = new TestRunSpec(asapicsharpPINVOKE.ScriptSystemObject_getAssociationWithDefault(swigCPtr, ScriptSystemObject.getCPtr(rhs)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool hasDefaultAssociations() {
    bool ret = asapicsharpPINVOKE.ScriptSystemObject_hasDefaultAssociations(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SWIGTYPE_p_meldanix__ManagedArrayTasapi5__TestRunSpec_t getDefaultAssociations() {
    // The returned array wrapper is owning; hasDefaultAssociations gives a separate boolean check.
    SWIGTYPE_p_meldanix__ManagedArrayTasapi5__TestRunSpec_t ret = new SWIGTYPE_p_meldanix__ManagedArrayTasapi5__TestRunSpec_t(asapicsharpPINVOKE.ScriptSystemObject_getDefaultAssociations(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int classId() {
    // Virtual so each subclass reports the identifier from its own native entry point.
    int ret = asapicsharpPINVOKE.ScriptSystemObject_classId(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
