namespace asapi {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The XML form of a script.
/// </summary>
public class XmlScript : ScriptElement {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base keeps the pointer to the ScriptElement part; this class keeps its own to the whole
  /// native script.
  /// </summary>
  internal XmlScript(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.XmlScriptUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(XmlScript obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~XmlScript() {
    Dispose();
  }

  /// <summary>
  /// Clearing the base's shared ownership flag before base.Dispose keeps the native script from
  /// being deleted twice; the base only clears its handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_XmlScript(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public string getName() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.XmlScript_getName(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
