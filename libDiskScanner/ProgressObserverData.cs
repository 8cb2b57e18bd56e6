/*
 * Wraps a native progress-observer object behind a HandleRef so managed code can set and read its
 * file path and fetch an update as a string. The public constructor creates the native object and
 * takes ownership. Dispose, whether called directly or from the finalizer, deletes the native
 * object at most once and then leaves a zero handle.
 */
namespace libDiskScanner {
	using System;
	using System.Runtime.InteropServices;

	public class ProgressObserverData : IDisposable {
		private HandleRef swigCPtr;
		protected bool swigCMemOwn;

		internal ProgressObserverData(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef getCPtr(ProgressObserverData obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~ProgressObserverData() {
			Dispose();
		}

		public virtual void Dispose() {
		  lock(this) {
			if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
				// Cleared before the delete so that a repeated Dispose cannot delete the native
				// object again.
				swigCMemOwn = false;
				DiskScannerCSharpPINVOKE.delete_ProgressObserverData(swigCPtr);
			}
			swigCPtr = new HandleRef(null, IntPtr.Zero);
			GC.SuppressFinalize(this);
		  }
		}

		public SWIGTYPE_p_meldanix__String m_FileFullPath {
			set {
				DiskScannerCSharpPINVOKE.ProgressObserverData_m_FileFullPath_set(swigCPtr, SWIGTYPE_p_meldanix__String.getCPtr(value));
			} 
			get {
				IntPtr cPtr = DiskScannerCSharpPINVOKE.ProgressObserverData_m_FileFullPath_get(swigCPtr);
				// A zero pointer yields null.
				SWIGTYPE_p_meldanix__String ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_meldanix__String(cPtr, false);
				return ret;
			} 
		}

		public string GetUpdate() {
			string ret = (meldanix.MeldanixStringHelper.newMeldanixStringHelper(DiskScannerCSharpPINVOKE.ProgressObserverData_GetUpdate(swigCPtr), true)).ToString();
			return ret;
		}

		public ProgressObserverData() : this(DiskScannerCSharpPINVOKE.new_ProgressObserverData(), true) {
		}
	}
}
