// Stand-in for the native libOSWindows (oswindowscsharp): the Vista diagnostic events
// of the Windows event log, the PC speaker, the network properties dialog and Windows help. This
// machine has none of them: the event log holds no diagnostic events, and beeps, dialogs and help
// do not happen.
using System;
using System.Runtime.InteropServices;

namespace meldanix {

class oswindowscsharpPINVOKE {
  internal class SWIGPendingException : SwigPending<oswindowscsharpPINVOKE> {
  }

  /// <summary>The event log query of one kind of diagnostic event.</summary>
  private class EventQuery {
  }

  private class DiagnosticEvents {
    public System.Collections.Generic.List<DiagnosticEvent> Memory = new System.Collections.Generic.List<DiagnosticEvent>();
    public System.Collections.Generic.List<DiagnosticEvent> Disk = new System.Collections.Generic.List<DiagnosticEvent>();
  }

  /// <summary>A memory or disk diagnostic result read from an event record's values.</summary>
  private class DiagnosticEvent {
    public bool Passed;
    public DateTime Time;
    public uint Duration, PagesTested, PagesUntested, BadPages;
    public string DiskName = "", DiskHardwareId = "", VolumeNames = "";
  }

  private class EventTime {
    public readonly DateTime Value;
    public EventTime(DateTime value) { Value = value; }
  }

  private static readonly EventQuery memoryQuery = new EventQuery();
  private static readonly EventQuery diskQuery = new EventQuery();
  private static readonly DiagnosticEvents events = new DiagnosticEvents();

  public static void beep() { }
  public static void silenceBeep() { }

  /// <summary>printf's length modifier for 64-bit integers.</summary>
  public static string MELDANIX_64BIT_CONVERSION_WIDTH_get() { return "ll"; }
  public static int MELDANIX_MAX_PRINTABLE_CHAR_get() { return 126; }

  public static bool LaunchVistaHelp(string searchKey) { return false; }

  public static IntPtr VistaDiagnosticEvents_instance() { return NativeHeap.Ptr(events); }
  public static void delete_VistaDiagnosticEvents(HandleRef self) { NativeHeap.Free(self); }

  /// <summary>The event log has no diagnostic records here, so a search finds none.</summary>
  public static void VistaDiagnosticEvents_findMemoryDiagnosticEvents(HandleRef self) { NativeHeap.Get<DiagnosticEvents>(self).Memory.Clear(); }
  public static void VistaDiagnosticEvents_findDiskDiagnosticEvents(HandleRef self) { NativeHeap.Get<DiagnosticEvents>(self).Disk.Clear(); }
  public static uint VistaDiagnosticEvents_memoryDiagnosticEventCount(HandleRef self) { return (uint)NativeHeap.Get<DiagnosticEvents>(self).Memory.Count; }
  public static uint VistaDiagnosticEvents_diskDiagnosticEventCount(HandleRef self) { return (uint)NativeHeap.Get<DiagnosticEvents>(self).Disk.Count; }
  public static IntPtr VistaDiagnosticEvents_memoryDiagnosticEvent(HandleRef self, uint index) { return NativeHeap.Ptr(NativeHeap.Get<DiagnosticEvents>(self).Memory[(int)index]); }
  public static IntPtr VistaDiagnosticEvents_diskDiagnosticEvent(HandleRef self, uint index) { return NativeHeap.Ptr(NativeHeap.Get<DiagnosticEvents>(self).Disk[(int)index]); }

