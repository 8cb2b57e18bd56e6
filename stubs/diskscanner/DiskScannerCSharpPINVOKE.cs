// Stand-in for the native libDiskScanner: it scans a folder tree of this machine with
// System.IO on a worker thread and hands each file to the progress observer, then the tree of
// folders and files with their sizes to the scan observer. The tree stays until
// FolderData.DeleteFolderData / DeleteFileAttributes free it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using meldanix;

namespace libDiskScanner {

/// <summary>
/// Records live as managed objects reached through NativeHeap handles, so the proxy classes read
/// and write them only through these new, delete, get and set functions. ScanFolder sets a pending
/// DirectoryNotFoundException for a missing folder; otherwise it starts one background thread. That
/// thread walks the tree recursively, adding each child's file count, size and folder count into
/// its parent. It skips reparse-point folders and keeps folders it cannot list with zero totals.
/// </summary>
class DiskScannerCSharpPINVOKE {
  internal class SWIGPendingException : SwigPending<DiskScannerCSharpPINVOKE> {
  }

  /// <summary>A std::wstring.</summary>
  private class WString {
    public string Value = "";
  }

  private class Time {
    public int Day, Month, Year, Hour, Minute;

    public void From(DateTime t) {
      Day = t.Day; Month = t.Month; Year = t.Year; Hour = t.Hour; Minute = t.Minute;
    }

    public void From(Time t) {
      Day = t.Day; Month = t.Month; Year = t.Year; Hour = t.Hour; Minute = t.Minute;
    }
  }

  private class FileAttr {
    public long Key;
    public WString Name = new WString();
    public Time LastAccess = new Time(), Creation = new Time(), LastWrite = new Time();
    public uint Attributes;
    public ulong Size;

    public FileAttr Copy() {
      FileAttr copy = new FileAttr { Key = Key, Attributes = Attributes, Size = Size };
      copy.Name.Value = Name.Value;
      copy.LastAccess.From(LastAccess);
      copy.Creation.From(Creation);
      copy.LastWrite.From(LastWrite);
      return copy;
    }
  }

  private class FileArray {
    public List<FileAttr> Items = new List<FileAttr>();
  }

  private class Folder {
    public long Key, FileCount, FileSize, Directories;
    public int Depth;
    public WString Name = new WString();
    public FileArray Files = new FileArray();
    public FolderArray Folders = new FolderArray();

    public Folder Copy() {
      Folder copy = new Folder { Key = Key, FileCount = FileCount, FileSize = FileSize, Directories = Directories, Depth = Depth, Files = Files, Folders = Folders };
      copy.Name.Value = Name.Value;
      return copy;
    }
  }

  private class FolderArray {
    public List<Folder> Items = new List<Folder>();
  }

  /// <summary>A LargeMemoryManager: every folder or file record of one scan.</summary>
  private class Memory {
    public List<object> Records = new List<object>();
  }

  private class ScanData {
    public long Key;
    public ulong FileCount, FileSize;
    public WString DriveLetter = new WString();
    public Folder Directory;
    public FileArray DriveFiles;
    public Memory FolderMemory, FileMemory;
  }

  private class Progress {
    public IntPtr FullPath;
  }

  private class Request {
  }

  private static long scans, records;

  public static void ScanFolder(string folder, HandleRef observer, HandleRef progress) {
    if (!Directory.Exists(folder)) {
      SWIGPendingException.Set(new DirectoryNotFoundException("No folder " + folder));
      return;
    }
    DirectorObject scanObserver = NativeHeap.Get<DirectorObject>(observer);
    DirectorObject progressObserver = NativeHeap.Get<DirectorObject>(progress);
    long key = Interlocked.Increment(ref scans);
    Thread worker = new Thread(() => Scan(key, Path.GetFullPath(folder), scanObserver, progressObserver));
    worker.IsBackground = true;
    worker.Name = "DiskScanner " + key;
    worker.Start();
  }

