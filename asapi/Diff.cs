/*
 * Wraps a native Diff object that records a set of changes, reporting their count, a text form, a
 * locale, and letting a visitor walk them. Each method forwards to asapicsharpPINVOKE with
 * swigCPtr and rethrows any exception the native call left pending. A Diff created here or by copy
 * owns its native object and frees it in Dispose, whether that is called explicitly or by the
 * finalizer.
 */
namespace asapi
{
    using System;
    using System.Runtime.InteropServices;

    public class Diff : IDisposable
    {
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;

        internal Diff(IntPtr cPtr, bool cMemoryOwn)
        {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(Diff obj)
        {
            return ((obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr);
        }

        ~Diff()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            lock(this)
            {
                // The handle check makes Dispose safe to repeat, since the first call zeroes
                // swigCPtr.
                if(this.swigCPtr.Handle != IntPtr.Zero && this.swigCMemOwn)
                {
                    this.swigCMemOwn = false;
                    asapicsharpPINVOKE.delete_Diff(this.swigCPtr);
                }
                this.swigCPtr = new HandleRef(null, IntPtr.Zero);
                GC.SuppressFinalize(this);
            }
        }

        public Diff() : this(asapicsharpPINVOKE.new_Diff__SWIG_0(), true)
        {
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
        }

        public uint numberOfChanges()
        {
            // The count comes back as an unsigned int, so it is never negative.
            uint ret = asapicsharpPINVOKE.Diff_numberOfChanges(swigCPtr);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void visit(IProfilingChangeVisitor vistor)
        {
            // Passes the visitor's native handle, so the visitor must remain undisposed until this
            // call returns.
            asapicsharpPINVOKE.Diff_visit(swigCPtr, IProfilingChangeVisitor.getCPtr(vistor));
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
        }

        public string toString()
        {
            // Builds a managed string from the native result, with the helper taking ownership of
            // the native string.
            string s = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Diff_toString(swigCPtr), true).ToString();
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return s;
        }

        public AsapiLocale locale()
        {
            // The locale wrapper owns its native object, so each call returns a separate object to
            // dispose.
            AsapiLocale ret = new AsapiLocale(asapicsharpPINVOKE.Diff_locale(swigCPtr), true);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Uses the native copy constructor; a null other is passed as a zero handle.
        /// </summary>
        public Diff(Diff other) : this(asapicsharpPINVOKE.new_Diff__SWIG_1(Diff.getCPtr(other)), true)
        {
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
        }
    }
}
