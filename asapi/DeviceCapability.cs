/*
 * Wraps a native capability object in a managed class. Each instance holds a pointer to a native
 * DeviceCapability, and every operation is forwarded to an asapicsharpPINVOKE entry point.
 * Instances come from the static accessors (one per named constant, plus lookup by string or
 * index), from the four public constructors, or from results of instance calls such as operatorOr.
 * After each native call the wrapper checks asapicsharpPINVOKE.SWIGPendingException and rethrows
 * what the native side recorded, so native errors surface as managed exceptions at the call site.
 * Owned pointers are deleted at most once, by Dispose or the finalizer, while wrappers made with
 * ownership false never free what they point to.
 */
namespace asapi {

using System;
using System.Runtime.InteropServices;
using libDataStoreCSharp;

/// <summary>
/// Hands ApiWrapper the pointer converted by DeviceCapabilityUpcast and, in Dispose, reads and
/// clears the inherited swigCMemOwn flag that records whether this wrapper must delete its native
/// object. Every public member either creates a new wrapper around a native pointer or reads a
/// value through swigCPtr, so nothing here holds managed state besides that pointer and the
/// inherited flag.
/// </summary>
public class DeviceCapability : ApiWrapper {
  /// <summary>
  /// Raw pointer to the native object as this class sees it, which may differ from the upcast
  /// pointer held by the base. HandleRef keeps this wrapper reachable until each P/Invoke call that
  /// uses it returns, so the finalizer cannot delete the native object in the middle of a call.
  /// Dispose replaces it with a zero handle, after which instance methods pass a zero pointer to
  /// native code.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Every wrapper in this class is built through here. The base receives
  /// DeviceCapabilityUpcast(cPtr), while swigCPtr keeps the unconverted cPtr that all calls in this
  /// class use. cMemoryOwn decides whether Dispose will delete the native object: the accessors and
  /// constructors pass true for the results they receive, and operatorAssign passes false for a
  /// pointer it only borrows.
  /// </summary>
  internal DeviceCapability(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.DeviceCapabilityUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Turns a wrapper argument into the handle native calls expect. A null wrapper becomes a zero
  /// pointer instead of an exception, so null arguments to the copy constructor, operatorEquals,
  /// isCapable and the other members reach native code unchecked. A disposed wrapper also yields a
  /// zero pointer, because Dispose clears swigCPtr.
  /// </summary>
  internal static HandleRef getCPtr(DeviceCapability obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, since Dispose suppresses finalization. Routing through
  /// the same Dispose means the delete happens at most once whichever path gets there first.
  /// </summary>
  ~DeviceCapability() {
    Dispose();
  }

  /// <summary>
  /// Locks on the wrapper itself so an explicit call and the finalizer cannot interleave on one
  /// instance. A repeated call finds a zero handle, skips the delete, and still calls base.Dispose
  /// again, so the base must tolerate repeated calls.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      // Deletes only when a pointer is held and this wrapper owns it. A non-owning wrapper, such
      // as the one operatorAssign returns, just drops its pointer, and the native object stays
      // alive for its real owner.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // The flag is cleared before the delete call, so if the delete throws, or Dispose is
        // entered again on the same thread (the lock is reentrant), the native object is not freed
        // a second time.
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_DeviceCapability(swigCPtr);
      }
      // Reset whether or not a delete happened, so every later instance call on this wrapper
      // passes a zero pointer rather than a dangling one.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // No finalizer work is left once this point is reached. When Dispose itself runs from the
      // finalizer, this call has no further effect.
      GC.SuppressFinalize(this);
      // Lets ApiWrapper release whatever it holds for the upcast pointer. It runs inside the same
      // lock, after this class has already given up its own pointer.
      base.Dispose();
    }
  }

