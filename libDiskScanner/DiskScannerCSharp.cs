namespace libDiskScanner {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The scanner's module functions.
/// </summary>
public class DiskScannerCSharp {
  /// <summary>
  /// Scans the folder tree at folder on a worker thread: progress receives each file as it is
  /// reached, then observer receives the whole tree with its sizes. Either observer may be null. A
  /// folder that does not exist throws here, before any scan.
  /// </summary>
  public static void ScanFolder(string folder, NamedDiskScannerObserver observer, NamedProgresssObserver progress) {
    DiskScannerCSharpPINVOKE.ScanFolder(folder, NamedDiskScannerObserver.getCPtr(observer), NamedProgresssObserver.getCPtr(progress));
    if (DiskScannerCSharpPINVOKE.SWIGPendingException.Pending) throw DiskScannerCSharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
