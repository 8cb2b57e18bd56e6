/*
 * Wraps a native script element that holds one string key, adding key access, string forms, XML
 * conversion, equality and a class id on top of ScriptElement. Instances are made empty, copied,
 * or built from an XML node, and each of these owns its native object. Every override forwards to
 * the native function for this class using this class's own pointer.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;

public class ExcludeTestMatch : ScriptElement {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by ExcludeTestMatchUpcast; this wrapper keeps the
  /// unconverted one for its own calls.
  /// </summary>
  internal ExcludeTestMatch(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.ExcludeTestMatchUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ExcludeTestMatch obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ExcludeTestMatch() {
    Dispose();
  }

  /// <summary>
  /// Deletes through this pointer, clears the shared ownership flag first, then lets the base run
  /// its Dispose inside the same lock.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_ExcludeTestMatch(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ExcludeTestMatch() : this(asapicsharpPINVOKE.new_ExcludeTestMatch__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static ExcludeTestMatch createFromXmlNode(SWIGTYPE_p_meldanix__XmlNode testNode) {
    // The node is passed by handle only; a null node becomes a zero pointer, and the new element
    // is owned by the caller.
    ExcludeTestMatch ret = new ExcludeTestMatch(asapicsharpPINVOKE.ExcludeTestMatch_createFromXmlNode(SWIGTYPE_p_meldanix__XmlNode.getCPtr(testNode)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setKey(string key) {
    // The key is marshalled to native code on each call; key() reads it back as a new managed
    // string.
    asapicsharpPINVOKE.ExcludeTestMatch_setKey(swigCPtr, key);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public string key() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ExcludeTestMatch_key(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string toShortString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ExcludeTestMatch_toShortString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ExcludeTestMatch_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_meldanix__XmlElement createXmlNode() {
    IntPtr cPtr = asapicsharpPINVOKE.ExcludeTestMatch_createXmlNode(swigCPtr);
    // Wrapped without ownership, so disposing the result never frees the node; a zero pointer
    // comes back as null.
    SWIGTYPE_p_meldanix__XmlElement ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_meldanix__XmlElement(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool operatorEquals(ScriptElement rhs) {
    // Accepts any ScriptElement; how differing element kinds compare is left to native code.
    bool ret = asapicsharpPINVOKE.ExcludeTestMatch_operatorEquals(swigCPtr, ScriptElement.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int classId() {
    int ret = asapicsharpPINVOKE.ExcludeTestMatch_classId(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The copy is made natively from other's pointer; a null other sends a zero handle.
  /// </summary>
  public ExcludeTestMatch(ExcludeTestMatch other) : this(asapicsharpPINVOKE.new_ExcludeTestMatch__SWIG_1(ExcludeTestMatch.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