  private static void Scan(long key, string path, DirectorObject scanObserver, DirectorObject progressObserver) {
    ScanData data = new ScanData { Key = key, DriveFiles = new FileArray(), FolderMemory = new Memory(), FileMemory = new Memory() };
    data.DriveLetter.Value = Path.GetPathRoot(path);
    data.Directory = ScanTree(new DirectoryInfo(path), 0, data, progressObserver);
    data.FileCount = (ulong)data.Directory.FileCount;
    data.FileSize = (ulong)data.Directory.FileSize;
    Call(scanObserver, data);
    NativeHeap.Forget(data);
  }

  private static Folder ScanTree(DirectoryInfo dir, int depth, ScanData data, DirectorObject progressObserver) {
    Folder folder = new Folder { Key = Interlocked.Increment(ref records), Depth = depth };
    folder.Name.Value = dir.Name;
    data.FolderMemory.Records.Add(folder);
    FileInfo[] files;
    DirectoryInfo[] dirs;
    try {
      files = dir.GetFiles();
      dirs = dir.GetDirectories();
    } catch (Exception e) when (e is UnauthorizedAccessException || e is IOException) {
      return folder;
    }
    foreach (FileInfo file in files) {
      Progress progress = new Progress { FullPath = NativeHeap.Str(file.FullName) };
      Call(progressObserver, progress);
      NativeHeap.Forget(progress);
      Marshal.FreeHGlobal(progress.FullPath);
      FileAttr attr = new FileAttr { Key = Interlocked.Increment(ref records), Attributes = (uint)file.Attributes, Size = (ulong)file.Length };
      attr.Name.Value = file.Name;
      attr.LastAccess.From(file.LastAccessTime);
      attr.Creation.From(file.CreationTime);
      attr.LastWrite.From(file.LastWriteTime);
      folder.Files.Items.Add(attr);
      data.FileMemory.Records.Add(attr);
      data.DriveFiles.Items.Add(attr);
      folder.FileCount++;
      folder.FileSize += file.Length;
    }
    foreach (DirectoryInfo sub in dirs) {
      if ((sub.Attributes & FileAttributes.ReparsePoint) != 0) continue;
      Folder child = ScanTree(sub, depth + 1, data, progressObserver);
      folder.Folders.Items.Add(child);
      folder.FileCount += child.FileCount;
      folder.FileSize += child.FileSize;
      folder.Directories += child.Directories + 1;
    }
    return folder;
  }

  /// <summary>Calls an observer's ReceiveData, when its subclass overrides it.</summary>
  private static void Call(DirectorObject observer, object data) {
    if (observer == null || observer.Callbacks.Length == 0 || observer.Callbacks[0] == null) return;
    observer.Callbacks[0].DynamicInvoke(NativeHeap.Ptr(data));
  }

  private static void FreeFiles(FileArray files) {
    foreach (FileAttr file in files.Items) {
      NativeHeap.Forget(file);
      NativeHeap.Forget(file.Name);
      NativeHeap.Forget(file.LastAccess);
      NativeHeap.Forget(file.Creation);
      NativeHeap.Forget(file.LastWrite);
    }
    files.Items.Clear();
  }

  private static void FreeFolders(FolderArray folders) {
    foreach (Folder folder in folders.Items) {
      FreeFiles(folder.Files);
      FreeFolders(folder.Folders);
      NativeHeap.Forget(folder.Files);
      NativeHeap.Forget(folder.Folders);
      NativeHeap.Forget(folder.Name);
      NativeHeap.Forget(folder);
    }
    folders.Items.Clear();
  }

  private static T Get<T>(HandleRef self) where T : class { return NativeHeap.Get<T>(self); }

  public static IntPtr new_DiskScannerRequest() { return NativeHeap.Ptr(new Request()); }
  public static void delete_DiskScannerRequest(HandleRef self) { NativeHeap.Free(self); }

  public static IntPtr new_NamedDiskScannerObserver() { return NativeHeap.Ptr(new DirectorObject("NamedDiskScannerObserver")); }
  public static void delete_NamedDiskScannerObserver(HandleRef self) { NativeHeap.Free(self); }
  public static void NamedDiskScannerObserver_director_connect(HandleRef self, NamedDiskScannerObserver.SwigDelegateNamedDiskScannerObserver_0 receiveData) { DirectorObject.Connect(self, receiveData); }
  public static void NamedDiskScannerObserver_ReceiveData(HandleRef self, HandleRef data) { }

