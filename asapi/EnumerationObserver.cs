namespace asapi {
  using System;
  using System.Runtime.InteropServices;
  /// <summary><para>A class we use to observe enumeration events in the passed in Filter.</para></summary>
  /// <seealso cref="asapi::DeviceManager"/>
  public class EnumerationObserver : IDisposable {
    /// <summary>
    /// HandleRef keeps this wrapper reachable for the length of each native call. Without it, the
    /// finalizer could delete the native object while a call is still using it.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// Protected so subclasses can see ownership, but only Dispose should clear it.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// cMemoryOwn decides whether Dispose deletes the native object. Pass false for pointers whose
    /// lifetime the native side manages.
    /// </summary>
    internal EnumerationObserver(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null observer becomes a null native pointer rather than throwing. Whether the native side
    /// accepts that depends on the call.
    /// </summary>
    internal static HandleRef getCPtr(EnumerationObserver obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// A finalizer that reaches Dispose deletes the native object only if this wrapper still owns
    /// it.
    /// </summary>
    ~EnumerationObserver() {
      Dispose();
    }
    
    /// <summary>
    /// Call to free up resources used during device enumeration.
    /// </summary>
    public virtual void Dispose() {
      // The lock keeps an explicit Dispose and a concurrent call on the same instance from both
      // passing the ownership check.
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          // Ownership is cleared before the delete, so a repeated Dispose never deletes twice.
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_EnumerationObserver(swigCPtr);
        }
        // The handle is reset even when this wrapper did not own the native object. Later native
        // calls through this instance then receive a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
        // After Dispose, the finalizer has nothing left to release.
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// Implement this member function in order to receive notifications when all Device
    /// enumeration is complete.<br><br>
    /// <b>This call may be made from any thread context.</b>
    /// </summary>
    public virtual void handleDeviceEnumerationCompleted(string module, uint devicesEnumerated, double seconds) {
      // Unlike the notifications that take native objects, these four enumeration-result
      // notifications call the same native entry whether or not the instance is a subclass.
      asapicsharpPINVOKE.EnumerationObserver_handleDeviceEnumerationCompleted(swigCPtr, module, devicesEnumerated, seconds);
      // Errors raised on the native side during the call are stored rather than thrown across the
      // boundary. They are rethrown here once control is back in managed code. The same check
      // follows every native call in this class.
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();    
    }

    /// <summary>
    /// Implement this member function in order to receive notifications when Device
    /// enumeration failed.<br><br>
    /// This function will be called for any type of error that would cause the Filter's
    /// run function to fail.<br><br>
    /// <b>This call may be made from any thread context.</b>
    /// </summary>
    public virtual void handleDeviceEnumerationFailed(string module, string details, double seconds) {
      asapicsharpPINVOKE.EnumerationObserver_handleDeviceEnumerationFailed(swigCPtr, module, details, seconds);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();    
    }

    /// <summary>
    /// Implement this member function in order to receive notifications when all Test
    /// enumeration is complete.<br><br>
    /// <b>This call may be made from any thread context.</b>
    /// </summary>
    public virtual void handleTestEnumerationCompleted(string module, uint testsEnumerated, double seconds) {
      asapicsharpPINVOKE.EnumerationObserver_handleTestEnumerationCompleted(swigCPtr, module, testsEnumerated, seconds);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();    
    }

    /// <summary>
    /// Implement this member function in order to receive notifications when Test
    /// enumeration failed.<br><br>
    /// This function will be called for any type of error that would cause the Filter's
    /// run function to fail.<br><br>
    /// <b>This call may be made from any thread context.</b>
    /// </summary>
    public virtual void handleTestEnumerationFailed(string module, string details, double seconds) {
      asapicsharpPINVOKE.EnumerationObserver_handleTestEnumerationFailed(swigCPtr, module, details, seconds);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();    
    }

    /// <summary>
    /// Implement this member function in order to receive alert notifications from the
    /// creating Filter.<br><br>
    /// This function will be called any time any device or test in the Filter's collection
    /// posts an alert.<br><br>
    /// <b>This call may be made from any thread context, sometimes the enumeration
    /// thread.  Please ensure thread safety in this and any other callbacks in this
    /// section.</b>
    /// </summary>
    public virtual void handleAlert(Alert alert) {
      // Base instances call the native virtual entry. Derived instances call the explicit entry,
      // which runs the native base implementation directly; going through native virtual dispatch
      // would reach the director, which calls the C# override again. A subclass calling
      // base.handleAlert would then recurse without end.
      if (GetType() == typeof(EnumerationObserver))
        asapicsharpPINVOKE.EnumerationObserver_handleAlert(swigCPtr, Alert.getCPtr(alert));
      else
        asapicsharpPINVOKE.EnumerationObserver_handleAlertSwigExplicitEnumerationObserver(swigCPtr, Alert.getCPtr(alert));
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Implement this member function in order to receive notifications that a new Device
    /// was added to the collection.<br><br>
    /// This function will be called any time any device is added to the Filter's
    /// collection, generally once per Device during initial enumeration or when new
    /// devices become available as dynamic changes within the Filter.<br><br>
    /// <b>This call may be made from any thread context, sometimes the enumeration
    /// thread.  Please ensure thread safety in this and any other callbacks in this
    /// section.</b>
    /// </summary>
    public virtual void handleNewDevice(Device device) {
      // Same base/derived split as handleAlert, and for the same reason. Every notification below
      // that takes a Device, DeviceProperty, Alert or bool follows this pattern.
      if (GetType() == typeof(EnumerationObserver))
        asapicsharpPINVOKE.EnumerationObserver_handleNewDevice(swigCPtr, Device.getCPtr(device));
      else
        asapicsharpPINVOKE.EnumerationObserver_handleNewDeviceSwigExplicitEnumerationObserver(swigCPtr, Device.getCPtr(device));
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Implement this member function in order to receive notifications that a Device is
    /// about to be removed to the collection.<br><br>
    /// This function will be called any time any Device is about to be removed from the
    /// Filter, generally only during enumeration events or Device close operations.<br><br>
    /// <b>This call may be made from any thread context, sometimes the enumeration
    /// thread.  Please ensure thread safety in this and any other callbacks in this
    /// section. The device will still be open when this function is called.  This can be
    /// used to safely stop a device thread before freeing the device programatically with
    /// a c++ wrapped enumerator.</b>
    /// </summary>
    public virtual void handleDeviceAboutToBeRemoved(Device device) {
      if (GetType() == typeof(EnumerationObserver))
        asapicsharpPINVOKE.EnumerationObserver_handleDeviceAboutToBeRemoved(swigCPtr, Device.getCPtr(device));
      else
        asapicsharpPINVOKE.EnumerationObserver_handleDeviceAboutToBeRemovedSwigExplicitEnumerationObserver(swigCPtr, Device.getCPtr(device));
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Implement this member function in order to receive notifications that a Device was
    /// removed to the collection.<br><br>
    /// This function will be called any time any Device is removed from the Filter,
    /// generally only during enumeration events or Device close operations.<br><br>
    /// <b>This call may be made from any thread context, sometimes the enumeration
    /// thread.  Please ensure thread safety in this and any other callbacks in this
    /// section. The device will still be valid when this is called but will be invalid
    /// after this function call.</b>
    /// </summary>
    public virtual void handleDeviceRemoved(Device device) {
      if (GetType() == typeof(EnumerationObserver))
        asapicsharpPINVOKE.EnumerationObserver_handleDeviceRemoved(swigCPtr, Device.getCPtr(device));
      else
        asapicsharpPINVOKE.EnumerationObserver_handleDeviceRemovedSwigExplicitEnumerationObserver(swigCPtr, Device.getCPtr(device));
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Implement this member function in order to receive notifications that a new
    /// Property was added to the collection of any Device or from the Filter.<br><br>
    /// This function will be called any time any Property is added, generally only during
    /// enumeration events.<br><br>
    /// <b>This call may be made from any thread context, sometimes the enumeration
    /// thread.  Please ensure thread safety in this and any other callbacks in this
    /// section.</b>
    /// </summary>
    public virtual void handleNewProperty(Device device, DeviceProperty property) {
      if (GetType() == typeof(EnumerationObserver))
        asapicsharpPINVOKE.EnumerationObserver_handleNewProperty(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property));
      else
        asapicsharpPINVOKE.EnumerationObserver_handleNewPropertySwigExplicitEnumerationObserver(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property));
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Implement this member function in order to receive notifications that a Property is
    /// about to be removed from Device or from the Filter.<br><br>
    /// This function will be called any time any Property is to be removed, generally only
    /// during enumeration events.<br><br>
    /// <b>This call may be made from any thread context, sometimes the enumeration
    /// thread.  Please ensure thread safety in this and any other callbacks in this
    /// section. The device will still be "open" when this function is called.  This can
    /// be used to safely stop a device thread before freeing the device programatically
    /// with a c++ wrapped enumerator.</b>
    /// </summary>
    public virtual void handlePropertyAboutToBeRemoved(Device device, DeviceProperty property) {
      if (GetType() == typeof(EnumerationObserver))
        asapicsharpPINVOKE.EnumerationObserver_handlePropertyAboutToBeRemoved(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property));
      else
        asapicsharpPINVOKE.EnumerationObserver_handlePropertyAboutToBeRemovedSwigExplicitEnumerationObserver(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property));
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Implement this member function in order to receive notifications that a Property is
    /// about to be changed to another Property.<br><br>
    /// This function will be called any time any Property is to be changed after a
    /// property filter is applied.<br><br>
    /// <b>This call may be made from any thread context, sometimes the enumeration
    /// thread.  Please ensure thread safety in this and any other callbacks in this
    /// section. The device will still be "open" when this function is called.</b>
    /// </summary>
    public virtual void handlePropertyAboutToBeChanged(Device device, DeviceProperty oldProperty, DeviceProperty newProperty) {
      if (GetType() == typeof(EnumerationObserver))
        asapicsharpPINVOKE.EnumerationObserver_handlePropertyAboutToBeChanged(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(oldProperty), DeviceProperty.getCPtr(newProperty));
      else
        asapicsharpPINVOKE.EnumerationObserver_handlePropertyAboutToBeChangedSwigExplicitEnumerationObserver(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(oldProperty), DeviceProperty.getCPtr(newProperty));
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Implement this member function in order to receive notifications that a Property
    /// was changed in Device or from the Filter.<br><br>
    /// This function will be called any time any Property has changed after the property
    /// filter has been applied.<br><br>
    /// <b>This call may be made from any thread context, sometimes the enumeration
    /// thread.  Please ensure thread safety in this and any other callbacks in this
    /// section.</b>
    /// </summary>
    public virtual void handlePropertyChanged(Device device, DeviceProperty newProperty) {
      if (GetType() == typeof(EnumerationObserver))
        asapicsharpPINVOKE.EnumerationObserver_handlePropertyChanged(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(newProperty));
      else
        asapicsharpPINVOKE.EnumerationObserver_handlePropertyChangedSwigExplicitEnumerationObserver(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(newProperty));
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Implement this member function in order to receive notifications that an Alert was
    /// about to be removed to the Filter from the Filter or a Device.<br><br>
    /// This function will be called any time an Alert is about to be removed, generally
    /// only during enumeration events or Device close operations.<br><br>
    /// <b>This call may be made from any thread context, sometimes the enumeration
    /// thread.  Please ensure thread safety in this and any other callbacks in this
    /// section. The device will still be "open" when this function is called.  This can
    /// be used to safely stop a device thread before freeing the device programatically
    /// with a c++ wrapped enumerator.</b>
    /// </summary>
    public virtual void handleAlertAboutToBeRemoved(Alert alert) {
      if (GetType() == typeof(EnumerationObserver))
        asapicsharpPINVOKE.EnumerationObserver_handleAlertAboutToBeRemoved(swigCPtr, Alert.getCPtr(alert));
      else
        asapicsharpPINVOKE.EnumerationObserver_handleAlertAboutToBeRemovedSwigExplicitEnumerationObserver(swigCPtr, Alert.getCPtr(alert));
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Implement this member function in order to receive notifications that a Alert was
    /// about to be removed from the Filter or a Device.<br><br>
    /// This function will be called any time Alert is removed, generally only during
    /// enumeration events or Device close operations.<br><br>
    /// <b>This call may be made from any thread context, sometimes the enumeration
    /// thread.  Please ensure thread safety in this and any other callbacks in this
    /// section. The device will still be valid when this is called but will be invalid
    /// after this function call.</b>
    /// </summary>
    public virtual void handleAlertRemoved(Alert alert) {
      if (GetType() == typeof(EnumerationObserver))
        asapicsharpPINVOKE.EnumerationObserver_handleAlertRemoved(swigCPtr, Alert.getCPtr(alert));
      else
        asapicsharpPINVOKE.EnumerationObserver_handleAlertRemovedSwigExplicitEnumerationObserver(swigCPtr, Alert.getCPtr(alert));
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Implement this member function in order to receive notifications that enumeration
    /// has been completed.<br><br>
    /// This function will be called any time enumeration has completed.<br><br>
    /// <b>This call may be made from any thread context, sometimes the enumeration
    /// thread.  Please ensure thread safety in this and any other callbacks in this
    /// section.</b>
    /// </summary>
    public virtual void handleEnumerationComplete(bool enumerationDataAvailable) {
      if (GetType() == typeof(EnumerationObserver))
        asapicsharpPINVOKE.EnumerationObserver_handleEnumerationComplete(swigCPtr, enumerationDataAvailable);
      else
        asapicsharpPINVOKE.EnumerationObserver_handleEnumerationCompleteSwigExplicitEnumerationObserver(swigCPtr, enumerationDataAvailable);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The native object is owned by this wrapper. The director is connected only after
    /// construction succeeded, so a pending native error throws before any callback routing is set
    /// up.
    /// </summary>
    public EnumerationObserver() : this(asapicsharpPINVOKE.new_EnumerationObserver__SWIG_0(), true) {
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      SwigDirectorConnect();
    }
  
    /// <summary>
    /// Creates a new native observer from other's native object and owns it. The director is
    /// connected again for this instance, so callbacks reach this object's overrides, not other's.
    /// </summary>
    public EnumerationObserver(EnumerationObserver other) : this(asapicsharpPINVOKE.new_EnumerationObserver__SWIG_1(EnumerationObserver.getCPtr(other)), true) {
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      SwigDirectorConnect();
    }

    /// <summary>
    /// Runs once per instance, after the native object exists, so the native side can route each
    /// overridden notification into this instance's C# override.
    /// </summary>
    private void SwigDirectorConnect() {
      if (SwigDerivedClassHasMethod("handleDeviceEnumerationCompleted", swigMethodTypes0))
        swigDelegate0 = new SwigDelegateEnumerationObserver_0(SwigDirectorhandleDeviceEnumerationCompleted);
      if (SwigDerivedClassHasMethod("handleDeviceEnumerationFailed", swigMethodTypes1))
        swigDelegate1 = new SwigDelegateEnumerationObserver_1(SwigDirectorhandleDeviceEnumerationFailed);
      if (SwigDerivedClassHasMethod("handleTestEnumerationCompleted", swigMethodTypes2))
        swigDelegate2 = new SwigDelegateEnumerationObserver_2(SwigDirectorhandleTestEnumerationCompleted);
      if (SwigDerivedClassHasMethod("handleTestEnumerationFailed", swigMethodTypes3))
        swigDelegate3 = new SwigDelegateEnumerationObserver_3(SwigDirectorhandleTestEnumerationFailed);
      if (SwigDerivedClassHasMethod("handleAlert", swigMethodTypes4))
        swigDelegate4 = new SwigDelegateEnumerationObserver_4(SwigDirectorhandleAlert);
      if (SwigDerivedClassHasMethod("handleNewDevice", swigMethodTypes5))
        swigDelegate5 = new SwigDelegateEnumerationObserver_5(SwigDirectorhandleNewDevice);
      if (SwigDerivedClassHasMethod("handleDeviceAboutToBeRemoved", swigMethodTypes6))
        swigDelegate6 = new SwigDelegateEnumerationObserver_6(SwigDirectorhandleDeviceAboutToBeRemoved);
      if (SwigDerivedClassHasMethod("handleDeviceRemoved", swigMethodTypes7))
        swigDelegate7 = new SwigDelegateEnumerationObserver_7(SwigDirectorhandleDeviceRemoved);
      if (SwigDerivedClassHasMethod("handleNewProperty", swigMethodTypes8))
        swigDelegate8 = new SwigDelegateEnumerationObserver_8(SwigDirectorhandleNewProperty);
      if (SwigDerivedClassHasMethod("handlePropertyAboutToBeRemoved", swigMethodTypes9))
        swigDelegate9 = new SwigDelegateEnumerationObserver_9(SwigDirectorhandlePropertyAboutToBeRemoved);
      if (SwigDerivedClassHasMethod("handlePropertyAboutToBeChanged", swigMethodTypes10))
        swigDelegate10 = new SwigDelegateEnumerationObserver_10(SwigDirectorhandlePropertyAboutToBeChanged);
      if (SwigDerivedClassHasMethod("handlePropertyChanged", swigMethodTypes11))
        swigDelegate11 = new SwigDelegateEnumerationObserver_11(SwigDirectorhandlePropertyChanged);
      if (SwigDerivedClassHasMethod("handleAlertAboutToBeRemoved", swigMethodTypes12))
        swigDelegate12 = new SwigDelegateEnumerationObserver_12(SwigDirectorhandleAlertAboutToBeRemoved);
      if (SwigDerivedClassHasMethod("handleAlertRemoved", swigMethodTypes13))
        swigDelegate13 = new SwigDelegateEnumerationObserver_13(SwigDirectorhandleAlertRemoved);
      if (SwigDerivedClassHasMethod("handleEnumerationComplete", swigMethodTypes14))
        swigDelegate14 = new SwigDelegateEnumerationObserver_14(SwigDirectorhandleEnumerationComplete);
      // Argument order must follow the delegate numbering, 0 to 14. Null entries mark
      // notifications the subclass did not override.
      asapicsharpPINVOKE.EnumerationObserver_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11, swigDelegate12, swigDelegate13, swigDelegate14);
    }

    private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
      // The type array must match the public virtual's parameters exactly. If a signature changes
      // without its swigMethodTypes entry, GetMethod returns null and the next line throws while
      // the observer is being constructed.
      System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, (System.Reflection.BindingFlags.Public | 
      System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance), null, methodTypes, null);
      // True only when the most-derived declaration with these exact parameter types is in a
      // subclass. Methods declared only here leave their delegate null, so the native side keeps
      // its own implementation and makes no round trip into managed code.
      bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(EnumerationObserver));
      return hasDerivedMethod;
    }

    /// <summary>
    /// These director entry points run on whatever thread the native side calls from. Any locking
    /// needed is the override's job.
    /// </summary>
    private void SwigDirectorhandleDeviceEnumerationCompleted(IntPtr module, uint devicesEnumerated, double seconds) {
      // Native string pointers are converted to managed strings before the override runs. This
      // matches the string parameters listed in swigMethodTypes0.
      handleDeviceEnumerationCompleted(((meldanix.MeldanixStringHelper)meldanix.MeldanixStringHelper.newMeldanixStringHelper(module, true)).ToString(), devicesEnumerated, seconds);
    }

    private void SwigDirectorhandleDeviceEnumerationFailed(IntPtr module, IntPtr details, double seconds) {
      // Both string pointers are converted independently, in argument order.
      handleDeviceEnumerationFailed(((meldanix.MeldanixStringHelper)meldanix.MeldanixStringHelper.newMeldanixStringHelper(module, true)).ToString(), ((meldanix.MeldanixStringHelper)meldanix.MeldanixStringHelper.newMeldanixStringHelper(details, true)).ToString(), seconds);
    }

    private void SwigDirectorhandleTestEnumerationCompleted(IntPtr module, uint testsEnumerated, double seconds) {
      handleTestEnumerationCompleted(((meldanix.MeldanixStringHelper)meldanix.MeldanixStringHelper.newMeldanixStringHelper(module, true)).ToString(), testsEnumerated, seconds);
    }

    private void SwigDirectorhandleTestEnumerationFailed(IntPtr module, IntPtr details, double seconds) {
      handleTestEnumerationFailed(((meldanix.MeldanixStringHelper)meldanix.MeldanixStringHelper.newMeldanixStringHelper(module, true)).ToString(), ((meldanix.MeldanixStringHelper)meldanix.MeldanixStringHelper.newMeldanixStringHelper(details, true)).ToString(), seconds);
    }

    private void SwigDirectorhandleAlert(IntPtr alert) {
      // The wrapper is built with false, the same ownership flag this class's constructor takes,
      // so it is made as non-owning. The native side keeps the alert. Overrides should not keep it
      // past the removal notifications.
      handleAlert(new Alert(alert, false));
    }

    private void SwigDirectorhandleNewDevice(IntPtr device) {
      // The device wrapper is built as non-owning and is only valid while the native device is.
      // After handleDeviceRemoved returns, it must not be used.
      handleNewDevice(new Device(device, false));
    }

    private void SwigDirectorhandleDeviceAboutToBeRemoved(IntPtr device) {
      handleDeviceAboutToBeRemoved(new Device(device, false));
    }

    private void SwigDirectorhandleDeviceRemoved(IntPtr device) {
      handleDeviceRemoved(new Device(device, false));
    }

    private void SwigDirectorhandleNewProperty(IntPtr device, IntPtr property) {
      handleNewProperty(new Device(device, false), new DeviceProperty(property, false));
    }

    private void SwigDirectorhandlePropertyAboutToBeRemoved(IntPtr device, IntPtr property) {
      handlePropertyAboutToBeRemoved(new Device(device, false), new DeviceProperty(property, false));
    }

    private void SwigDirectorhandlePropertyAboutToBeChanged(IntPtr device, IntPtr oldProperty, IntPtr newProperty) {
      // The two property wrappers are separate, so an override can compare the old and new values
      // before the change is applied.
      handlePropertyAboutToBeChanged(new Device(device, false), new DeviceProperty(oldProperty, false), new DeviceProperty(newProperty, false));
    }

    private void SwigDirectorhandlePropertyChanged(IntPtr device, IntPtr newProperty) {
      handlePropertyChanged(new Device(device, false), new DeviceProperty(newProperty, false));
    }

    private void SwigDirectorhandleAlertAboutToBeRemoved(IntPtr alert) {
      handleAlertAboutToBeRemoved(new Alert(alert, false));
    }

    private void SwigDirectorhandleAlertRemoved(IntPtr alert) {
      handleAlertRemoved(new Alert(alert, false));
    }

    private void SwigDirectorhandleEnumerationComplete(bool enumerationDataAvailable) {
      handleEnumerationComplete(enumerationDataAvailable);
    }

    /// <summary>
    /// Each array mirrors the parameter list of the public virtual with the same index. Duplicate
    /// arrays, such as 0 and 2, stay separate so each index maps to its own notification.
    /// </summary>
    private static Type[] swigMethodTypes0 = new Type[] { typeof(string), typeof(uint), typeof(double) };
    private static Type[] swigMethodTypes1 = new Type[] { typeof(string), typeof(string), typeof(double) };
    private static Type[] swigMethodTypes2 = new Type[] { typeof(string), typeof(uint), typeof(double) };
    private static Type[] swigMethodTypes3 = new Type[] { typeof(string), typeof(string), typeof(double) };
    private static Type[] swigMethodTypes4 = new Type[] { typeof(Alert) };
    private static Type[] swigMethodTypes5 = new Type[] { typeof(Device) };
    private static Type[] swigMethodTypes6 = new Type[] { typeof(Device) };
    private static Type[] swigMethodTypes7 = new Type[] { typeof(Device) };
    private static Type[] swigMethodTypes8 = new Type[] { typeof(Device), typeof(DeviceProperty) };
    private static Type[] swigMethodTypes9 = new Type[] { typeof(Device), typeof(DeviceProperty) };
    private static Type[] swigMethodTypes10 = new Type[] { typeof(Device), typeof(DeviceProperty), typeof(DeviceProperty) };
    private static Type[] swigMethodTypes11 = new Type[] { typeof(Device), typeof(DeviceProperty) };
    private static Type[] swigMethodTypes12 = new Type[] { typeof(Alert) };
    private static Type[] swigMethodTypes13 = new Type[] { typeof(Alert) };
    private static Type[] swigMethodTypes14 = new Type[] { typeof(bool) };
    /// <summary>
    /// The delegate signatures carry raw pointers, not wrappers. They must match the native
    /// callback layout, and the director methods build the wrappers.
    /// </summary>
    public delegate void SwigDelegateEnumerationObserver_0(IntPtr module, uint devicesEnumerated, double seconds);
    public delegate void SwigDelegateEnumerationObserver_1(IntPtr module, IntPtr details, double seconds);
    public delegate void SwigDelegateEnumerationObserver_2(IntPtr module, uint testsEnumerated, double seconds);
    public delegate void SwigDelegateEnumerationObserver_3(IntPtr module, IntPtr details, double seconds);
    public delegate void SwigDelegateEnumerationObserver_4(IntPtr alert);
    public delegate void SwigDelegateEnumerationObserver_5(IntPtr device);
    public delegate void SwigDelegateEnumerationObserver_6(IntPtr device);
    public delegate void SwigDelegateEnumerationObserver_7(IntPtr device);
    public delegate void SwigDelegateEnumerationObserver_8(IntPtr device, IntPtr property);
    public delegate void SwigDelegateEnumerationObserver_9(IntPtr device, IntPtr property);
    public delegate void SwigDelegateEnumerationObserver_10(IntPtr device, IntPtr oldProperty, IntPtr newProperty);
    public delegate void SwigDelegateEnumerationObserver_11(IntPtr device, IntPtr newProperty);
    public delegate void SwigDelegateEnumerationObserver_12(IntPtr alert);
    public delegate void SwigDelegateEnumerationObserver_13(IntPtr alert);
    public delegate void SwigDelegateEnumerationObserver_14(bool enumerationDataAvailable);
    /// <summary>
    /// These fields keep each delegate reachable as long as this object lives. The native side
    /// holds only a function pointer, and a collected delegate would leave it pointing at freed
    /// code.
    /// </summary>
    private SwigDelegateEnumerationObserver_0 swigDelegate0;
    private SwigDelegateEnumerationObserver_1 swigDelegate1;
    private SwigDelegateEnumerationObserver_2 swigDelegate2;
    private SwigDelegateEnumerationObserver_3 swigDelegate3;
    private SwigDelegateEnumerationObserver_4 swigDelegate4;
    private SwigDelegateEnumerationObserver_5 swigDelegate5;
    private SwigDelegateEnumerationObserver_6 swigDelegate6;
    private SwigDelegateEnumerationObserver_7 swigDelegate7;
    private SwigDelegateEnumerationObserver_8 swigDelegate8;
    private SwigDelegateEnumerationObserver_9 swigDelegate9;
    private SwigDelegateEnumerationObserver_10 swigDelegate10;
    private SwigDelegateEnumerationObserver_11 swigDelegate11;
    private SwigDelegateEnumerationObserver_12 swigDelegate12;
    private SwigDelegateEnumerationObserver_13 swigDelegate13;
    private SwigDelegateEnumerationObserver_14 swigDelegate14;
  }
}
