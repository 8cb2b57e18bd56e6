/*
 * Opaque wrapper holding a native pointer in a HandleRef; it frees nothing, and its protected
 * constructor starts derived types from a zero handle.
 */
namespace libDiskScanner {
	using System;
	using System.Runtime.InteropServices;

	public class SWIGTYPE_p_std__wstring {
		private HandleRef swigCPtr;

		internal SWIGTYPE_p_std__wstring(IntPtr cPtr, bool futureUse) {
			swigCPtr = new HandleRef(this, cPtr);
		}

		protected SWIGTYPE_p_std__wstring() {
			swigCPtr = new HandleRef(null, IntPtr.Zero);
		}

		internal static HandleRef getCPtr(SWIGTYPE_p_std__wstring obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}
	}
}