  public static IntPtr new_NamedProgresssObserver() { return NativeHeap.Ptr(new DirectorObject("NamedProgresssObserver")); }
  public static void delete_NamedProgresssObserver(HandleRef self) { NativeHeap.Free(self); }
  public static void NamedProgresssObserver_director_connect(HandleRef self, NamedProgresssObserver.SwigDelegateNamedProgresssObserver_0 receiveData) { DirectorObject.Connect(self, receiveData); }
  public static void NamedProgresssObserver_ReceiveData(HandleRef self, HandleRef data) { }

  public static IntPtr new_DiskScannerObserverData() { return NativeHeap.Ptr(new ScanData()); }
  public static void delete_DiskScannerObserverData(HandleRef self) { NativeHeap.Free(self); }
  public static long DiskScannerObserverData_m_key_get(HandleRef self) { return Get<ScanData>(self).Key; }
  public static void DiskScannerObserverData_m_key_set(HandleRef self, long value) { Get<ScanData>(self).Key = value; }
  public static ulong DiskScannerObserverData_m_FileCount_get(HandleRef self) { return Get<ScanData>(self).FileCount; }
  public static void DiskScannerObserverData_m_FileCount_set(HandleRef self, ulong value) { Get<ScanData>(self).FileCount = value; }
  public static ulong DiskScannerObserverData_m_FileSize_get(HandleRef self) { return Get<ScanData>(self).FileSize; }
  public static void DiskScannerObserverData_m_FileSize_set(HandleRef self, ulong value) { Get<ScanData>(self).FileSize = value; }
  public static IntPtr DiskScannerObserverData_m_DriveLetter_get(HandleRef self) { return NativeHeap.Ptr(Get<ScanData>(self).DriveLetter); }
  public static void DiskScannerObserverData_m_DriveLetter_set(HandleRef self, HandleRef value) { Get<ScanData>(self).DriveLetter.Value = Get<WString>(value).Value; }
  public static IntPtr DiskScannerObserverData_GetDriveLetter(HandleRef self) { return NativeHeap.Str(Get<ScanData>(self).DriveLetter.Value); }
  public static IntPtr DiskScannerObserverData_m_Directory_get(HandleRef self) { return NativeHeap.Ptr(Get<ScanData>(self).Directory); }
  public static void DiskScannerObserverData_m_Directory_set(HandleRef self, HandleRef value) { Get<ScanData>(self).Directory = Get<Folder>(value); }
  public static IntPtr DiskScannerObserverData_m_DriveFileArray_get(HandleRef self) { return NativeHeap.Ptr(Get<ScanData>(self).DriveFiles); }
  public static void DiskScannerObserverData_m_DriveFileArray_set(HandleRef self, HandleRef value) { Get<ScanData>(self).DriveFiles = Get<FileArray>(value); }
  public static IntPtr DiskScannerObserverData_m_folderMemory_get(HandleRef self) { return NativeHeap.Ptr(Get<ScanData>(self).FolderMemory); }
  public static void DiskScannerObserverData_m_folderMemory_set(HandleRef self, HandleRef value) { Get<ScanData>(self).FolderMemory = Get<Memory>(value); }
  public static IntPtr DiskScannerObserverData_m_fileMemory_get(HandleRef self) { return NativeHeap.Ptr(Get<ScanData>(self).FileMemory); }
  public static void DiskScannerObserverData_m_fileMemory_set(HandleRef self, HandleRef value) { Get<ScanData>(self).FileMemory = Get<Memory>(value); }

  public static IntPtr new_ProgressObserverData() { return NativeHeap.Ptr(new Progress()); }
  public static void delete_ProgressObserverData(HandleRef self) {
    Progress progress = Get<Progress>(self);
    if (progress.FullPath != IntPtr.Zero) Marshal.FreeHGlobal(progress.FullPath);
    NativeHeap.Free(self);
  }
  public static IntPtr ProgressObserverData_m_FileFullPath_get(HandleRef self) { return Get<Progress>(self).FullPath; }
  public static void ProgressObserverData_m_FileFullPath_set(HandleRef self, HandleRef value) {
    Progress progress = Get<Progress>(self);
    if (progress.FullPath != IntPtr.Zero) Marshal.FreeHGlobal(progress.FullPath);
    progress.FullPath = NativeHeap.Str(value.Handle == IntPtr.Zero ? null : Marshal.PtrToStringUni(value.Handle));
  }
  public static IntPtr ProgressObserverData_GetUpdate(HandleRef self) {
    IntPtr path = Get<Progress>(self).FullPath;
    return NativeHeap.Str(path == IntPtr.Zero ? "" : Marshal.PtrToStringUni(path));
  }

