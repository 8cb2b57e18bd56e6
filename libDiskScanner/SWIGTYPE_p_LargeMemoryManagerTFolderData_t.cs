/*
 * Carries a native pointer as a HandleRef without owning or releasing it; getCPtr turns a null
 * wrapper into a zero handle, so native calls get a zero handle instead of a null reference.
 */
namespace libDiskScanner {
	using System;
	using System.Runtime.InteropServices;

	public class SWIGTYPE_p_LargeMemoryManagerTFolderData_t {
		private HandleRef swigCPtr;

		internal SWIGTYPE_p_LargeMemoryManagerTFolderData_t(IntPtr cPtr, bool futureUse) {
			swigCPtr = new HandleRef(this, cPtr);
		}

		protected SWIGTYPE_p_LargeMemoryManagerTFolderData_t() {
			swigCPtr = new HandleRef(null, IntPtr.Zero);
		}

		internal static HandleRef getCPtr(SWIGTYPE_p_LargeMemoryManagerTFolderData_t obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}
	}
}
