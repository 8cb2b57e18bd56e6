/*
 * Holds a native pointer for a managed object and deletes the native object at most once, via
 * Dispose or the finalizer, only when this wrapper owns it.
 */
namespace telrivoclient {
    using System;
    using System.Runtime.InteropServices;

    public class ApiWrapper : IDisposable {
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;

        internal ApiWrapper(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(ApiWrapper obj) {
            // A null wrapper becomes a zero handle, so native calls can receive it.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~ApiWrapper() {
            Dispose();
        }

        public virtual void Dispose() {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                    swigCMemOwn = false;
                    telrivoclientcsharpPINVOKE.delete_ApiWrapper(swigCPtr);
                }
              // Zeroing the handle, owned or not, makes any later Dispose skip the delete.
              swigCPtr = new HandleRef(null, IntPtr.Zero);
              GC.SuppressFinalize(this);
            }
        }
    }
}
