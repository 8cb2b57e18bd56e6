/*
 * Static entry points forward beep, silencing and help-launch calls to native functions, and two
 * constants are read from native getters.
 */
namespace meldanix {
public class oswindowscsharp {
  public static void beep() {
    oswindowscsharpPINVOKE.beep();
  }

  public static void silenceBeep() {
    oswindowscsharpPINVOKE.silenceBeep();
  }

  /// <summary>
  /// Both values are fetched once, when the class is first initialized, and stay fixed afterwards.
  /// </summary>
  public static readonly string MELDANIX_64BIT_CONVERSION_WIDTH = oswindowscsharpPINVOKE.MELDANIX_64BIT_CONVERSION_WIDTH_get();
  public static readonly int MELDANIX_MAX_PRINTABLE_CHAR = oswindowscsharpPINVOKE.MELDANIX_MAX_PRINTABLE_CHAR_get();
  
  public static bool LaunchVistaHelp(string searchKey) {
    bool ret = oswindowscsharpPINVOKE.LaunchVistaHelp(searchKey);
    if (oswindowscsharpPINVOKE.SWIGPendingException.Pending) throw oswindowscsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
