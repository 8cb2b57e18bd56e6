/*
 * Wraps a native DeviceToTest object, a ScriptSystemObject built from a Device and a source
 * DeviceMatch, and forwards each query to asapicsharpPINVOKE through the handle in swigCPtr. Every
 * wrapper method calls its native function and then checks SWIGPendingException, rethrowing
 * anything the native side left pending before the result is returned. Ownership of results
 * differs: the Device and DeviceMatch accessors return non-owning views, while TestRunSpec and
 * default-association results are owned by their new wrappers. Dispose releases the native object
 * at most once and then hands cleanup to the base class.
 */
namespace asapi
{
    using System;
    using System.Runtime.InteropServices;

    public class DeviceToTest : ScriptSystemObject
    {
        /// <summary>
        /// Holds the pointer for this derived type; the base class keeps its own upcast copy, so
        /// both must refer to the same native object.
        /// </summary>
        private HandleRef swigCPtr;

        /// <summary>
        /// The base receives the pointer converted by DeviceToTestUpcast while this class stores
        /// the original cPtr; cMemoryOwn decides whether Dispose may delete the native object.
        /// </summary>
        internal DeviceToTest(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.DeviceToTestUpcast(cPtr), cMemoryOwn)
        {
            this.swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(DeviceToTest obj)
        {
            // A null wrapper maps to a zero handle, so native calls receive a null pointer rather
            // than a .NET exception being raised here.
            return ((obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr);
        }

        ~DeviceToTest()
        {
            // Runs only if Dispose was never called, because Dispose suppresses finalization.
            Dispose();
        }

        public override void Dispose()
        {
            // The lock keeps a finalizer and an explicit Dispose from both reaching the delete
            // call.
            lock(this)
            {
                if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn)
                {
                    // Ownership is cleared before the delete, so a repeated Dispose never frees
                    // the same native object twice.
                    swigCMemOwn = false;
                    asapicsharpPINVOKE.delete_DeviceToTest(swigCPtr);
                }
                // Zeroing the handle makes later calls skip the delete even when this wrapper did
                // not own the object.
                swigCPtr = new HandleRef(null, IntPtr.Zero);
                GC.SuppressFinalize(this);
                // Called last so the base releases its upcast handle only after this class has
                // finished with its own.
                base.Dispose();
            }
        }

        public DeviceToTest() : this(asapicsharpPINVOKE.new_DeviceToTest__SWIG_0(), true)
        {
            // The native constructor cannot throw across the boundary, so any error it recorded is
            // raised here after the wrapper already exists.
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
        }

        public DeviceToTest(Device test, DeviceMatch sourceDeviceMatch) : this(asapicsharpPINVOKE.new_DeviceToTest__SWIG_1(Device.getCPtr(test), DeviceMatch.getCPtr(sourceDeviceMatch)), true)
        {
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
        }

        public override string guid()
        {
            // The native string is wrapped with ownership set to true and converted to a managed
            // string before the pending-exception check.
            string s = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceToTest_guid(swigCPtr), true).ToString();
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return s;
        }

        public override ApiWrapper getAsapiObject()
        {
            IntPtr cPtr = asapicsharpPINVOKE.DeviceToTest_getAsapiObject(swigCPtr);
            // A zero pointer yields null; otherwise the Device wrapper is created with ownership
            // false, so disposing it leaves the native object alone.
            Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, false);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public override ScriptElement sourceScriptElement()
        {
            IntPtr cPtr = asapicsharpPINVOKE.DeviceToTest_sourceScriptElement(swigCPtr);
            DeviceMatch ret = (cPtr == IntPtr.Zero) ? null : new DeviceMatch(cPtr, false);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public override bool canAssociateWith(ScriptSystemObject rhs)
        {
            // A null rhs is passed as a zero handle through getCPtr; whatever the native side
            // decides for that case comes back as the result.
            bool ret = asapicsharpPINVOKE.DeviceToTest_canAssociateWith(swigCPtr, ScriptSystemObject.getCPtr(rhs));
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool canAssociateWithTestToRun(ScriptSystemObject rhs)
        {
            bool ret = asapicsharpPINVOKE.DeviceToTest_canAssociateWithTestToRun(swigCPtr, ScriptSystemObject.getCPtr(rhs));
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool canAssociateWithBenchmarkToRun(ScriptSystemObject rhs)
        {
            bool ret = asapicsharpPINVOKE.DeviceToTest_canAssociateWithBenchmarkToRun(swigCPtr, ScriptSystemObject.getCPtr(rhs));
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public override TestRunSpec getAssociationWith(ScriptSystemObject rhs)
        {
            // The returned TestRunSpec owns its native object, so disposing it or letting it be
            // finalized frees that object.
            TestRunSpec ret = new TestRunSpec(asapicsharpPINVOKE.DeviceToTest_getAssociationWith(swigCPtr, ScriptSystemObject.getCPtr(rhs)), true);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public TestRunSpec getAssociationWithTestToRun(ScriptSystemObject rhs)
        {
            TestRunSpec ret = new TestRunSpec(asapicsharpPINVOKE.DeviceToTest_getAssociationWithTestToRun(swigCPtr, ScriptSystemObject.getCPtr(rhs)), true);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public TestRunSpec getAssociationWithBenchmarkToRun(ScriptSystemObject rhs)
        {
            TestRunSpec ret = new TestRunSpec(asapicsharpPINVOKE.DeviceToTest_getAssociationWithBenchmarkToRun(swigCPtr, ScriptSystemObject.getCPtr(rhs)), true);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public override bool hasDefaultAssociations()
        {
            bool ret = asapicsharpPINVOKE.DeviceToTest_hasDefaultAssociations(swigCPtr);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public override SWIGTYPE_p_meldanix__ManagedArrayTasapi5__TestRunSpec_t getDefaultAssociations()
        {
            // The array wrapper is created with ownership true, so the caller's wrapper is
            // responsible for freeing the returned collection.
            SWIGTYPE_p_meldanix__ManagedArrayTasapi5__TestRunSpec_t ret = new SWIGTYPE_p_meldanix__ManagedArrayTasapi5__TestRunSpec_t(asapicsharpPINVOKE.DeviceToTest_getDefaultAssociations(swigCPtr), true);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public override int classId()
        {
            int ret = asapicsharpPINVOKE.DeviceToTest_classId(swigCPtr);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Copies through the native copy constructor; a null other reaches it as a zero handle.
        /// </summary>
        public DeviceToTest(DeviceToTest other) : this(asapicsharpPINVOKE.new_DeviceToTest__SWIG_2(DeviceToTest.getCPtr(other)), true)
        {
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
        }
    }
}
