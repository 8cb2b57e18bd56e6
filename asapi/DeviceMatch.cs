/*
 * Wraps a native DeviceMatch script element that holds capability, locator, module, type, index
 * and required values, and can be built from and written to XML. Every method forwards swigCPtr to
 * a matching asapicsharpPINVOKE function, then rethrows any exception the native side left pending
 * in SWIGPendingException. Strings returned from native code are wrapped in
 * meldanix.MeldanixStringHelper with its owning flag set and converted with ToString. The
 * ScriptElement overrides let base-class references reach this element for messages, equality,
 * association viewing and XML output.
 */
using System;
using System.Runtime.InteropServices;

namespace asapi {
 public class DeviceMatch : ScriptElement {
  private HandleRef swigCPtr;

  /// <summary>
  /// ScriptElement receives the pointer from DeviceMatchUpcast, while swigCPtr keeps the original
  /// for DeviceMatch_ calls; cMemoryOwn true makes Dispose delete the native object.
  /// </summary>
  internal DeviceMatch(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.DeviceMatchUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so calls such as the copy constructor pass a null
  /// pointer instead of dereferencing null.
  /// </summary>
  internal static HandleRef getCPtr(DeviceMatch obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Routing the finalizer through Dispose lets an undisposed owning wrapper still delete its
  /// native object when finalized.
  /// </summary>
  ~DeviceMatch() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // The zero-handle test means a second Dispose deletes nothing; clearing swigCMemOwn first
      // also keeps ScriptElement's Dispose, which reads the same inherited flag, from deleting
      // again.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_DeviceMatch(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // After an explicit Dispose this keeps the finalizer from calling Dispose a second time.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Creates a new native DeviceMatch owned by this wrapper.
  /// </summary>
  public DeviceMatch() : this(asapicsharpPINVOKE.new_DeviceMatch__SWIG_0(), true) {
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// No zero-pointer check is made here, unlike createXmlNode; the result is always wrapped as an
  /// owning DeviceMatch.
  /// </summary>
  public static DeviceMatch createFromXmlNode(SWIGTYPE_p_meldanix__XmlNode deviceNode) {
    DeviceMatch ret = new DeviceMatch(asapicsharpPINVOKE.DeviceMatch_createFromXmlNode(SWIGTYPE_p_meldanix__XmlNode.getCPtr(deviceNode)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// parentDescription is passed to native code, which returns the message; the next two message
  /// methods use the same wrap-and-convert pattern.
  /// </summary>
  public override string getItemNotEnumeratedMessage(string parentDescription) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceMatch_getItemNotEnumeratedMessage(swigCPtr, parentDescription), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string getItemHasNoAssociationsMessage(string parentDescription) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceMatch_getItemHasNoAssociationsMessage(swigCPtr, parentDescription), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string getItemNotAssociatedMessage(string parentDescription) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceMatch_getItemNotAssociatedMessage(swigCPtr, parentDescription), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each setter passes one value to the native object through its own native call and then checks
  /// for a pending exception.
  /// </summary>
  public void setCapabilities(string capabilities) {
    asapicsharpPINVOKE.DeviceMatch_setCapabilities(swigCPtr, capabilities);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setOsLocator(string osLocator) {
    asapicsharpPINVOKE.DeviceMatch_setOsLocator(swigCPtr, osLocator);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setHwLocator(string hwLocator) {
    asapicsharpPINVOKE.DeviceMatch_setHwLocator(swigCPtr, hwLocator);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The value is passed as a string, while the getter required() returns bool.
  /// </summary>
  public void setRequired(string required) {
    asapicsharpPINVOKE.DeviceMatch_setRequired(swigCPtr, required);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setModule(string module) {
    asapicsharpPINVOKE.DeviceMatch_setModule(swigCPtr, module);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setType(string type) {
    asapicsharpPINVOKE.DeviceMatch_setType(swigCPtr, type);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The index is a uint, so negative values can't be passed.
  /// </summary>
  public void setDeviceIndex(uint deviceIndex) {
    asapicsharpPINVOKE.DeviceMatch_setDeviceIndex(swigCPtr, deviceIndex);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public string capabilities() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceMatch_capabilities(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string osLocator() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceMatch_osLocator(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string hwLocator() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceMatch_hwLocator(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Bool and uint results come back directly, without the string helper.
  /// </summary>
  public bool required() {
    bool ret = asapicsharpPINVOKE.DeviceMatch_required(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string module() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceMatch_module(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string type() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceMatch_type(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint deviceIndex() {
    uint ret = asapicsharpPINVOKE.DeviceMatch_deviceIndex(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string toShortString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceMatch_toShortString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceMatch_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The array wrapper is owning, so disposing it deletes the native array.
  /// </summary>
  public override SWIGTYPE_p_meldanix__ManagedArrayTasapi5__ScriptSystemObject_t enumerateSystemObjects() {
    SWIGTYPE_p_meldanix__ManagedArrayTasapi5__ScriptSystemObject_t ret = new SWIGTYPE_p_meldanix__ManagedArrayTasapi5__ScriptSystemObject_t(asapicsharpPINVOKE.DeviceMatch_enumerateSystemObjects(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike enumerateSystemObjects, the element wrapper is non-owning and a zero pointer gives
  /// null, so disposing the result does not delete the native element.
  /// </summary>
  public override SWIGTYPE_p_meldanix__XmlElement createXmlNode() {
    IntPtr cPtr = asapicsharpPINVOKE.DeviceMatch_createXmlNode(swigCPtr);
    SWIGTYPE_p_meldanix__XmlElement ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_meldanix__XmlElement(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// rhs is passed by its ScriptElement pointer, so any ScriptElement subtype can be compared; a
  /// null rhs becomes a zero pointer.
  /// </summary>
  public override bool operatorEquals(ScriptElement rhs) {
    bool ret = asapicsharpPINVOKE.DeviceMatch_operatorEquals(swigCPtr, ScriptElement.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int classId() {
    int ret = asapicsharpPINVOKE.DeviceMatch_classId(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both this and viewAssociationWithTestMatch return void; rhs and viewer go to native code by
  /// pointer, and a null for either becomes a zero pointer.
  /// </summary>
  public override void viewAssociationWith(ScriptElement rhs, AssociationViewer viewer) {
    asapicsharpPINVOKE.DeviceMatch_viewAssociationWith(swigCPtr, ScriptElement.getCPtr(rhs), AssociationViewer.getCPtr(viewer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void viewAssociationWithTestMatch(ScriptElement rhs, AssociationViewer viewer) {
    asapicsharpPINVOKE.DeviceMatch_viewAssociationWithTestMatch(swigCPtr, ScriptElement.getCPtr(rhs), AssociationViewer.getCPtr(viewer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a native object from other's pointer and owns it; a null other passes a zero pointer.
  /// </summary>
  public DeviceMatch(DeviceMatch other) : this(asapicsharpPINVOKE.new_DeviceMatch__SWIG_1(DeviceMatch.getCPtr(other)), true) {
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
