/*
 * Offers a static call that passes a network configuration instance id to native code to show a
 * properties dialog. It also offers an owning wrapper whose Dispose deletes its native object
 * once.
 */
namespace meldanix {
using System;
using System.Runtime.InteropServices;

public class NetworkUtils : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal NetworkUtils(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(NetworkUtils obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~NetworkUtils() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        oswindowscsharpPINVOKE.delete_NetworkUtils(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public static bool displayNetworkPropertiesDialog(string netCfgInstanceId) {
    bool ret = oswindowscsharpPINVOKE.NetworkUtils_displayNetworkPropertiesDialog(netCfgInstanceId);
    // A native failure is recorded as pending and rethrown here before the boolean result is
    // returned.
    if (oswindowscsharpPINVOKE.SWIGPendingException.Pending) throw oswindowscsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public NetworkUtils() : this(oswindowscsharpPINVOKE.new_NetworkUtils(), true) {
  }

}

}