  /// <summary>
  /// Looks a constant up by its text, with caseMatters passed straight through. The owned wrapper
  /// is constructed before the pending-exception check. On a native error the exception is thrown
  /// with that wrapper unreferenced, so its finalizer later deletes whatever pointer it received.
  /// </summary>
  public static DeviceCapability getConstantByString(string value, bool caseMatters) {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_getConstantByString__SWIG_0(value, caseMatters), true);
    // Native code cannot throw across the P/Invoke boundary, so it records an exception that
    // Pending reports and Retrieve hands back for a managed throw. Every method and constructor in
    // this class repeats this check immediately after its native call. Dropping the check would
    // let a native failure pass silently and return a wrapper around whatever pointer came back.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same lookup without the case flag. How case is treated here is decided entirely by the native
  /// overload it calls, so callers who depend on either behaviour should use the two-argument form
  /// and say so explicitly.
  /// </summary>
  public static DeviceCapability getConstantByString(string value) {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_getConstantByString__SWIG_1(value), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a plain count, so there is no wrapper to own or dispose. Being uint, the smallest
  /// possible answer is zero, and a loop written as i &lt; constantCount() simply does nothing in
  /// that case.
  /// </summary>
  public static uint constantCount() {
    uint ret = asapicsharpPINVOKE.DeviceCapability_constantCount();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds an owned wrapper for the constant at index. The index goes to native code with no range
  /// check here, so an out-of-range value is handled only by the native side and, if it records an
  /// error, by the pending-exception check. Bounding a loop with constantCount is up to the caller;
  /// nothing in this class ties the two calls together.
  /// </summary>
  public static DeviceCapability getConstantByIndex(uint index) {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_getConstantByIndex(index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// From here on, each named accessor has one shape: call its own native entry point, wrap the
  /// pointer as owned, check for a pending exception. They follow DeviceCapability_ENUM one for one
  /// in the same order, so NIL() sits at position 0 like NIL_VAL. They do not go through the enum
  /// constructor, so compare their results with other wrappers through operatorEquals, which asks
  /// native code, rather than by managed reference.
  /// </summary>
  public static DeviceCapability NIL() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_NIL(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 1, matching ALL_VAL. Each call returns a separate owned wrapper, so fetching ALL()
  /// repeatedly in a loop leaves one wrapper per call for Dispose or the finalizer to delete.
  /// Caching one instance avoids that churn.
  /// </summary>
  public static DeviceCapability ALL() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ALL(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 2, matching INVALID_VAL. No method in this class treats this value specially. Any
  /// meaning it has is applied by native code, for example when results are compared with
  /// operatorEquals.
  /// </summary>
  public static DeviceCapability INVALID() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_INVALID(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 3, matching TCPIP_VAL. It returns an owned wrapper, so call Dispose when it is
  /// short-lived instead of waiting for finalization to release the native object.
  /// </summary>
  public static DeviceCapability TCPIP() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_TCPIP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 4, matching SMART_VAL. The native entry point DeviceCapability_SMART takes no
  /// arguments, so the same call on a valid native library can only differ in the pointer it
  /// returns, not in its input.
  /// </summary>
  public static DeviceCapability SMART() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SMART(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 5, matching System_VAL. Inside this class the simple name System binds to this method
  /// before the System namespace, which is why the code here writes GC and IntPtr without
  /// qualification. Any new fully qualified System.X reference inside the class needs
  /// global::System.X to compile.
  /// </summary>
  public static DeviceCapability System() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_System(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 6, matching PCI_VAL. The bridge, PCI-X and PCI Express accessors further down are
  /// separate constants at positions 37 to 46, each with its own native entry point.
  /// </summary>
  public static DeviceCapability PCI() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PCI(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 7, matching IDE_VAL. Like every accessor it creates its wrapper before checking for a
  /// pending exception, so a failure here leaves that wrapper for the finalizer.
  /// </summary>
  public static DeviceCapability IDE() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_IDE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 8, matching USB_VAL. new DeviceCapability(DeviceCapability_ENUM.USB_VAL) sends the
  /// same number 8 to native code, but through new_DeviceCapability__SWIG_0 rather than
  /// DeviceCapability_USB. Use operatorEquals if code relies on the two results matching.
  /// </summary>
  public static DeviceCapability USB() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_USB(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability USBConfiguration() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_USBConfiguration(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability USBInterface() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_USBInterface(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability USBEndPoint() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_USBEndPoint(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 12, matching USBMassStorage_VAL. The result can be passed as the argument to
  /// isCapable or intersect on another wrapper. Both methods turn a null argument into a zero
  /// pointer rather than rejecting it.
  /// </summary>
  public static DeviceCapability USBMassStorage() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_USBMassStorage(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability USB_UFI() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_USB_UFI(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SCSI() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SCSI(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability IEEE1394() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_IEEE1394(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Channel() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Channel(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability USBComposite() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_USBComposite(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 18, matching USB2_VAL. The controller-type accessors UHCI, OHCI and EHCI follow at
  /// 19, 20 and 21, matching the enum order.
  /// </summary>
  public static DeviceCapability USB2() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_USB2(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability UHCI() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_UHCI(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability OHCI() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_OHCI(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability EHCI() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_EHCI(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 22, matching AGP_VAL. AGP1X through AGP8X follow as four separate constants at 23 to
  /// 26. Getting a value that covers several of them takes explicit operatorOr calls, and each call
  /// produces another owned wrapper.
  /// </summary>
  public static DeviceCapability AGP() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AGP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability AGP1X() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AGP1X(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability AGP2X() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AGP2X(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability AGP4X() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AGP4X(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 26, matching AGP8X_VAL, the last of the AGP speed accessors in this group.
  /// </summary>
  public static DeviceCapability AGP8X() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AGP8X(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Port() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Port(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability NVRAM() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_NVRAM(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability BlueTooth() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_BlueTooth(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ComputeDevice() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ComputeDevice(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability BiometricDevice() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_BiometricDevice(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability BluetoothPort() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_BluetoothPort(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability BluetoothDevice() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_BluetoothDevice(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SerialPort() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SerialPort(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ParallelPort() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ParallelPort(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability InfraredPort() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_InfraredPort(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 37, matching Other_VAL. Nothing on the managed side gives it catch-all behaviour; it
  /// is an ordinary constant fetched from its own native entry point.
  /// </summary>
  public static DeviceCapability Other() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Other(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PCIBridge() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PCIBridge(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PCIHostBridge() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PCIHostBridge(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PCIISABridge() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PCIISABridge(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PCIPCIBridge() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PCIPCIBridge(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PCICardBusBridge() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PCICardBusBridge(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PCIPCMCIABridge() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PCIPCMCIABridge(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PCIEISABridge() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PCIEISABridge(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PCIX() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PCIX(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 46, matching PCIExpress_VAL. The bus accessors that follow, SystemBus through
  /// PcmciaBus, occupy positions 47 to 61.
  /// </summary>
  public static DeviceCapability PCIExpress() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PCIExpress(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 47, matching SystemBus_VAL, the first of the bus-type accessors.
  /// </summary>
  public static DeviceCapability SystemBus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SystemBus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability MemoryBus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_MemoryBus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability IsaBus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_IsaBus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PciBus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PciBus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability UsbBus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_UsbBus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability IdeBus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_IdeBus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ScsiBus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ScsiBus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability I2CBus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_I2CBus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PS2Bus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PS2Bus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SMBus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SMBus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ComBus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ComBus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability LptBus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_LptBus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability IEEE1394Bus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_IEEE1394Bus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability AgpBus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AgpBus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 61, matching PcmciaBus_VAL, the last bus-type accessor, followed by AVI at 62.
  /// </summary>
  public static DeviceCapability PcmciaBus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PcmciaBus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability AVI() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AVI(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 63, matching CPU_VAL. CPUCore, CPUThread and CPUCache follow at 64 to 66. The
  /// instruction-set accessors MMX through MultiCore appear further on at 85 to 96, not next to
  /// this group.
  /// </summary>
  public static DeviceCapability CPU() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_CPU(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability CPUCore() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_CPUCore(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability CPUThread() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_CPUThread(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability CPUCache() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_CPUCache(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 67, matching Memory_VAL. MemoryBus (48), MemoryController (106) and MemoryChip (152)
  /// are distinct constants with their own entry points, not variants of this one.
  /// </summary>
  public static DeviceCapability Memory() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Memory(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SystemBoard() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SystemBoard(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability CMOS() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_CMOS(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SMBIOS() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SMBIOS(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SMBIOS_Struct() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SMBIOS_Struct(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SAS() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SAS(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ATA() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ATA(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SATA() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SATA(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 75, matching RAID_VAL. The vendor RAID accessors and RAIDSet are separate constants
  /// at 97 to 101.
  /// </summary>
  public static DeviceCapability RAID() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_RAID(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability RemovableStorage() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_RemovableStorage(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 77, matching HardDrive_VAL. SystemDrive and DrivePartition follow at 78 and 79.
  /// </summary>
  public static DeviceCapability HardDrive() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_HardDrive(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SystemDrive() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SystemDrive(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DrivePartition() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DrivePartition(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability FloppyDrive() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_FloppyDrive(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability TapeDrive() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_TapeDrive(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability MT_TapeDrive() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_MT_TapeDrive(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability LSDRIVE() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_LSDRIVE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ZipDrive() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ZipDrive(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 85, matching MMX_VAL, the first of the instruction-set accessors, which run through
  /// MultiCore at 96.
  /// </summary>
  public static DeviceCapability MMX() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_MMX(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SSE() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SSE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SSE2() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SSE2(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SSE3() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SSE3(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SSSE3() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SSSE3(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PSE36() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PSE36(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability AMD3DNOW() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AMD3DNOW(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability AMD3DNOWEXT() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AMD3DNOWEXT(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability AMDSSEMMX() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AMDSSEMMX(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability AMDTEST() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AMDTEST(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability HT() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_HT(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 96, matching MultiCore_VAL.
  /// </summary>
  public static DeviceCapability MultiCore() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_MultiCore(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability VendorRAIDController() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VendorRAIDController(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability VendorRAIDUnit() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VendorRAIDUnit(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability VendorRAIDPort() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VendorRAIDPort(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability VendorRAIDDrive() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VendorRAIDDrive(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability RAIDSet() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_RAIDSet(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 102, matching USBController_VAL, the first of the controller accessors, which end
  /// with CommunicationsController at 109.
  /// </summary>
  public static DeviceCapability USBController() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_USBController(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability IEEE1394Controller() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_IEEE1394Controller(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PcmciaController() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PcmciaController(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SMBusController() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SMBusController(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability MemoryController() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_MemoryController(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability EncryptionController() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_EncryptionController(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability MassStorageController() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_MassStorageController(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability CommunicationsController() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_CommunicationsController(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 110, matching Printer_VAL. DefaultPrinter and OfflinePrinter are separate constants
  /// at 111 and 112. Checking a wrapper for either one is a separate isCapable call per constant.
  /// </summary>
  public static DeviceCapability Printer() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Printer(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DefaultPrinter() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DefaultPrinter(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability OfflinePrinter() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_OfflinePrinter(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Scanner() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Scanner(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Digitizer() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Digitizer(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Camera() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Camera(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Modem() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Modem(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability FaxModem() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_FaxModem(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ISDNAdapter() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ISDNAdapter(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DSLAdapter() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DSLAdapter(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability CableModem() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_CableModem(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 121, matching NetworkCard_VAL. The network-card test accessors near the end, at 210
  /// to 215, are different constants, not properties of this one.
  /// </summary>
  public static DeviceCapability NetworkCard() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_NetworkCard(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability MobileBroadbandInterface() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_MobileBroadbandInterface(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Wireless() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Wireless(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Ethernet() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Ethernet(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ATM() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ATM(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability TokenRing() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_TokenRing(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 127, matching HID_VAL. Keyboard and mouse accessors follow at 128 to 134.
  /// </summary>
  public static DeviceCapability HID() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_HID(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Keyboard() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Keyboard(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability WiKeyboard() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_WiKeyboard(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability WiMouse() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_WiMouse(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Mouse() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Mouse(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SynapticsMouse() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SynapticsMouse(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SynapticsTouchPad() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SynapticsTouchPad(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SynapticsTrackpoint() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SynapticsTrackpoint(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Joystick() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Joystick(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability MIDI() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_MIDI(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 137, matching SoundCard_VAL.
  /// </summary>
  public static DeviceCapability SoundCard() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SoundCard(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability HDAudioController() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_HDAudioController(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Speaker() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Speaker(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Microphone() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Microphone(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Monitor() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Monitor(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability VideoCard() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VideoCard(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DockingStation() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DockingStation(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PCCard() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PCCard(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PCMCIASlot() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PCMCIASlot(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability GPS() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_GPS(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability RTC() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_RTC(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability HUB() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_HUB(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability InternalHub() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_InternalHub(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability MultiHeadCardReader() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_MultiHeadCardReader(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability CardReader() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_CardReader(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability MemoryChip() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_MemoryChip(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 153, matching Software_VAL. The accessors from here to GenericWindows at 169 cover
  /// operating-system items rather than devices, but they go through exactly the same wrapper code.
  /// </summary>
  public static DeviceCapability Software() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Software(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability OperatingSystem() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_OperatingSystem(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Service() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Service(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability RunningProcesses() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_RunningProcesses(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability RunningProcess() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_RunningProcess(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability RunningApplications() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_RunningApplications(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability RunningApplication() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_RunningApplication(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability VideoPort() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VideoPort(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability WindowsUpdate() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_WindowsUpdate(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability WindowsPassword() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_WindowsPassword(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability WindowsBackup() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_WindowsBackup(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 164, matching BIOS_VAL. Firmware follows at 165.
  /// </summary>
  public static DeviceCapability BIOS() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_BIOS(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Firmware() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Firmware(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability UnitTester() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_UnitTester(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Slot() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Slot(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability OnBoardDevice() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_OnBoardDevice(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability GenericWindows() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_GenericWindows(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 170, matching Fan_VAL. The sensor, chassis, power supply and battery accessors follow
  /// at 171 to 177.
  /// </summary>
  public static DeviceCapability Fan() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Fan(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability LidSensor() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_LidSensor(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ThermalZone() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ThermalZone(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability TempSensor() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_TempSensor(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability VoltSensor() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VoltSensor(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Chassis() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Chassis(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PowerSupply() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PowerSupply(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Battery() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Battery(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 178, matching Optical_VAL. The CD, DVD, BD and HD DVD accessors from 179 to 199 are
  /// each separate constants.
  /// </summary>
  public static DeviceCapability Optical() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Optical(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability CDROM() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_CDROM(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability CDDA() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_CDDA(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability CDR() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_CDR(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability CDRW() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_CDRW(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability CDRWHIGHSPEED() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_CDRWHIGHSPEED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 184, matching DVD_VAL.
  /// </summary>
  public static DeviceCapability DVD() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DVD(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DVDMINUSR() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DVDMINUSR(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DVDMINUSRW() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DVDMINUSRW(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DVDRAM() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DVDRAM(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DVDPLUSR() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DVDPLUSR(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DVDPLUSRDL() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DVDPLUSRDL(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DVDMINUSRDL() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DVDMINUSRDL(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DVDPLUSRW() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DVDPLUSRW(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DVDPLUSRWDL() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DVDPLUSRWDL(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DVDMINUSRWDL() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DVDMINUSRWDL(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 194, matching BDROM_VAL.
  /// </summary>
  public static DeviceCapability BDROM() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_BDROM(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability BDR() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_BDR(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability BDRE() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_BDRE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability HDDVDROM() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_HDDVDROM(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability HDDVDR() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_HDDVDR(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability HDDVDRAM() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_HDDVDRAM(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ServeRaid() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ServeRaid(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability RemoteSupervisorAdapter() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_RemoteSupervisorAdapter(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability VideoCapture() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VideoCapture(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability VideoCaptureBaseFilter() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VideoCaptureBaseFilter(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 204, matching TVTuner_VAL. The analog and digital tuner variants follow at 205 to
  /// 207.
  /// </summary>
  public static DeviceCapability TVTuner() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_TVTuner(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability AnalogTVTuner() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AnalogTVTuner(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability AnalogFMRadioTuner() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AnalogFMRadioTuner(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DigitalTVTuner() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DigitalTVTuner(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability TouchScreen() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_TouchScreen(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability AmbientLight() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AmbientLight(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 210, matching WirelessNetworkCardTest_VAL, the first of the test accessors that run
  /// through IEEE1394ConfigRomTest at 227.
  /// </summary>
  public static DeviceCapability WirelessNetworkCardTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_WirelessNetworkCardTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability WirelessNetworkCardAdvancedTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_WirelessNetworkCardAdvancedTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability NetworkCardCableTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_NetworkCardCableTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability NetworkCardTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_NetworkCardTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability NetworkCardAdvancedTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_NetworkCardAdvancedTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability NetworkCardExternalLoopbackTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_NetworkCardExternalLoopbackTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ArcadyanNetworkTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ArcadyanNetworkTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability RealTekNetworkTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_RealTekNetworkTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SystemboardAdvancedTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SystemboardAdvancedTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability MouseTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_MouseTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability KeyboardTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_KeyboardTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ADSLTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ADSLTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ATITest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ATITest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability VideoMemoryTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VideoMemoryTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability FixedPipelineTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_FixedPipelineTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DirectX10Compatible() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DirectX10Compatible(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability WiMouseTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_WiMouseTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability IEEE1394ConfigRomTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_IEEE1394ConfigRomTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 228, matching Hardware_VAL. The SCSI command-set accessors SCSISPC through SCSISES
  /// follow at 229 to 235.
  /// </summary>
  public static DeviceCapability Hardware() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Hardware(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 229, matching SCSISPC_VAL. It is separate from SCSI() at position 14 and ScsiBus() at
  /// position 53.
  /// </summary>
  public static DeviceCapability SCSISPC() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SCSISPC(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SCSISBC() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SCSISBC(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SCSISSC() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SCSISSC(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SCSIMMC() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SCSIMMC(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SCSIRBC() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SCSIRBC(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SCSISCC() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SCSISCC(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SCSISES() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SCSISES(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability OEMInfo() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_OEMInfo(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 237, matching Security_VAL.
  /// </summary>
  public static DeviceCapability Security() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Security(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability EEPROM() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_EEPROM(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability StandbyHibernate() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_StandbyHibernate(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ReadyBoost() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ReadyBoost(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability USBPorts() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_USBPorts(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PhysicsCard() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PhysicsCard(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Firewall() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Firewall(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability VirusScanner() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VirusScanner(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ScreenSaver() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ScreenSaver(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability RescueAndRecovery() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_RescueAndRecovery(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ClientSecuritySolution() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ClientSecuritySolution(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PasswordManager() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PasswordManager(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SystemUpdate() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SystemUpdate(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SpywareScanner() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SpywareScanner(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability WebBrowser() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_WebBrowser(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 252, matching UserAccounts_VAL. UserAccount at 253 is a distinct constant, as are the
  /// plural/singular pairs for network shares and restore points that follow.
  /// </summary>
  public static DeviceCapability UserAccounts() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_UserAccounts(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability UserAccount() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_UserAccount(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability NetworkShares() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_NetworkShares(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability NetworkShare() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_NetworkShare(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SystemRestorePoints() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SystemRestorePoints(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SystemRestorePoint() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SystemRestorePoint(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 258, matching VendorSpecific0_VAL. The five vendor-specific accessors run 258 to 262,
  /// with no meaning given to them anywhere in this class.
  /// </summary>
  public static DeviceCapability VendorSpecific0() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VendorSpecific0(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability VendorSpecific1() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VendorSpecific1(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability VendorSpecific2() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VendorSpecific2(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability VendorSpecific3() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VendorSpecific3(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position 262, matching VendorSpecific4_VAL, the last accessor. The enum's next value,
  /// DeviceCapability_MAX, has no accessor. When a constant is added, keeping its accessor and enum
  /// member at the same position keeps the two lists aligned.
  /// </summary>
  public static DeviceCapability VendorSpecific4() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VendorSpecific4(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds from an enum value by casting it to int. USB_VAL is the ninth member, for example, and
  /// crosses as 8. Any value of the enum type is forwarded unchecked, including
  /// DeviceCapability_MAX (263) or an arbitrary int cast to the enum. The native call runs in the
  /// constructor initializer, so if it records an exception, the throw below leaves an
  /// already-owning wrapper for the finalizer.
  /// </summary>
  public DeviceCapability(DeviceCapability.DeviceCapability_ENUM cap) : this(asapicsharpPINVOKE.new_DeviceCapability__SWIG_0((int)cap), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies through the native copy constructor. The new wrapper owns the pointer that call
  /// returns, so disposing cap afterwards does not touch this wrapper's pointer on the managed
  /// side. A null or already disposed cap reaches native code as a zero pointer.
  /// </summary>
  public DeviceCapability(DeviceCapability cap) : this(asapicsharpPINVOKE.new_DeviceCapability__SWIG_1(DeviceCapability.getCPtr(cap)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds from an implementation handle such as the one getImp returns. getImp hands out a
  /// borrowed pointer, so the object it came from must still be alive when this constructor runs.
  /// The new wrapper owns whatever pointer the native constructor returns.
  /// </summary>
  public DeviceCapability(SWIGTYPE_p_meldanix__CapabilityImp imp) : this(asapicsharpPINVOKE.new_DeviceCapability__SWIG_2(SWIGTYPE_p_meldanix__CapabilityImp.getCPtr(imp)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds from text through a native constructor. Unlike getConstantByString, it offers no case
  /// flag, and any rejection of the string surfaces only through the pending-exception check.
  /// </summary>
  public DeviceCapability(string capabilityString) : this(asapicsharpPINVOKE.new_DeviceCapability__SWIG_3(capabilityString), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native assignment runs on this object's pointer. The wrapper returned is created with
  /// ownership false, so disposing or finalizing it never calls delete_DeviceCapability. It is only
  /// usable while the native object it refers to is kept alive by an owning wrapper such as this
  /// one.
  /// </summary>
  public DeviceCapability operatorAssign(DeviceCapability rhs) {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_operatorAssign(swigCPtr, DeviceCapability.getCPtr(rhs)), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Compares by native value rather than by managed reference, so two distinct wrappers can
  /// compare equal. A null rhs is sent as a zero pointer.
  /// </summary>
  public bool operatorEquals(DeviceCapability rhs) {
    bool ret = asapicsharpPINVOKE.DeviceCapability_operatorEquals(swigCPtr, DeviceCapability.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks native code separately instead of negating operatorEquals here, so each of the two
  /// comparisons costs its own native round trip.
  /// </summary>
  public bool operatorNotEquals(DeviceCapability rhs) {
    bool ret = asapicsharpPINVOKE.DeviceCapability_operatorNotEquals(swigCPtr, DeviceCapability.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owned wrapper for the native result. In a chained call like
  /// USB().operatorOr(PCI()), the two operand wrappers are never disposed explicitly and are
  /// released by their finalizers. The result needs its own Dispose.
  /// </summary>
  public DeviceCapability operatorOr(DeviceCapability rhs) {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_operatorOr(swigCPtr, DeviceCapability.getCPtr(rhs)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Boolean query on this object's pointer with type as the argument. Passing a disposed or null
  /// wrapper sends a zero pointer, and native code decides what that means.
  /// </summary>
  public bool isCapable(DeviceCapability type) {
    bool ret = asapicsharpPINVOKE.DeviceCapability_isCapable(swigCPtr, DeviceCapability.getCPtr(type));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns only a bool, not the overlap itself. Callers that need a combined value must build it
  /// with operatorOr or the other members.
  /// </summary>
  public bool intersect(DeviceCapability rhs) {
    bool ret = asapicsharpPINVOKE.DeviceCapability_intersect(swigCPtr, DeviceCapability.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call returns a string handle. That handle is wrapped in a
  /// meldanix.MeldanixStringHelper created with ownership true and immediately converted with
  /// ToString. Only the managed string is kept; the helper is not stored anywhere.
  /// </summary>
  public string iconName() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceCapability_iconName(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Signed int straight from native code, with no range applied on the managed side.
  /// </summary>
  public int priorityLevel() {
    int ret = asapicsharpPINVOKE.DeviceCapability_priorityLevel(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same string conversion as iconName, through its own native entry point.
  /// </summary>
  public string localizedDescription() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceCapability_localizedDescription(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lower-case toString, so string concatenation, interpolation and formatting of a wrapper call
  /// ToString, not this method. To get the native text, call toString() explicitly.
  /// </summary>
  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceCapability_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Per-instance count of primitive capabilities, read from this object's pointer. After Dispose
  /// this is still called, but with a zero pointer.
  /// </summary>
  public uint primitiveCapabilityCount() {
    uint ret = asapicsharpPINVOKE.DeviceCapability_primitiveCapabilityCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owned wrapper for the entry at iteratorIndex. The index is not checked here, so
  /// staying below primitiveCapabilityCount() is left to the caller, and a native error arrives
  /// only through the pending-exception check.
  /// </summary>
  public DeviceCapability getPrimitiveCapability(uint iteratorIndex) {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_getPrimitiveCapability(swigCPtr, iteratorIndex), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owned wrapper built by native code from this object, separate from this wrapper's
  /// own lifetime.
  /// </summary>
  public DeviceCapability getHighestPriorityCapabilities() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_getHighestPriorityCapabilities(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static count over all primitive capabilities, not tied to any instance. It pairs by name with
  /// getFromAllPrimitiveCapabilities, but no code here links the two.
  /// </summary>
  public static uint allPrimitiveCapabilitiesCount() {
    uint ret = asapicsharpPINVOKE.DeviceCapability_allPrimitiveCapabilitiesCount();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static, index-based, and unchecked like getPrimitiveCapability. Each call returns a new owned
  /// wrapper, so iterating the whole range creates one wrapper per index.
  /// </summary>
  public static DeviceCapability getFromAllPrimitiveCapabilities(uint iteratorIndex) {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_getFromAllPrimitiveCapabilities(iteratorIndex), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static and returns nothing. Its only effect is native state set through
  /// DeviceCapability_setIconResourceBasePath, and a native error is reported by the
  /// pending-exception check like everywhere else.
  /// </summary>
  public static void setIconResourceBasePath(string path) {
    asapicsharpPINVOKE.DeviceCapability_setIconResourceBasePath(path);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero native pointer becomes null instead of an empty handle, so callers must check for null.
  /// A non-zero pointer is wrapped with ownership false: the handle is borrowed from this object,
  /// is never freed through it, and is only valid while this wrapper's native object exists.
  /// </summary>
  public SWIGTYPE_p_meldanix__CapabilityImp getImp() {
    IntPtr cPtr = asapicsharpPINVOKE.DeviceCapability_getImp(swigCPtr);
    // Passing false here keeps the implementation from being deleted by two owners; this wrapper
    // remains the only path that frees it.
    SWIGTYPE_p_meldanix__CapabilityImp ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_meldanix__CapabilityImp(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Values reach native code only through the enum constructor, as ints. Only NIL_VAL has an
  /// explicit value; every later member is the previous one plus one. Inserting or removing a
  /// member therefore renumbers every member after it, and the static accessors above follow the
  /// same order.
  /// </summary>
  public enum DeviceCapability_ENUM {
    /// <summary>
    /// Pinned to 0, so ALL_VAL is 1 and INVALID_VAL is 2.
    /// </summary>
    NIL_VAL = 0,
    ALL_VAL,
    INVALID_VAL,
    TCPIP_VAL,
    SMART_VAL,
    System_VAL,
    PCI_VAL,
    IDE_VAL,
    /// <summary>
    /// Value 8, the number the enum constructor sends for USB.
    /// </summary>
    USB_VAL,
    USBConfiguration_VAL,
    USBInterface_VAL,
    USBEndPoint_VAL,
    USBMassStorage_VAL,
    USB_UFI_VAL,
    SCSI_VAL,
    IEEE1394_VAL,
    Channel_VAL,
    USBComposite_VAL,
    USB2_VAL,
    UHCI_VAL,
    OHCI_VAL,
    EHCI_VAL,
    AGP_VAL,
    AGP1X_VAL,
    AGP2X_VAL,
    AGP4X_VAL,
    AGP8X_VAL,
    Port_VAL,
    NVRAM_VAL,
    BlueTooth_VAL,
    ComputeDevice_VAL,
    BiometricDevice_VAL,
    BluetoothPort_VAL,
    BluetoothDevice_VAL,
    SerialPort_VAL,
    ParallelPort_VAL,
    InfraredPort_VAL,
    Other_VAL,
    PCIBridge_VAL,
    PCIHostBridge_VAL,
    PCIISABridge_VAL,
    PCIPCIBridge_VAL,
    PCICardBusBridge_VAL,
    PCIPCMCIABridge_VAL,
    PCIEISABridge_VAL,
    PCIX_VAL,
    PCIExpress_VAL,
    SystemBus_VAL,
    MemoryBus_VAL,
    IsaBus_VAL,
    PciBus_VAL,
    UsbBus_VAL,
    IdeBus_VAL,
    ScsiBus_VAL,
    I2CBus_VAL,
    PS2Bus_VAL,
    SMBus_VAL,
    ComBus_VAL,
    LptBus_VAL,
    IEEE1394Bus_VAL,
    AgpBus_VAL,
    PcmciaBus_VAL,
    AVI_VAL,
    CPU_VAL,
    CPUCore_VAL,
    CPUThread_VAL,
    CPUCache_VAL,
    Memory_VAL,
    SystemBoard_VAL,
    CMOS_VAL,
    SMBIOS_VAL,
    SMBIOS_Struct_VAL,
    SAS_VAL,
    ATA_VAL,
    SATA_VAL,
    RAID_VAL,
    RemovableStorage_VAL,
    HardDrive_VAL,
    SystemDrive_VAL,
    DrivePartition_VAL,
    FloppyDrive_VAL,
    TapeDrive_VAL,
    MT_TapeDrive_VAL,
    LSDRIVE_VAL,
    ZipDrive_VAL,
    /// <summary>
    /// Value 85, counted one per member from NIL_VAL at 0.
    /// </summary>
    MMX_VAL,
    SSE_VAL,
    SSE2_VAL,
    SSE3_VAL,
    SSSE3_VAL,
    PSE36_VAL,
    AMD3DNOW_VAL,
    AMD3DNOWEXT_VAL,
    AMDSSEMMX_VAL,
    AMDTEST_VAL,
    HT_VAL,
    MultiCore_VAL,
    VendorRAIDController_VAL,
    VendorRAIDUnit_VAL,
    VendorRAIDPort_VAL,
    VendorRAIDDrive_VAL,
    RAIDSet_VAL,
    USBController_VAL,
    IEEE1394Controller_VAL,
    PcmciaController_VAL,
    SMBusController_VAL,
    MemoryController_VAL,
    EncryptionController_VAL,
    MassStorageController_VAL,
    CommunicationsController_VAL,
    Printer_VAL,
    DefaultPrinter_VAL,
    OfflinePrinter_VAL,
    Scanner_VAL,
    Digitizer_VAL,
    Camera_VAL,
    Modem_VAL,
    FaxModem_VAL,
    ISDNAdapter_VAL,
    DSLAdapter_VAL,
    CableModem_VAL,
    NetworkCard_VAL,
    MobileBroadbandInterface_VAL,
    Wireless_VAL,
    Ethernet_VAL,
    ATM_VAL,
    TokenRing_VAL,
    HID_VAL,
    Keyboard_VAL,
    WiKeyboard_VAL,
    WiMouse_VAL,
    Mouse_VAL,
    SynapticsMouse_VAL,
    SynapticsTouchPad_VAL,
    SynapticsTrackpoint_VAL,
    Joystick_VAL,
    MIDI_VAL,
    SoundCard_VAL,
    HDAudioController_VAL,
    Speaker_VAL,
    Microphone_VAL,
    Monitor_VAL,
    VideoCard_VAL,
    DockingStation_VAL,
    PCCard_VAL,
    PCMCIASlot_VAL,
    GPS_VAL,
    RTC_VAL,
    HUB_VAL,
    InternalHub_VAL,
    MultiHeadCardReader_VAL,
    CardReader_VAL,
    MemoryChip_VAL,
    /// <summary>
    /// Value 153.
    /// </summary>
    Software_VAL,
    OperatingSystem_VAL,
    Service_VAL,
    RunningProcesses_VAL,
    RunningProcess_VAL,
    RunningApplications_VAL,
    RunningApplication_VAL,
    VideoPort_VAL,
    WindowsUpdate_VAL,
    WindowsPassword_VAL,
    WindowsBackup_VAL,
    BIOS_VAL,
    Firmware_VAL,
    UnitTester_VAL,
    Slot_VAL,
    OnBoardDevice_VAL,
    GenericWindows_VAL,
    Fan_VAL,
    LidSensor_VAL,
    ThermalZone_VAL,
    TempSensor_VAL,
    VoltSensor_VAL,
    Chassis_VAL,
    PowerSupply_VAL,
    Battery_VAL,
    Optical_VAL,
    CDROM_VAL,
    CDDA_VAL,
    CDR_VAL,
    CDRW_VAL,
    CDRWHIGHSPEED_VAL,
    DVD_VAL,
    DVDMINUSR_VAL,
    DVDMINUSRW_VAL,
    DVDRAM_VAL,
    DVDPLUSR_VAL,
    DVDPLUSRDL_VAL,
    DVDMINUSRDL_VAL,
    DVDPLUSRW_VAL,
    DVDPLUSRWDL_VAL,
    DVDMINUSRWDL_VAL,
    BDROM_VAL,
    BDR_VAL,
    BDRE_VAL,
    HDDVDROM_VAL,
    HDDVDR_VAL,
    HDDVDRAM_VAL,
    ServeRaid_VAL,
    RemoteSupervisorAdapter_VAL,
    VideoCapture_VAL,
    VideoCaptureBaseFilter_VAL,
    TVTuner_VAL,
    AnalogTVTuner_VAL,
    AnalogFMRadioTuner_VAL,
    DigitalTVTuner_VAL,
    TouchScreen_VAL,
    AmbientLight_VAL,
    WirelessNetworkCardTest_VAL,
    WirelessNetworkCardAdvancedTest_VAL,
    NetworkCardCableTest_VAL,
    NetworkCardTest_VAL,
    NetworkCardAdvancedTest_VAL,
    NetworkCardExternalLoopbackTest_VAL,
    ArcadyanNetworkTest_VAL,
    RealTekNetworkTest_VAL,
    SystemboardAdvancedTest_VAL,
    MouseTest_VAL,
    KeyboardTest_VAL,
    ADSLTest_VAL,
    ATITest_VAL,
    VideoMemoryTest_VAL,
    FixedPipelineTest_VAL,
    DirectX10Compatible_VAL,
    WiMouseTest_VAL,
    IEEE1394ConfigRomTest_VAL,
    /// <summary>
    /// Value 228.
    /// </summary>
    Hardware_VAL,
    SCSISPC_VAL,
    SCSISBC_VAL,
    SCSISSC_VAL,
    SCSIMMC_VAL,
    SCSIRBC_VAL,
    SCSISCC_VAL,
    SCSISES_VAL,
    OEMInfo_VAL,
    Security_VAL,
    EEPROM_VAL,
    StandbyHibernate_VAL,
    ReadyBoost_VAL,
    USBPorts_VAL,
    PhysicsCard_VAL,
    Firewall_VAL,
    VirusScanner_VAL,
    ScreenSaver_VAL,
    RescueAndRecovery_VAL,
    ClientSecuritySolution_VAL,
    PasswordManager_VAL,
    SystemUpdate_VAL,
    SpywareScanner_VAL,
    WebBrowser_VAL,
    UserAccounts_VAL,
    UserAccount_VAL,
    NetworkShares_VAL,
    NetworkShare_VAL,
    SystemRestorePoints_VAL,
    SystemRestorePoint_VAL,
    /// <summary>
    /// Value 258. VendorSpecific1_VAL through VendorSpecific4_VAL take 259 to 262.
    /// </summary>
    VendorSpecific0_VAL,
    VendorSpecific1_VAL,
    VendorSpecific2_VAL,
    VendorSpecific3_VAL,
    VendorSpecific4_VAL,
    /// <summary>
    /// Value 263, one past the last named capability, so it equals the number of members before it.
    /// </summary>
    DeviceCapability_MAX,
    /// <summary>
    /// Set equal to DeviceCapability_MAX, so both names mean 263. Enum ToString on 263 may return
    /// either name, and a switch cannot list both as separate cases.
    /// </summary>
    DeviceCapability_UNDEFINED = DeviceCapability_MAX
  }
}
}
