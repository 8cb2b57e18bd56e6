// Stand-in for the native memory of the meldanix core library that the five SWIG modules share
// (asapi, libDiskScanner, oswindows, DataStore, telrivoclient): the objects behind the pointers the
// wrappers hold, the meldanix::String values they receive, and each module's pending exception.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace meldanix {

/// <summary>
/// The objects behind native pointers. An object has one handle while it lives, so a model entity
/// handed out many times keeps one pointer; delete_X frees the handle, and freeing a handle that
/// is not live is a double free.
/// </summary>
internal static class NativeHeap {
  private static readonly object gate = new object();
  private static readonly Dictionary<long, object> objects = new Dictionary<long, object>();
  private static readonly Dictionary<object, long> handles = new Dictionary<object, long>(new SameObject());
  private static long next = 0x10000;

  /// <summary>
  /// The handle of an object, made on its first use; zero for null.
  /// </summary>
  public static IntPtr Ptr(object obj) {
    if (obj == null) return IntPtr.Zero;
    lock (gate) {
      long handle;
      if (!handles.TryGetValue(obj, out handle)) {
        handle = next += 16;
        handles[obj] = handle;
        objects[handle] = obj;
      }
      return new IntPtr(handle);
    }
  }

  /// <summary>
  /// The object behind a handle; null for a zero handle.
  /// </summary>
  public static T Get<T>(HandleRef ptr) where T : class {
    return Get<T>(ptr.Handle);
  }

  public static T Get<T>(IntPtr ptr) where T : class {
    if (ptr == IntPtr.Zero) return null;
    lock (gate) {
      object obj;
      if (!objects.TryGetValue(ptr.ToInt64(), out obj)) throw new AccessViolationException("Use of a freed or unknown native pointer 0x" + ptr.ToInt64().ToString("x"));
      return (T)obj;
    }
  }

  public static void Free(HandleRef ptr) {
    if (ptr.Handle == IntPtr.Zero) return;
    lock (gate) {
      object obj;
      if (!objects.TryGetValue(ptr.Handle.ToInt64(), out obj)) throw new InvalidOperationException("Double free of native pointer 0x" + ptr.Handle.ToInt64().ToString("x"));
      objects.Remove(ptr.Handle.ToInt64());
      handles.Remove(obj);
    }
  }

  /// <summary>
  /// Frees the handle of an object that native code deletes itself, if it was handed out.
  /// </summary>
  public static void Forget(object obj) {
    lock (gate) {
      long handle;
      if (obj != null && handles.TryGetValue(obj, out handle)) {
        handles.Remove(obj);
        objects.Remove(handle);
      }
    }
  }

  /// <summary>
  /// A new native meldanix::String (UTF-16), owned by whoever receives it: MeldanixStringHelper
  /// frees it.
  /// </summary>
  public static IntPtr Str(string value) {
    return value == null ? IntPtr.Zero : Marshal.StringToHGlobalUni(value);
  }

  /// <summary>
  /// Writes an out-string into the cell of a MeldanixStringReference.
  /// </summary>
  public static void SetStringRef(HandleRef cell, string value) {
    if (cell.Handle == IntPtr.Zero) return;
    IntPtr old = Marshal.ReadIntPtr(cell.Handle);
    Marshal.WriteIntPtr(cell.Handle, Str(value));
    if (old != IntPtr.Zero) Marshal.FreeHGlobal(old);
  }

  /// <summary>
  /// The folder of the files the stand-ins keep: the MELDANIX_DATA_DIR variable, else "Meldanix"
  /// under the user's application-data folder.
  /// </summary>
  public static string DataFolder() {
    string folder = Environment.GetEnvironmentVariable("MELDANIX_DATA_DIR");
    return string.IsNullOrEmpty(folder) ? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Meldanix") : folder;
  }

  private class SameObject : IEqualityComparer<object> {
    public new bool Equals(object x, object y) { return ReferenceEquals(x, y); }
    public int GetHashCode(object obj) { return RuntimeHelpers.GetHashCode(obj); }
  }
}

/// <summary>
/// The value of a SWIG enum-like class (AlertType, PayloadStatus...): one constant of its X_ENUM.
/// Constants are the members named NAME_VAL, numbered from 0; X_MAX is their count.
/// </summary>
internal sealed class EnumValue {
  public readonly Type Enum;
  public readonly int Value;

  public EnumValue(Type enumType, int value) {
    Enum = enumType;
    Value = value;
  }

  public static IntPtr Of(Type enumType, int value) {
    return NativeHeap.Ptr(new EnumValue(enumType, value));
  }

  public static IntPtr Named(Type enumType, string valName) {
    return Of(enumType, (int)System.Enum.Parse(enumType, valName));
  }

  public static IntPtr Copy(HandleRef other) {
    EnumValue value = NativeHeap.Get<EnumValue>(other);
    return Of(value.Enum, value.Value);
  }

  public static int ValueOf(HandleRef self) {
    return NativeHeap.Get<EnumValue>(self).Value;
  }

  public static bool Equal(HandleRef self, HandleRef rhs) {
    EnumValue rhsValue = NativeHeap.Get<EnumValue>(rhs);
    return rhsValue != null && NativeHeap.Get<EnumValue>(self).Value == rhsValue.Value;
  }

  /// <summary>
  /// The constant's name without _VAL, or the empty string for a value that names no constant.
  /// </summary>
  public string Name {
    get {
      foreach (string name in System.Enum.GetNames(Enum)) {
        if (name.EndsWith("_VAL") && (int)System.Enum.Parse(Enum, name) == Value) return name.Substring(0, name.Length - 4);
      }
      return "";
    }
  }

  public static IntPtr NameOf(HandleRef self) {
    return NativeHeap.Str(NativeHeap.Get<EnumValue>(self).Name);
  }

  public static uint Count(Type enumType) {
    uint count = 0;
    foreach (string name in System.Enum.GetNames(enumType)) {
      if (name.EndsWith("_VAL")) count++;
    }
    return count;
  }

  /// <summary>
  /// The constant of a name; the undefined value (X_MAX) for an unknown name.
  /// </summary>
  public static int Find(Type enumType, string value, bool caseMatters) {
    foreach (string name in System.Enum.GetNames(enumType)) {
      if (name.EndsWith("_VAL") && string.Equals(name.Substring(0, name.Length - 4), value, caseMatters ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase)) {
        return (int)System.Enum.Parse(enumType, name);
      }
    }
    return (int)Count(enumType);
  }

  public static IntPtr ByName(Type enumType, string value, bool caseMatters) {
    return Of(enumType, Find(enumType, value, caseMatters));
  }
}

/// <summary>
/// A native object with director callbacks: the delegates its managed subclass connected, null for
/// the virtuals it does not override.
/// </summary>
internal class DirectorObject {
  public readonly string Kind;
  public Delegate[] Callbacks = new Delegate[0];

  public DirectorObject(string kind) {
    Kind = kind;
  }

  public static void Connect(HandleRef self, params Delegate[] callbacks) {
    NativeHeap.Get<DirectorObject>(self).Callbacks = callbacks;
  }
}

/// <summary>
/// The exception a native call left pending for its module's SWIGPendingException (one slot per
/// module and thread).
/// </summary>
internal class SwigPending<TModule> {
  [ThreadStatic]
  private static Exception pending;

  public static bool Pending {
    get { return pending != null; }
  }

  public static void Set(Exception e) {
    if (pending != null) throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pending.ToString() + ")", e);
    pending = e;
  }

  public static Exception Retrieve() {
    Exception e = pending;
    pending = null;
    return e;
  }
}

}
