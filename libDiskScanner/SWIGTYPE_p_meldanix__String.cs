/*
 * Opaque wrapper around a native pointer, returned by ProgressObserverData.m_FileFullPath. It has
 * no disposal, and getCPtr returns a zero handle for null.
 */
namespace libDiskScanner {
	using System;
	using System.Runtime.InteropServices;

	public class SWIGTYPE_p_meldanix__String {
		private HandleRef swigCPtr;

		internal SWIGTYPE_p_meldanix__String(IntPtr cPtr, bool futureUse) {
			swigCPtr = new HandleRef(this, cPtr);
		}

		protected SWIGTYPE_p_meldanix__String() {
			swigCPtr = new HandleRef(null, IntPtr.Zero);
		}

		internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__String obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}
	}
}
