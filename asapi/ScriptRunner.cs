/*
 * Wraps a native script runner obtained through instance(), forwarding each call and rethrowing
 * any exception the native call left pending.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class ScriptRunner : IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ScriptRunner(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ScriptRunner obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScriptRunner() {
    Dispose();
  }

  /// <summary>
  /// The native runner is deleted only when this wrapper owns it, and the wrapper returned by
  /// instance() never does.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_ScriptRunner(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Each call builds a new wrapper around the pointer returned by native code, with ownership
  /// false. Disposing any one of these wrappers never deletes the native runner that the others
  /// still point to.
  /// </summary>
  public static ScriptRunner instance() {
    ScriptRunner ret = new ScriptRunner(asapicsharpPINVOKE.ScriptRunner_instance(), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Parameterless overload. runScript(Script) passes a script pointer in the same call instead,
  /// and a null Script there reaches native code as a zero pointer.
  /// </summary>
  public void runScript() {
    asapicsharpPINVOKE.ScriptRunner_runScript__SWIG_0(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null pScript is passed as a zero pointer through getCPtr.
  /// </summary>
  public void setScript(Script pScript) {
    asapicsharpPINVOKE.ScriptRunner_setScript(swigCPtr, Script.getCPtr(pScript));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void runScript(Script pScript) {
    asapicsharpPINVOKE.ScriptRunner_runScript__SWIG_1(swigCPtr, Script.getCPtr(pScript));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void abort() {
    asapicsharpPINVOKE.ScriptRunner_abort(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// bSilent is passed straight through; clear() calls a separate native overload that takes no
  /// flag.
  /// </summary>
  public void clear(bool bSilent) {
    asapicsharpPINVOKE.ScriptRunner_clear__SWIG_0(swigCPtr, bSilent);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void clear() {
    asapicsharpPINVOKE.ScriptRunner_clear__SWIG_1(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool areTestsRunning() {
    bool ret = asapicsharpPINVOKE.ScriptRunner_areTestsRunning(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when native code reports no current script. Otherwise it returns a non-owning
  /// wrapper, so disposing it leaves the native script alone.
  /// </summary>
  public Script currentScript() {
    IntPtr cPtr = asapicsharpPINVOKE.ScriptRunner_currentScript(swigCPtr);
    Script ret = (cPtr == IntPtr.Zero) ? null : new Script(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
