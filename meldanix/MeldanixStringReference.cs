namespace meldanix {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// An out-string: a native cell holding a meldanix::String pointer, which a native call fills in
/// through getNativePtr. The reference owns the cell and the string in it.
/// </summary>
public class MeldanixStringReference : IDisposable {
  private HandleRef swigCPtr;

  public MeldanixStringReference() {
    IntPtr cell = Marshal.AllocHGlobal(IntPtr.Size);
    Marshal.WriteIntPtr(cell, IntPtr.Zero);
    swigCPtr = new HandleRef(this, cell);
  }

  public static HandleRef getNativePtr(MeldanixStringReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MeldanixStringReference() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        IntPtr text = Marshal.ReadIntPtr(swigCPtr.Handle);
        if(text != IntPtr.Zero) Marshal.FreeHGlobal(text);
        Marshal.FreeHGlobal(swigCPtr.Handle);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The string last written into the reference; empty while nothing was.
  /// </summary>
  public string toString() {
    lock(this) {
      IntPtr text = swigCPtr.Handle == IntPtr.Zero ? IntPtr.Zero : Marshal.ReadIntPtr(swigCPtr.Handle);
      return text == IntPtr.Zero ? "" : Marshal.PtrToStringUni(text);
    }
  }
}

}