  public static IntPtr new_FolderData() { return NativeHeap.Ptr(new Folder()); }
  public static void delete_FolderData(HandleRef self) { NativeHeap.Free(self); }
  public static int FolderData_m_depth_get(HandleRef self) { return Get<Folder>(self).Depth; }
  public static void FolderData_m_depth_set(HandleRef self, int value) { Get<Folder>(self).Depth = value; }
  public static long FolderData_m_key_get(HandleRef self) { return Get<Folder>(self).Key; }
  public static void FolderData_m_key_set(HandleRef self, long value) { Get<Folder>(self).Key = value; }
  public static long FolderData_m_totalFileCountUnderMe_get(HandleRef self) { return Get<Folder>(self).FileCount; }
  public static void FolderData_m_totalFileCountUnderMe_set(HandleRef self, long value) { Get<Folder>(self).FileCount = value; }
  public static long FolderData_m_totalFileSizeUnderMe_get(HandleRef self) { return Get<Folder>(self).FileSize; }
  public static void FolderData_m_totalFileSizeUnderMe_set(HandleRef self, long value) { Get<Folder>(self).FileSize = value; }
  public static long FolderData_m_totalDirectoriesUnderMe_get(HandleRef self) { return Get<Folder>(self).Directories; }
  public static void FolderData_m_totalDirectoriesUnderMe_set(HandleRef self, long value) { Get<Folder>(self).Directories = value; }
  public static IntPtr FolderData_m_Name_get(HandleRef self) { return NativeHeap.Ptr(Get<Folder>(self).Name); }
  public static void FolderData_m_Name_set(HandleRef self, HandleRef value) { Get<Folder>(self).Name.Value = Get<WString>(value).Value; }
  public static IntPtr FolderData_GetDirectoryName(HandleRef self) { return NativeHeap.Str(Get<Folder>(self).Name.Value); }
  public static IntPtr FolderData_m_fileArray_get(HandleRef self) { return NativeHeap.Ptr(Get<Folder>(self).Files); }
  public static void FolderData_m_fileArray_set(HandleRef self, HandleRef value) { Get<Folder>(self).Files = Get<FileArray>(value); }
  public static IntPtr FolderData_m_folderArray_get(HandleRef self) { return NativeHeap.Ptr(Get<Folder>(self).Folders); }
  public static void FolderData_m_folderArray_set(HandleRef self, HandleRef value) { Get<Folder>(self).Folders = Get<FolderArray>(value); }
  public static void FolderData_DeleteFolderData(HandleRef self) { FreeFolders(Get<Folder>(self).Folders); }
  public static void FolderData_DeleteFileAttributes(HandleRef self) { FreeFiles(Get<Folder>(self).Files); }

  public static IntPtr new_FolderDataArray() { return NativeHeap.Ptr(new FolderArray()); }
  public static void delete_FolderDataArray(HandleRef self) { NativeHeap.Free(self); }
  public static uint FolderDataArray_Length(HandleRef self) { return (uint)Get<FolderArray>(self).Items.Count; }
  public static IntPtr FolderDataArray_GetAt(HandleRef self, uint index) {
    List<Folder> items = Get<FolderArray>(self).Items;
    return index < items.Count ? NativeHeap.Ptr(items[(int)index]) : IntPtr.Zero;
  }
  public static void FolderDataArray_Add(HandleRef self, HandleRef item) { Get<FolderArray>(self).Items.Add(Get<Folder>(item).Copy()); }
  public static void FolderDataArray_MakeMemory(HandleRef self) { }

