/*
 * Wraps a native DiagLog object for lifetime management and exposes two static entry points that
 * forward diagnostic events straight to asapicsharpPINVOKE. The static methods need no instance:
 * they pass each argument's native handle and rethrow any pending native exception afterwards.
 */
namespace asapi
{
    using System;
    using System.Runtime.InteropServices;

    public class DiagLog : IDisposable
    {
        private HandleRef swigCPtr;
        /// <summary>
        /// When false, Dispose only forgets the handle and leaves the native object to its other
        /// owner.
        /// </summary>
        protected bool swigCMemOwn;

        internal DiagLog(IntPtr cPtr, bool cMemoryOwn)
        {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(DiagLog obj)
        {
            return ((obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr);
        }

        ~DiagLog()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            lock(this)
            {
                // Deletes only an owned, non-zero handle; clearing swigCMemOwn first keeps a
                // second Dispose from deleting again.
                if(this.swigCPtr.Handle != IntPtr.Zero && this.swigCMemOwn)
                {
                    this.swigCMemOwn = false;
                    asapicsharpPINVOKE.delete_DiagLog(this.swigCPtr);
                }
                this.swigCPtr = new HandleRef(null, IntPtr.Zero);
                GC.SuppressFinalize(this);
            }
        }

        public static void handleScriptlet(ScriptletCategory category, string scriptletKey, TestResult result, ScriptletStatus status)
        {
            // The string key is passed directly, and each wrapper argument becomes its native
            // handle, with null becoming a zero handle.
            asapicsharpPINVOKE.DiagLog_handleScriptlet(ScriptletCategory.getCPtr(category), scriptletKey, TestResult.getCPtr(result), ScriptletStatus.getCPtr(status));
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
        }

        public static void handleTypeOfApplicationRun(ApplicationRunType type)
        {
            asapicsharpPINVOKE.DiagLog_handleTypeOfApplicationRun(ApplicationRunType.getCPtr(type));
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
        }

        public DiagLog() : this(asapicsharpPINVOKE.new_DiagLog__SWIG_0(), true)
        {
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Creates an owned native copy of other, so the two wrappers can be disposed
        /// independently.
        /// </summary>
        public DiagLog(DiagLog other) : this(asapicsharpPINVOKE.new_DiagLog__SWIG_1(DiagLog.getCPtr(other)), true)
        {
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
        }
    }
}