  /// <summary>An event built from no record values has none of the record's fields.</summary>
  public static IntPtr new_MemoryDiagnosticEvent(HandleRef values) { return NativeHeap.Ptr(new DiagnosticEvent()); }
  public static void delete_MemoryDiagnosticEvent(HandleRef self) { NativeHeap.Free(self); }
  public static IntPtr MemoryDiagnosticEvent_queryParameters() { return NativeHeap.Ptr(memoryQuery); }
  public static bool MemoryDiagnosticEvent_passed(HandleRef self) { return NativeHeap.Get<DiagnosticEvent>(self).Passed; }
  public static IntPtr MemoryDiagnosticEvent_dateTime(HandleRef self) { return NativeHeap.Ptr(new EventTime(NativeHeap.Get<DiagnosticEvent>(self).Time)); }
  public static uint MemoryDiagnosticEvent_testDuration(HandleRef self) { return NativeHeap.Get<DiagnosticEvent>(self).Duration; }
  public static uint MemoryDiagnosticEvent_numberPagesTested(HandleRef self) { return NativeHeap.Get<DiagnosticEvent>(self).PagesTested; }
  public static uint MemoryDiagnosticEvent_numberPagesUntested(HandleRef self) { return NativeHeap.Get<DiagnosticEvent>(self).PagesUntested; }
  public static uint MemoryDiagnosticEvent_numberBadPages(HandleRef self) { return NativeHeap.Get<DiagnosticEvent>(self).BadPages; }

  public static IntPtr new_DiskDiagnosticEvent(HandleRef values) { return NativeHeap.Ptr(new DiagnosticEvent()); }
  public static void delete_DiskDiagnosticEvent(HandleRef self) { NativeHeap.Free(self); }
  public static IntPtr DiskDiagnosticEvent_queryParameters() { return NativeHeap.Ptr(diskQuery); }
  public static bool DiskDiagnosticEvent_passed(HandleRef self) { return NativeHeap.Get<DiagnosticEvent>(self).Passed; }
  public static IntPtr DiskDiagnosticEvent_dateTime(HandleRef self) { return NativeHeap.Ptr(new EventTime(NativeHeap.Get<DiagnosticEvent>(self).Time)); }
  public static IntPtr DiskDiagnosticEvent_diskFriendlyName(HandleRef self) { return NativeHeap.Str(NativeHeap.Get<DiagnosticEvent>(self).DiskName); }
  public static IntPtr DiskDiagnosticEvent_diskHardwareId(HandleRef self) { return NativeHeap.Str(NativeHeap.Get<DiagnosticEvent>(self).DiskHardwareId); }
  public static IntPtr DiskDiagnosticEvent_diskVolumeNames(HandleRef self) { return NativeHeap.Str(NativeHeap.Get<DiagnosticEvent>(self).VolumeNames); }

  /// <summary>An EventDateTime copies the meldanix::DateTime it is made from.</summary>
  public static IntPtr new_EventDateTime(HandleRef time) {
    EventTime from = NativeHeap.Get<EventTime>(time);
    return NativeHeap.Ptr(new EventTime(from == null ? DateTime.MinValue : from.Value));
  }
  public static void delete_EventDateTime(HandleRef self) { NativeHeap.Free(self); }
  public static IntPtr EventDateTime_meldanixDateTime(HandleRef self) { return self.Handle; }
  public static uint EventDateTime_year(HandleRef self) { return (uint)NativeHeap.Get<EventTime>(self).Value.Year; }
  public static uint EventDateTime_month(HandleRef self) { return (uint)NativeHeap.Get<EventTime>(self).Value.Month; }
  public static uint EventDateTime_day(HandleRef self) { return (uint)NativeHeap.Get<EventTime>(self).Value.Day; }
  public static uint EventDateTime_hour(HandleRef self) { return (uint)NativeHeap.Get<EventTime>(self).Value.Hour; }
  public static uint EventDateTime_minute(HandleRef self) { return (uint)NativeHeap.Get<EventTime>(self).Value.Minute; }
  public static uint EventDateTime_second(HandleRef self) { return (uint)NativeHeap.Get<EventTime>(self).Value.Second; }

  /// <summary>No speaker: the beep is not played.</summary>
  public static IntPtr new_PCBeep() { return NativeHeap.Ptr(new object()); }
  public static void delete_PCBeep(HandleRef self) { NativeHeap.Free(self); }
  public static bool PCBeep_beep(HandleRef self, ushort freq, uint duration) { return false; }

  /// <summary>No network control panel: the dialog is not shown.</summary>
  public static IntPtr new_NetworkUtils() { return NativeHeap.Ptr(new object()); }
  public static void delete_NetworkUtils(HandleRef self) { NativeHeap.Free(self); }
  public static bool NetworkUtils_displayNetworkPropertiesDialog(string netCfgInstanceId) { return false; }
}

}
