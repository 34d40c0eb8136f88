/*
 * Wraps native device objects so managed code can query them, walk the device tree and get change
 * notifications. Each wrapper holds a handle to one native object and a flag saying whether it
 * must delete that object. Every member passes the handle to a P/Invoke entry point, then checks
 * the pending-exception slot and rethrows any error the native side recorded. Native pointers that
 * come back are wrapped in new owning wrappers, and a zero pointer becomes null. Dispose, or the
 * finalizer as a fallback, frees the native object only when the wrapper owns it. DeviceAdded is a
 * change notification whose added device is returned through the same wrapping rules.
 */
namespace zalnono {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// An abstract representation of a device.
    /// </summary>
    public class Device : global::System.IDisposable {
        /// <summary>
        /// Native Device pointer passed to every call. HandleRef keeps this wrapper from being
        /// collected while a P/Invoke call is still using the pointer. A zero handle means the
        /// wrapper has been disposed or was built from a null pointer.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True when this wrapper must delete the native object. Dispose clears it before deleting,
        /// so the object is deleted at most once.
        /// </summary>
        protected bool swigCMemOwn;

        /// <summary>
        /// Wraps an existing native pointer. Pass cMemoryOwn as true only when this wrapper alone
        /// should free the object. Pass false when some other owner keeps it alive.
        /// </summary>
        internal Device(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Gives the raw handle for passing to native calls without transferring ownership. A null
        /// wrapper maps to a zero handle, so native code receives a null pointer instead of the
        /// call throwing here.
        /// </summary>
        public static HandleRef getCPtr(Device obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Fallback for callers who never call Dispose. Because Dispose makes itself a no-op after
        /// the first run, a finalizer that runs after an explicit Dispose does nothing.
        /// </summary>
        ~Device() {
            Dispose();
        }

        /// <summary>
        /// Locks on the wrapper so concurrent Dispose calls cannot both reach the native delete.
        /// Calling Dispose again is harmless, because the handle is already zero.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        // The ownership flag is cleared before the delete, so even a re-entrant
                        // call sees the object as no longer owned.
                        swigCMemOwn = false;
                        asapicsharpPINVOKE.delete_Device(swigCPtr);
                    }
                    // The handle is replaced with zero whether or not the object was owned. Any
                    // member called after this passes a zero handle to native code.
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                // Called on every Dispose, even when already disposed. A disposed wrapper is never
                // finalized again.
                global::System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Create a new invalid device.
        /// </summary>
        public Device() : this(asapicsharpPINVOKE.new_Device__SWIG_0(), true) {
            // This check follows every native call in these classes. The native side records an
            // error rather than unwinding across P/Invoke, and this line rethrows it as a managed
            // exception. Here the wrapper already owns the pointer the native constructor
            // returned.
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Builds a new native Device as a copy of arg0 and owns it. Passing null sends a zero
        /// handle to the native copy constructor.
        /// </summary>
        public Device(Device arg0) : this(asapicsharpPINVOKE.new_Device__SWIG_1(Device.getCPtr(arg0)), true) {
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Builds an owning Device from an opaque const device pointer wrapper, passing that
        /// wrapper's raw handle.
        /// </summary>
        public Device(SWIGTYPE_p_meldanix__api__ConstDevicePtr arg0) : this(asapicsharpPINVOKE.new_Device__SWIG_2(SWIGTYPE_p_meldanix__api__ConstDevicePtr.getCPtr(arg0)), true) {
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Assignment operator.
        /// </summary>
        /// <param name="other">Another device object.</param>
        public Device operatorAssign(Device arg0) {
            // Performs native assignment of arg0 into this object. The returned pointer is wrapped
            // as a new, separately owning Device, or null when the pointer is zero.
            IntPtr cPtr = asapicsharpPINVOKE.Device_operatorAssign(swigCPtr, Device.getCPtr(arg0));
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return (cPtr == IntPtr.Zero) ? null : new Device(cPtr, true);
        }

        /// <summary>
        /// Check if this device object is valid.
        /// </summary>
        public bool isValid() {
            // Asks the native object whether it refers to a real device. A default-constructed
            // Device is invalid, so test this before trusting other getters.
            bool ret = asapicsharpPINVOKE.Device_isValid(swigCPtr);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The name of this device.
        /// </summary>
        public string name() {
            // The native call returns a native string object. The helper is told it owns that
            // object (true), and ToString produces the managed string that is returned. The same
            // conversion is used by every string getter here.
            string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Device_name(swigCPtr), true).ToString();
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// A description of this device.
        /// </summary>
        public string description() {
            // Same string conversion as name(), over the native description.
            string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Device_description(swigCPtr), true).ToString();
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// This device's OS-level locator.
        /// </summary>
        public string osLocator() {
            // Same string conversion, over the OS-level locator.
            string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Device_osLocator(swigCPtr), true).ToString();
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// This device's hardware-level locator.
        /// </summary>
        public string hwLocator() {
            // Same string conversion, over the hardware-level locator.
            string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Device_hwLocator(swigCPtr), true).ToString();
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// This device's unique identifier.
        /// </summary>
        public string guid() {
            // Same string conversion, over the unique identifier.
            string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Device_guid(swigCPtr), true).ToString();
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Get the type of this device.
        /// </summary>
        public DeviceCapability deviceType() {
            // The result is always wrapped, with no zero check, so this never returns null. It
            // reuses DeviceCapability as its type, like capabilities().
            DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.Device_deviceType(swigCPtr), true);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Get the capabilities of this device.
        /// </summary>
        public DeviceCapability capabilities() {
            // Always returns an owning DeviceCapability wrapper, never null.
            DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.Device_capabilities(swigCPtr), true);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Get the state of this device.
        /// </summary>
        public DeviceState deviceState() {
            // Always returns an owning DeviceState wrapper, never null.
            DeviceState ret = new DeviceState(asapicsharpPINVOKE.Device_deviceState(swigCPtr), true);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Get the device property associated with the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        public DeviceProperty property(string key) {
            // The key is marshaled as a string. A zero pointer, such as for an unknown key,
            // becomes null, so callers must check for null.
            IntPtr cPtr = asapicsharpPINVOKE.Device_property(swigCPtr, key);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return (cPtr == IntPtr.Zero) ? null : new DeviceProperty(cPtr, true);
        }

        /// <summary>
        /// Get a list of properties for this device under the specified category.
        /// </summary>
        /// <param name="category">The property category.</param>
        public DeviceProperty_Vector getProperties(PropertyCategory category) {
            // Only properties under the given category are returned. The category is passed by
            // handle, and the vector is always wrapped, so the result is never null.
            DeviceProperty_Vector ret = new DeviceProperty_Vector(asapicsharpPINVOKE.Device_getProperties__SWIG_0(swigCPtr, PropertyCategory.getCPtr(category)), true);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Get a list of properties for this device.
        /// </summary>
        public DeviceProperty_Vector getProperties() {
            // Unfiltered overload. It calls a separate native entry point from the category
            // overload.
            DeviceProperty_Vector ret = new DeviceProperty_Vector(asapicsharpPINVOKE.Device_getProperties__SWIG_1(swigCPtr), true);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// How many direct properties this device has.
        /// </summary>
        public uint topPropertyCount() {
            // Count of direct properties only. Compare it with topProperties() rather than
            // getProperties().
            uint ret = asapicsharpPINVOKE.Device_topPropertyCount(swigCPtr);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The list of direct properties this device has.
        /// </summary>
        public DeviceProperty_Vector topProperties() {
            // Returns an owning vector of the direct properties, never null.
            DeviceProperty_Vector ret = new DeviceProperty_Vector(asapicsharpPINVOKE.Device_topProperties(swigCPtr), true);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The parent of this device, if any.
        /// </summary>
        public Device parent() {
            // A top-level device yields a zero pointer and therefore null.
            IntPtr cPtr = asapicsharpPINVOKE.Device_parent(swigCPtr);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return (cPtr == IntPtr.Zero) ? null : new Device(cPtr, true);
        }

        /// <summary>
        /// A list of direct child devices.
        /// </summary>
        public Device_Vector children() {
            // The vector is always wrapped and may be empty, but it is never null.
            Device_Vector ret = new Device_Vector(asapicsharpPINVOKE.Device_children(swigCPtr), true);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Get the first child of this device.
        /// An invalid device may be returned if no such child exists.
        /// </summary>
        public Device firstChild() {
            // Two empty results are possible: null when the native pointer is zero, or a non-null
            // Device whose isValid() is false. Callers should check both.
            IntPtr cPtr = asapicsharpPINVOKE.Device_firstChild(swigCPtr);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return (cPtr == IntPtr.Zero) ? null : new Device(cPtr, true);
        }

        /// <summary>
        /// Get the list of top-level modules for this device.
        /// </summary>
        public Module_Vector modules() {
            // Returns an owning vector of top-level modules, never null.
            Module_Vector ret = new Module_Vector(asapicsharpPINVOKE.Device_modules(swigCPtr), true);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Get the list of top-level tests for this device.
        /// </summary>
        public Test_Vector tests() {
            // Returns an owning vector of top-level tests, never null.
            Test_Vector ret = new Test_Vector(asapicsharpPINVOKE.Device_tests(swigCPtr), true);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Get the first test device of this device.
        /// An invalid device may be returned if no such test exists.
        /// </summary>
        public Test firstTest() {
            // Like firstChild(), the result may be null, or a Test that refers to nothing, so
            // check both.
            IntPtr cPtr = asapicsharpPINVOKE.Device_firstTest(swigCPtr);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return (cPtr == IntPtr.Zero) ? null : new Test(cPtr, true);
        }

        /// <summary>
        /// Get a human-readable tree of device, property, module, and test information.
        /// </summary>
        /// <param name="indent">If verbose, the indent is to the right of each line prefix. Otherwise, this parameter is ignored.</param>
        /// <param name="verbose">Include details like device state.</param>
        /// <param name="showProperties">Include properties for this device and all children.</param>
        /// <param name="allowInternalProperties">Include internal properties in the output.</param>
        public string toString(uint indent, bool verbose, bool showProperties, bool allowInternalProperties) {
            // Each toString overload calls its own native entry point. The arguments left out of
            // the shorter overloads take whatever defaults the native side applies.
            string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Device_toString__SWIG_0(swigCPtr, indent, verbose, showProperties, allowInternalProperties), true).ToString();
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Get a human-readable tree of device, property, module, and test information.
        /// </summary>
        /// <param name="indent">If verbose, the indent is to the right of each line prefix. Otherwise, this parameter is ignored.</param>
        /// <param name="verbose">Include details like device state.</param>
        /// <param name="showProperties">Include properties for this device and all children.</param>
        public string toString(uint indent, bool verbose, bool showProperties) {
            // Same output without the allowInternalProperties argument.
            string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Device_toString__SWIG_1(swigCPtr, indent, verbose, showProperties), true).ToString();
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Get a human-readable tree of device, property, module, and test information.
        /// </summary>
        /// <param name="indent">If verbose, the indent is to the right of each line prefix. Otherwise, this parameter is ignored.</param>
        /// <param name="verbose">Include details like device state.</param>
        public string toString(uint indent, bool verbose) {
            // Same output without properties or internal-property arguments.
            string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Device_toString__SWIG_2(swigCPtr, indent, verbose), true).ToString();
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Get a human-readable tree of device, property, module, and test information.
        /// </summary>
        /// <param name="indent">If verbose, the indent is to the right of each line prefix. Otherwise, this parameter is ignored.</param>
        public string toString(uint indent) {
            // Only the indent is passed.
            string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Device_toString__SWIG_3(swigCPtr, indent), true).ToString();
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }


        public string toString() {
            // Calls the native overload with no arguments at all.
            string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Device_toString__SWIG_4(swigCPtr), true).ToString();
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The manufacturer of this device.
        /// </summary>
        public string manufacturer() {
            // Same string conversion as name(), over the manufacturer.
            string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Device_manufacturer(swigCPtr), true).ToString();
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public SWIGTYPE_p_boost__optionalT_meldanix__String_t deviceUID() {
            // Returns an opaque wrapper around a native optional string. It is not converted to a
            // managed string, and whether a value is present is not checked here.
            SWIGTYPE_p_boost__optionalT_meldanix__String_t ret = new SWIGTYPE_p_boost__optionalT_meldanix__String_t(asapicsharpPINVOKE.Device_deviceUID(swigCPtr), true);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public SWIGTYPE_p_boost__optionalT_meldanix__String_t modelUID() {
            // Same opaque optional-string wrapper as deviceUID(), for the model identifier.
            SWIGTYPE_p_boost__optionalT_meldanix__String_t ret = new SWIGTYPE_p_boost__optionalT_meldanix__String_t(asapicsharpPINVOKE.Device_modelUID(swigCPtr), true);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Register an observer with this device.
        /// </summary>
        public void registerObserver(DeviceObserver arg0) {
            // Only the observer's raw handle crosses to native code. This class keeps no managed
            // reference to the observer, so the caller must keep it alive while it is registered.
            asapicsharpPINVOKE.Device_registerObserver(swigCPtr, DeviceObserver.getCPtr(arg0));
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Unregister an observer with this device.
        /// </summary>
        public void unregisterObserver(DeviceObserver arg0) {
            // Passes the observer's handle so the native side can remove it. Pass the same
            // observer that was registered.
            asapicsharpPINVOKE.Device_unregisterObserver(swigCPtr, DeviceObserver.getCPtr(arg0));
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Eject this device's optical drive, if able.
        /// </summary>
        public void ejectOpticalDrive() {
            // Any failure reported by the native side surfaces as the rethrown pending exception.
            asapicsharpPINVOKE.Device_ejectOpticalDrive(swigCPtr);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Equalitiy operator.
        /// </summary>
        /// <param name="other">The other device.</param>
        public bool operatorEquals(Device arg0) {
            // Compares native devices, not managed references. Two different wrappers can be
            // equal, and a null argument is compared as a zero handle.
            bool ret = asapicsharpPINVOKE.Device_operatorEquals(swigCPtr, Device.getCPtr(arg0));
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Inequality operator.
        /// </summary>
        /// <param name="other">The other device.</param>
        public bool operatorNotEquals(Device arg0) {
            // Uses the native inequality rather than negating operatorEquals.
            bool ret = asapicsharpPINVOKE.Device_operatorNotEquals(swigCPtr, Device.getCPtr(arg0));
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Get the a meldanix::api::Device.
        /// </summary>
        public SWIGTYPE_p_meldanix__api__ConstDevicePtr getImp() {
            // Returns an owning wrapper over the underlying native device pointer. That wrapper
            // can be passed to the matching Device constructor to build another wrapper.
            SWIGTYPE_p_meldanix__api__ConstDevicePtr ret = new SWIGTYPE_p_meldanix__api__ConstDevicePtr(asapicsharpPINVOKE.Device_getImp(swigCPtr), true);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

    }

    /// <summary>
    /// This notification indicates that a device was added to the system.
    /// </summary>
    public class DeviceAdded : IDeviceChange {
        /// <summary>
        /// Pointer to the native DeviceAdded object itself. The base class holds the upcast pointer
        /// produced in the constructor, so the two handles may differ.
        /// </summary>
        private HandleRef swigCPtr;

        /// <summary>
        /// The native pointer is converted to its base-class pointer before the base wrapper stores
        /// it, because the base part of the native object can sit at a different address. The
        /// derived pointer is kept separately for DeviceAdded calls.
        /// </summary>
        internal DeviceAdded(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.DeviceAdded_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Internal counterpart of Device.getCPtr. A null wrapper gives a zero handle.
        /// </summary>
        internal static HandleRef getCPtr(DeviceAdded obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Fallback so the native notification is freed if Dispose is never called.
        /// </summary>
        ~DeviceAdded() {
            Dispose();
        }

        /// <summary>
        /// Deletes through the derived native destructor when owned. It uses the inherited
        /// ownership flag, clearing it first so the object is deleted once.
        /// </summary>
        public override void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        asapicsharpPINVOKE.delete_DeviceAdded(swigCPtr);
                    }
                    // Zeroes the derived handle so a later Dispose skips the delete.
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                global::System.GC.SuppressFinalize(this);
                // Runs under the same lock, so the base wrapper releases its handle right after
                // this one.
                base.Dispose();
            }
        }

        /// <summary>
        /// The device that was added.
        /// </summary>
        public Device device() {
            // Returns a new owning Device, or null when the native pointer is zero.
            IntPtr cPtr = asapicsharpPINVOKE.DeviceAdded_device(swigCPtr);
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
            return (cPtr == IntPtr.Zero) ? null : new Device(cPtr, true);
        }

        /// <summary>
        /// Creates and owns a new native DeviceAdded, with the base wrapper getting the upcast
        /// pointer.
        /// </summary>
        public DeviceAdded() : this(asapicsharpPINVOKE.new_DeviceAdded__SWIG_0(), true) {
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Copies another notification into a new owned native object. A null argument sends a zero
        /// handle.
        /// </summary>
        public DeviceAdded(DeviceAdded other) : this(asapicsharpPINVOKE.new_DeviceAdded__SWIG_1(DeviceAdded.getCPtr(other)), true) {
            if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
        }

    }

}
