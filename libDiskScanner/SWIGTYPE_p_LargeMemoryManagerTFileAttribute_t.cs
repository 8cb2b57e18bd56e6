/*
 * Holds a native pointer in a HandleRef so it can be passed back to native calls, without owning
 * or freeing it; getCPtr maps a null wrapper to a zero handle.
 */
namespace libDiskScanner {
	using System;
	using System.Runtime.InteropServices;

	public class SWIGTYPE_p_LargeMemoryManagerTFileAttribute_t {
		private HandleRef swigCPtr;

		internal SWIGTYPE_p_LargeMemoryManagerTFileAttribute_t(IntPtr cPtr, bool futureUse) {
			swigCPtr = new HandleRef(this, cPtr);
		}

		protected SWIGTYPE_p_LargeMemoryManagerTFileAttribute_t() {
			swigCPtr = new HandleRef(null, IntPtr.Zero);
		}

		internal static HandleRef getCPtr(SWIGTYPE_p_LargeMemoryManagerTFileAttribute_t obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}
	}
}
