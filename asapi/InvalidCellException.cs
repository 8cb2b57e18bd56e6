/*
 * Wraps a native object that describes an invalid cell of a Table. It can be built from a row and
 * column pair, from a single cell index, or from another instance. It is a disposable native
 * wrapper and does not derive from System.Exception. The wrapper owns every native object created
 * through its public constructors.
 */
using System;
using System.Runtime.InteropServices;

namespace asapi {

public class InvalidCellException : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose or the finalizer deletes the native object; instances created through the
  /// public constructors set it to true.
  /// </summary>
  protected bool swigCMemOwn;

  internal InvalidCellException(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(InvalidCellException obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~InvalidCellException() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_InvalidCellException(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Row and column are ushort values passed straight through. A null tbl reaches the native
  /// constructor as a zero pointer through Table.getCPtr.
  /// </summary>
  public InvalidCellException(Table tbl, ushort row, ushort column) : this(asapicsharpPINVOKE.new_InvalidCellException__SWIG_0(Table.getCPtr(tbl), row, column), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overload addresses the cell by a single uint index instead of a row and column.
  /// </summary>
  public InvalidCellException(Table tbl, uint cellIndex) : this(asapicsharpPINVOKE.new_InvalidCellException__SWIG_1(Table.getCPtr(tbl), cellIndex), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null other reaches the native constructor as a zero pointer.
  /// </summary>
  public InvalidCellException(InvalidCellException other) : this(asapicsharpPINVOKE.new_InvalidCellException__SWIG_2(InvalidCellException.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
