namespace meldanix {

using System;
using System.IO;

/// <summary>
/// The Windows folders: from the windir variable, else the system's own.
/// </summary>
public class WindowsSystem {
  public static string getWindowsDirectory() {
    string windir = Environment.GetEnvironmentVariable("windir");
    return string.IsNullOrEmpty(windir) ? Environment.GetFolderPath(Environment.SpecialFolder.Windows) : windir;
  }

  public static string getWindowsSystemDirectory() {
    string windir = Environment.GetEnvironmentVariable("windir");
    return string.IsNullOrEmpty(windir) ? Environment.SystemDirectory : Path.Combine(windir, "system32");
  }
}

}
