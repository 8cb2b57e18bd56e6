namespace meldanix {

using System;

/// <summary>
/// The system the program runs on.
/// </summary>
public class OperatingSystem {
  public static OperatingSystemMajorVersion getCurrentOperatingSystemMajor() {
    return OperatingSystemMajorVersion.of(Environment.OSVersion);
  }
}

}