  public static IntPtr new_FileAttribute() { return NativeHeap.Ptr(new FileAttr()); }
  public static void delete_FileAttribute(HandleRef self) { NativeHeap.Free(self); }
  public static long FileAttribute_m_key_get(HandleRef self) { return Get<FileAttr>(self).Key; }
  public static void FileAttribute_m_key_set(HandleRef self, long value) { Get<FileAttr>(self).Key = value; }
  public static IntPtr FileAttribute_m_fileName_get(HandleRef self) { return NativeHeap.Ptr(Get<FileAttr>(self).Name); }
  public static void FileAttribute_m_fileName_set(HandleRef self, HandleRef value) { Get<FileAttr>(self).Name.Value = Get<WString>(value).Value; }
  public static IntPtr FileAttribute_GetFileName(HandleRef self) { return NativeHeap.Str(Get<FileAttr>(self).Name.Value); }
  public static IntPtr FileAttribute_m_ftLastAccess_get(HandleRef self) { return NativeHeap.Ptr(Get<FileAttr>(self).LastAccess); }
  public static void FileAttribute_m_ftLastAccess_set(HandleRef self, HandleRef value) { Get<FileAttr>(self).LastAccess.From(Get<Time>(value)); }
  public static IntPtr FileAttribute_m_ftCreation_get(HandleRef self) { return NativeHeap.Ptr(Get<FileAttr>(self).Creation); }
  public static void FileAttribute_m_ftCreation_set(HandleRef self, HandleRef value) { Get<FileAttr>(self).Creation.From(Get<Time>(value)); }
  public static IntPtr FileAttribute_m_ftLastWrite_get(HandleRef self) { return NativeHeap.Ptr(Get<FileAttr>(self).LastWrite); }
  public static void FileAttribute_m_ftLastWrite_set(HandleRef self, HandleRef value) { Get<FileAttr>(self).LastWrite.From(Get<Time>(value)); }
  public static uint FileAttribute_m_Attributes_get(HandleRef self) { return Get<FileAttr>(self).Attributes; }
  public static void FileAttribute_m_Attributes_set(HandleRef self, uint value) { Get<FileAttr>(self).Attributes = value; }
  public static ulong FileAttribute_m_fileSize_get(HandleRef self) { return Get<FileAttr>(self).Size; }
  public static void FileAttribute_m_fileSize_set(HandleRef self, ulong value) { Get<FileAttr>(self).Size = value; }

  public static IntPtr new_FileAttributeArray() { return NativeHeap.Ptr(new FileArray()); }
  public static void delete_FileAttributeArray(HandleRef self) { NativeHeap.Free(self); }
  public static uint FileAttributeArray_Length(HandleRef self) { return (uint)Get<FileArray>(self).Items.Count; }
  public static IntPtr FileAttributeArray_GetAt(HandleRef self, uint index) {
    List<FileAttr> items = Get<FileArray>(self).Items;
    return index < items.Count ? NativeHeap.Ptr(items[(int)index]) : IntPtr.Zero;
  }
  public static void FileAttributeArray_Add(HandleRef self, HandleRef item) { Get<FileArray>(self).Items.Add(Get<FileAttr>(item).Copy()); }
  public static void FileAttributeArray_MakeMemory(HandleRef self) { }

  public static IntPtr new_FileTime() { return NativeHeap.Ptr(new Time()); }
  public static void delete_FileTime(HandleRef self) { NativeHeap.Free(self); }
  public static int FileTime_m_day_get(HandleRef self) { return Get<Time>(self).Day; }
  public static void FileTime_m_day_set(HandleRef self, int value) { Get<Time>(self).Day = value; }
  public static int FileTime_m_month_get(HandleRef self) { return Get<Time>(self).Month; }
  public static void FileTime_m_month_set(HandleRef self, int value) { Get<Time>(self).Month = value; }
  public static int FileTime_m_year_get(HandleRef self) { return Get<Time>(self).Year; }
  public static void FileTime_m_year_set(HandleRef self, int value) { Get<Time>(self).Year = value; }
  public static int FileTime_m_hour_get(HandleRef self) { return Get<Time>(self).Hour; }
  public static void FileTime_m_hour_set(HandleRef self, int value) { Get<Time>(self).Hour = value; }
  public static int FileTime_m_minute_get(HandleRef self) { return Get<Time>(self).Minute; }
  public static void FileTime_m_minute_set(HandleRef self, int value) { Get<Time>(self).Minute = value; }
}

}
