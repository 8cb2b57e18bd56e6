namespace meldanix {

using System;

/// <summary>
/// A major version of Windows (by its NT version number), or of another system.
/// </summary>
public class OperatingSystemMajorVersion {
  private readonly string name_;

  internal OperatingSystemMajorVersion(string name) {
    name_ = name;
  }

  public static OperatingSystemMajorVersion WIN_XP() {
    return new OperatingSystemMajorVersion("WIN_XP");
  }

  /// <summary>
  /// The major version of a system: Windows 2000, XP (5.1, and 5.2 for XP x64 and Server 2003),
  /// Vista, 7; any other system by its platform and major number.
  /// </summary>
  internal static OperatingSystemMajorVersion of(System.OperatingSystem os) {
    Version v = os.Version;
    if (os.Platform == PlatformID.Win32NT) {
      if (v.Major == 5) return new OperatingSystemMajorVersion(v.Minor == 0 ? "WIN_2000" : "WIN_XP");
      if (v.Major == 6) return new OperatingSystemMajorVersion(v.Minor == 0 ? "WIN_VISTA" : "WIN_7");
    }
    return new OperatingSystemMajorVersion(os.Platform + "_" + v.Major);
  }

  public bool operatorEquals(OperatingSystemMajorVersion rhs) {
    return rhs != null && name_ == rhs.name_;
  }

  public string toString() {
    return name_;
  }
}

}
