/*
 * Wraps one native capability object per instance behind a HandleRef and reaches it through
 * P/Invoke calls into asapicsharpPINVOKE. Every call follows the same path: pass swigCPtr plus any
 * argument handles unwrapped by getCPtr, wrap a returned pointer in a new DeviceCapability that
 * either owns it or not, then check asapicsharpPINVOKE.SWIGPendingException and rethrow whatever
 * the native side queued. The static factories each hand back a fresh owned wrapper for one named
 * constant, and DeviceCapability_ENUM gives the same constants as integers for the enum
 * constructor. Owned pointers are freed in Dispose or, failing that, by the finalizer, so callers
 * should dispose every instance they create.
 */
namespace zalnono {
using global::System;
using global::System.Runtime.InteropServices;

/// <summary>
/// Implements IDisposable because an instance may own native memory. Neither operator == nor Equals
/// is overridden, so C# == and Equals compare wrapper references: two wrappers for the same
/// capability are equal only through operatorEquals. The same identity rule applies to dictionary
/// keys and HashSet membership. ToString is not overridden either, so it yields the type name, and
/// toString must be used for the native text.
/// </summary>
public class DeviceCapability : global::System.IDisposable {
  /// <summary>
  /// Handle to the native object, paired with this wrapper so the instance stays reachable for the
  /// whole of each P/Invoke call that receives it; the finalizer cannot free the object mid-call.
  /// Dispose resets it to IntPtr.Zero, after which every instance method passes a zero handle to
  /// native code.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object. Factories, the public constructors,
  /// operatorOr and the other calls that return a capability by value set it to true;
  /// operatorAssign sets it to false, so that wrapper never deletes anything. Protected, so a
  /// subclass can read or change it.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer without any native call. cMemoryOwn decides whether Dispose deletes
  /// it; giving true to two wrappers of one pointer would make both delete it. A zero cPtr is
  /// accepted and gives a wrapper that Dispose treats as already released.
  /// </summary>
  internal DeviceCapability(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Turns a possibly null wrapper into the handle given to native calls. A null argument becomes a
  /// HandleRef around IntPtr.Zero instead of throwing, so operatorEquals(null), isCapable(null) or
  /// the copy constructor with null all hand a zero pointer to the native side.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(DeviceCapability obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs on the finalizer thread for wrappers the caller never disposed. This includes results
  /// left behind when a pending native exception is thrown after the wrapper was already built, and
  /// objects whose constructor threw after the this(...) initializer stored the pointer. It goes
  /// through the same Dispose, so the ownership rules are identical.
  /// </summary>
  ~DeviceCapability() {
    Dispose();
  }

  /// <summary>
  /// Releases the native object at most once and leaves the wrapper holding a zero handle. Virtual:
  /// an override that does not reach this body skips the delete entirely, and the finalizer calls
  /// the override too.
  /// </summary>
  public virtual void Dispose() {
    // Locking the instance makes an explicit Dispose and a concurrent Dispose from another thread
    // or the finalizer run one after the other, so the handle test, the delete and the reset
    // happen as one step.
    lock(this) {
      // A zero handle means the object was already released or never wrapped a pointer; nothing is
      // deleted then, but finalization is still suppressed below.
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete, so if delete_DeviceCapability throws and
          // the handle is never reset, a later Dispose or the finalizer finds the flag false and
          // does not delete the same pointer again.
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_DeviceCapability(swigCPtr);
        }
        // The handle is reset whether or not this wrapper owned the pointer, so any later call on
        // this object passes IntPtr.Zero rather than the old address.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Reached on both branches, so after any Dispose the runtime no longer calls the finalizer
      // for this instance.
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Looks up a constant from text, passing caseMatters unchanged to the native lookup. A new owned
  /// wrapper is built around whatever pointer comes back, even before the pending-exception check,
  /// so the caller disposes the result. If an exception was queued, the wrapper is already built
  /// when it is thrown and is then left to the finalizer.
  /// </summary>
  public static DeviceCapability getConstantByString(string value, bool caseMatters) {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_getConstantByString__SWIG_0(value, caseMatters), true);
    // asapicsharpPINVOKE.SWIGPendingException holds an exception queued while the native call ran.
    // Pending is tested after every native call in this class and Retrieve hands that exception
    // over to be thrown, so native errors reach managed callers as ordinary exceptions from the
    // method that made the call.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The one-argument form reaches its own native entry point,
  /// DeviceCapability_getConstantByString__SWIG_1, so its case handling is whatever that overload
  /// does and is not reproduced by calling the two-argument form with either value on this side.
  /// </summary>
  public static DeviceCapability getConstantByString(string value) {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_getConstantByString__SWIG_1(value), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Upper bound for getConstantByIndex. It is a uint, so loop with i &lt; constantCount(): a count
  /// of 0 makes constantCount() - 1 wrap to 4294967295 in unchecked code. Read it once before the
  /// loop, since each call crosses into native code.
  /// </summary>
  public static uint constantCount() {
    uint ret = asapicsharpPINVOKE.DeviceCapability_constantCount();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every call returns a new owned wrapper, so walking all indexes creates one native object per
  /// step; dispose each one, for example with using, rather than leaving hundreds for the
  /// finalizer. The index is a uint, so an int of -1 cast to it becomes 4294967295; any range check
  /// is left to the native side.
  /// </summary>
  public static DeviceCapability getConstantByIndex(uint index) {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_getConstantByIndex(index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pairs with NIL_VAL = 0, which is also default(DeviceCapability_ENUM). Like every factory
  /// below, each call builds a distinct wrapper, so NIL() == NIL() is false in C#; compare values
  /// with operatorEquals.
  /// </summary>
  public static DeviceCapability NIL() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_NIL(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pairs with ALL_VAL = 1. Because each call yields its own object, one ALL() result can be
  /// disposed without affecting another; when the value is tested often, keep one instance and
  /// dispose it once at the end instead of creating one per test.
  /// </summary>
  public static DeviceCapability ALL() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ALL(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pairs with INVALID_VAL = 2. Checking a lookup result, for example from getConstantByString,
  /// against this value has to use operatorEquals or operatorNotEquals; a reference test against
  /// this freshly built object is always false.
  /// </summary>
  public static DeviceCapability INVALID() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_INVALID(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum name is the factory name plus _VAL, here TCPIP_VAL = 3, and that pattern holds
  /// throughout this class. So Enum.Parse(typeof(DeviceCapability_ENUM), name + "_VAL") turns a
  /// factory name into its integer form; Parse is case-sensitive by default.
  /// </summary>
  public static DeviceCapability TCPIP() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_TCPIP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SMART_VAL = 4. The result owns its pointer, so disposing it affects only this wrapper; each
  /// later SMART() call builds a new one.
  /// </summary>
  public static DeviceCapability SMART() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SMART(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Named like the framework namespace, so inside this class the simple name System resolves to
  /// this method. That is why every framework type here is written global::System; adding code in
  /// the class body that writes System.IntPtr without global:: does not compile.
  /// </summary>
  public static DeviceCapability System() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_System(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PCI_VAL = 6. Enum values follow the order of these factories one apart, so the factory in
  /// position n, counting NIL() as position 0, has value n; PCI() is the seventh factory.
  /// </summary>
  public static DeviceCapability PCI() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PCI(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// IDE_VAL = 7. new DeviceCapability(DeviceCapability_ENUM.IDE_VAL) reaches the native side
  /// through new_DeviceCapability__SWIG_0 instead of DeviceCapability_IDE, and operatorEquals is
  /// what tells whether the two results match.
  /// </summary>
  public static DeviceCapability IDE() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_IDE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// USB_VAL = 8, followed by USBConfiguration, USBInterface, USBEndPoint, USBMassStorage and
  /// USB_UFI at 9 through 13. The enum keeps the underscore in USB_UFI_VAL, so name-based mapping
  /// must not strip underscores from the factory name.
  /// </summary>
  public static DeviceCapability USB() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_USB(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// USBConfiguration_VAL = 9. Each factory returns a value object, not a live device, so creating
  /// it is not tied to any hardware being present; whether anything has the capability is asked
  /// through isCapable.
  /// </summary>
  public static DeviceCapability USBConfiguration() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_USBConfiguration(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability USBInterface() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_USBInterface(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability USBEndPoint() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_USBEndPoint(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability USBMassStorage() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_USBMassStorage(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// USB_UFI_VAL = 13, one of the few names with an inner underscore, like SMBIOS_Struct and
  /// MT_TapeDrive; any code that builds names by splitting on underscores must treat these three as
  /// single names.
  /// </summary>
  public static DeviceCapability USB_UFI() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_USB_UFI(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SCSI_VAL = 14. The SCSI command-set factories SCSISPC through SCSISES sit far later at 269 to
  /// 275, so numeric neighbours are not grouped by family and value ranges cannot stand in for a
  /// family test.
  /// </summary>
  public static DeviceCapability SCSI() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SCSI(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// IEEE1394_VAL = 15, while IEEE1394Bus_VAL is 80, IEEE1394Controller_VAL is 126 and
  /// IEEE1394ConfigRomTest_VAL is 267; a filter by name prefix would pick up all four.
  /// </summary>
  public static DeviceCapability IEEE1394() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_IEEE1394(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Channel_VAL = 16. As everywhere in this class, a pending native exception is checked only
  /// after the wrapper exists, so a failure surfaces as an exception from this call and the wrapper
  /// already built is reclaimed by its finalizer.
  /// </summary>
  public static DeviceCapability Channel() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Channel(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// USBComposite_VAL = 17 comes after Channel and not next to the other USB kinds at 9 through 13,
  /// another case where related names have distant values.
  /// </summary>
  public static DeviceCapability USBComposite() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_USBComposite(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// USB2_VAL = 18, then UHCI, OHCI and EHCI at 19, 20 and 21. Each is its own value; a set holding
  /// several is built with operatorOr, which returns yet another owned wrapper to dispose.
  /// </summary>
  public static DeviceCapability USB2() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_USB2(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability UHCI() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_UHCI(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability OHCI() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_OHCI(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability EHCI() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_EHCI(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// AGP_VAL = 22 heads the AGP group; AgpBus_VAL = 81 is a different constant that differs in case
  /// and suffix, so exact names matter when mapping text to values.
  /// </summary>
  public static DeviceCapability AGP() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AGP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// AGP1X through AGP8X map to 23, 24, 25 and 26 right after AGP_VAL = 22. The digit is part of
  /// the name and not the value: AGP4X is 25 and AGP8X is 26.
  /// </summary>
  public static DeviceCapability AGP1X() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AGP1X(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability AGP2X() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AGP2X(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability AGP4X() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AGP4X(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability AGP8X() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AGP8X(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Port_VAL = 27 is a general port value; SerialPort, ParallelPort and InfraredPort are separate
  /// constants at 55, 56 and 57, and BluetoothPort is 52.
  /// </summary>
  public static DeviceCapability Port() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Port(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// NVRAM_VAL = 28 opens the memory-technology run, followed by MMCSDFlash at 29 through
  /// NVDIMMFirmware at 38, eleven consecutive values in all.
  /// </summary>
  public static DeviceCapability NVRAM() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_NVRAM(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability MMCSDFlash() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_MMCSDFlash(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability NANDFlash() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_NANDFlash(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability NORFlash() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_NORFlash(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// UBIFlash_VAL = 32. Flash kinds 29 to 35 are consecutive, so within this group only, value
  /// minus 29 gives the position: UBIFlash is the fourth, at offset 3.
  /// </summary>
  public static DeviceCapability UBIFlash() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_UBIFlash(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DataFlash() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DataFlash(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability RAMFlash() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_RAMFlash(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ROMFlash() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ROMFlash(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// MTD_VAL = 36 follows ROMFlash at 35 and precedes NVDIMM at 37, so it still falls inside the 28
  /// to 38 memory run.
  /// </summary>
  public static DeviceCapability MTD() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_MTD(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// NVDIMM_VAL = 37 and NVDIMMFirmware_VAL = 38 are separate constants; one wrapper for each is
  /// needed to test both.
  /// </summary>
  public static DeviceCapability NVDIMM() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_NVDIMM(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability NVDIMMFirmware() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_NVDIMMFirmware(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// VideoPlayback_VAL = 39 sits between NVDIMMFirmware at 38 and NVME at 40, so numeric neighbours
  /// here are unrelated kinds.
  /// </summary>
  public static DeviceCapability VideoPlayback() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VideoPlayback(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// NVME_VAL = 40 and NVMEController_VAL = 41 are distinct values, as are MMCHostController at 42
  /// and MMC at 43.
  /// </summary>
  public static DeviceCapability NVME() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_NVME(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability NVMEController() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_NVMEController(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// MMCHostController_VAL = 42. Like all factories, it needs no prior setup call: it calls its own
  /// native function, wraps the result and checks for a pending exception.
  /// </summary>
  public static DeviceCapability MMCHostController() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_MMCHostController(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability MMC() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_MMC(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SD() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SD(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SDIO() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SDIO(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Spelled BlueTooth with a capital T here and in BlueTooth_VAL = 46, whereas BluetoothPort and
  /// BluetoothDevice at 52 and 53 use a lower-case t; Enum.Parse without ignoreCase treats the two
  /// spellings as different, so they must be kept as written.
  /// </summary>
  public static DeviceCapability BlueTooth() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_BlueTooth(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ComputeDevice_VAL = 47, ahead of the biometric group at 48 through 51.
  /// </summary>
  public static DeviceCapability ComputeDevice() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ComputeDevice(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// BiometricDevice_VAL = 48, then SmartCardReader 49, FingerprintReader 50 and EyeTracker 51;
  /// CardReader at 179 and MultiHeadCardReader at 178 are separate values.
  /// </summary>
  public static DeviceCapability BiometricDevice() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_BiometricDevice(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SmartCardReader() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SmartCardReader(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability FingerprintReader() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_FingerprintReader(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability EyeTracker() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_EyeTracker(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability BluetoothPort() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_BluetoothPort(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability BluetoothDevice() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_BluetoothDevice(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// NearFieldCommunicationDevice_VAL = 54, the longest name in the list; the enum name adds only
  /// _VAL, so no abbreviation is needed when mapping names.
  /// </summary>
  public static DeviceCapability NearFieldCommunicationDevice() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_NearFieldCommunicationDevice(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SerialPort_VAL = 55, ParallelPort 56 and InfraredPort 57; ComBus at 78 and LptBus at 79 are
  /// bus values, not port values.
  /// </summary>
  public static DeviceCapability SerialPort() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SerialPort(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ParallelPort() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ParallelPort(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability InfraredPort() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_InfraredPort(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Other_VAL = 58 is a value like any other, not a fallback: nothing on this side maps unknown
  /// input to it.
  /// </summary>
  public static DeviceCapability Other() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Other(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PCIBridge_VAL = 59, with the specific bridge kinds PCIHostBridge through PCIEISABridge at 60
  /// to 65, and the bus variants PCIX at 66 and PCIExpress at 67 right after them.
  /// </summary>
  public static DeviceCapability PCIBridge() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PCIBridge(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PCIHostBridge() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PCIHostBridge(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PCIISABridge() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PCIISABridge(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PCIPCIBridge() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PCIPCIBridge(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PCICardBusBridge() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PCICardBusBridge(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PCIPCMCIABridge() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PCIPCMCIABridge(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PCIEISABridge() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PCIEISABridge(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PCIX_VAL = 66 and PCIExpress_VAL = 67 differ from PCI_VAL = 6 and PciBus_VAL = 71; four
  /// distinct values carry PCI in their names.
  /// </summary>
  public static DeviceCapability PCIX() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PCIX(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PCIExpress() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PCIExpress(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Bus factories run from SystemBus_VAL = 68 to PcmciaBus_VAL = 82, fifteen consecutive values.
  /// </summary>
  public static DeviceCapability SystemBus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SystemBus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability MemoryBus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_MemoryBus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability IsaBus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_IsaBus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PciBus_VAL = 71 differs from PCI_VAL = 6 only in case and suffix; the two are separate
  /// constants and are not equal as enum values.
  /// </summary>
  public static DeviceCapability PciBus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PciBus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability UsbBus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_UsbBus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability IdeBus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_IdeBus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ScsiBus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ScsiBus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// I2CBus_VAL = 75, the only bus name with a digit inside it; the digit is part of the
  /// identifier, not related to the value.
  /// </summary>
  public static DeviceCapability I2CBus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_I2CBus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PS2Bus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PS2Bus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SMBus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SMBus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ComBus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ComBus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability LptBus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_LptBus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability IEEE1394Bus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_IEEE1394Bus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability AgpBus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AgpBus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PcmciaBus_VAL = 82 ends the bus run; PcmciaController at 127, PCIPCMCIABridge at 64 and
  /// PCMCIASlot at 173 are other values with the same root.
  /// </summary>
  public static DeviceCapability PcmciaBus() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PcmciaBus(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// AVI_VAL = 83 sits between the last bus at 82 and CPU at 84, unrelated to either.
  /// </summary>
  public static DeviceCapability AVI() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AVI(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// CPU_VAL = 84, CPUCore 85, CPUThread 86 and CPUCache 87; MultiCore_VAL = 118 sits apart at the
  /// end of the instruction-set run.
  /// </summary>
  public static DeviceCapability CPU() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_CPU(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability CPUCore() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_CPUCore(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability CPUThread() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_CPUThread(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability CPUCache() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_CPUCache(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Memory_VAL = 88 is distinct from MemoryBus at 69, MemoryController at 129 and MemoryChip at
  /// 180.
  /// </summary>
  public static DeviceCapability Memory() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Memory(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SystemBoard_VAL = 89 uses a capital B, while SystemboardAdvancedTest_VAL = 258 uses a
  /// lower-case b; case-sensitive name handling must keep both forms.
  /// </summary>
  public static DeviceCapability SystemBoard() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SystemBoard(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability CMOS() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_CMOS(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SMBIOS_VAL = 91 and SMBIOS_Struct_VAL = 92 are consecutive, separate values.
  /// </summary>
  public static DeviceCapability SMBIOS() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SMBIOS(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SMBIOS_Struct() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SMBIOS_Struct(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SAS_VAL = 93, ATA 94, SATA 95 and RAID 96 are four consecutive values.
  /// </summary>
  public static DeviceCapability SAS() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SAS(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ATA() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ATA(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SATA() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SATA(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// RAID_VAL = 96 differs from RAIDSet at 124, the VendorRAID values at 119 to 123 and ServeRaid
  /// at 240.
  /// </summary>
  public static DeviceCapability RAID() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_RAID(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability RemovableStorage() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_RemovableStorage(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Drive kinds occupy RemovableStorage_VAL = 97 through ZipDrive_VAL = 106; HardDrive is 98 and
  /// SSD sits right after it at 99.
  /// </summary>
  public static DeviceCapability HardDrive() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_HardDrive(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SSD() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SSD(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SystemDrive_VAL = 100 and DrivePartition_VAL = 101 follow SSD; a capability set holding both
  /// is formed with operatorOr and owned by the caller.
  /// </summary>
  public static DeviceCapability SystemDrive() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SystemDrive(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DrivePartition() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DrivePartition(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability FloppyDrive() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_FloppyDrive(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability TapeDrive() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_TapeDrive(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// MT_TapeDrive_VAL = 104 keeps its underscore and differs from TapeDrive_VAL = 103.
  /// </summary>
  public static DeviceCapability MT_TapeDrive() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_MT_TapeDrive(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability LSDRIVE() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_LSDRIVE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ZipDrive() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ZipDrive(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Instruction-set constants run from MMX_VAL = 107 to MultiCore_VAL = 118, twelve values in all.
  /// </summary>
  public static DeviceCapability MMX() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_MMX(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SSE() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SSE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SSE2() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SSE2(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SSE3() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SSE3(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SSSE3() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SSSE3(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PSE36() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PSE36(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability AMD3DNOW() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AMD3DNOW(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability AMD3DNOWEXT() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AMD3DNOWEXT(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability AMDSSEMMX() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AMDSSEMMX(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability AMDTEST() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AMDTEST(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability HT() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_HT(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// MultiCore_VAL = 118 ends the instruction-set run and sits far from CPUCore_VAL = 85.
  /// </summary>
  public static DeviceCapability MultiCore() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_MultiCore(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The VendorRAID group spans 119 to 123, from Controller to Enclosure, followed by RAIDSet at
  /// 124.
  /// </summary>
  public static DeviceCapability VendorRAIDController() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VendorRAIDController(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability VendorRAIDUnit() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VendorRAIDUnit(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability VendorRAIDPort() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VendorRAIDPort(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability VendorRAIDDrive() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VendorRAIDDrive(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability VendorRAIDEnclosure() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VendorRAIDEnclosure(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// RAIDSet_VAL = 124 ends the RAID group; the controller constants follow from USBController at
  /// 125.
  /// </summary>
  public static DeviceCapability RAIDSet() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_RAIDSet(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Controllers run from USBController_VAL = 125 to CommunicationsController_VAL = 132, eight
  /// values.
  /// </summary>
  public static DeviceCapability USBController() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_USBController(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability IEEE1394Controller() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_IEEE1394Controller(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PcmciaController() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PcmciaController(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SMBusController() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SMBusController(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability MemoryController() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_MemoryController(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability EncryptionController() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_EncryptionController(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability MassStorageController() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_MassStorageController(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability CommunicationsController() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_CommunicationsController(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// TPM_VAL = 133 sits between the controllers ending at 132 and the printers starting at 134.
  /// </summary>
  public static DeviceCapability TPM() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_TPM(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Printer_VAL = 134, DefaultPrinter 135 and OfflinePrinter 136 are separate values; testing for
  /// any printer kind means combining or comparing all three.
  /// </summary>
  public static DeviceCapability Printer() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Printer(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DefaultPrinter() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DefaultPrinter(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability OfflinePrinter() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_OfflinePrinter(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Scanner_VAL = 137 and Digitizer_VAL = 138; VirusScanner at 284 and SpywareScanner at 290 share
  /// the word but not the group.
  /// </summary>
  public static DeviceCapability Scanner() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Scanner(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Digitizer() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Digitizer(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Camera_VAL = 139, CameraFlash 140 and Camera3DDepth 141; the 3D in Camera3DDepth is part of
  /// the name.
  /// </summary>
  public static DeviceCapability Camera() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Camera(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability CameraFlash() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_CameraFlash(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Camera3DDepth() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Camera3DDepth(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Modem_VAL = 142 through CableModem_VAL = 146 covers five line-adapter kinds.
  /// </summary>
  public static DeviceCapability Modem() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Modem(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability FaxModem() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_FaxModem(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ISDNAdapter() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ISDNAdapter(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DSLAdapter() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DSLAdapter(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability CableModem() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_CableModem(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// NetworkCard_VAL = 147 precedes MobileBroadbandInterface 148, Wireless 149, Ethernet 150, ATM
  /// 151 and TokenRing 152.
  /// </summary>
  public static DeviceCapability NetworkCard() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_NetworkCard(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability MobileBroadbandInterface() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_MobileBroadbandInterface(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wireless_VAL = 149 is distinct from WirelessNetworkCardTest at 250 and
  /// WirelessNetworkCardAdvancedTest at 251, which are test values.
  /// </summary>
  public static DeviceCapability Wireless() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Wireless(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Ethernet() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Ethernet(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ATM() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ATM(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability TokenRing() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_TokenRing(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// HID_VAL = 153 precedes the input devices Keyboard at 154 through Joystick at 161.
  /// </summary>
  public static DeviceCapability HID() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_HID(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Keyboard_VAL = 154 and WiKeyboard_VAL = 155 are different values, as are KeyboardTest at 260
  /// and the mouse pair WiMouse 156 and Mouse 157.
  /// </summary>
  public static DeviceCapability Keyboard() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Keyboard(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability WiKeyboard() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_WiKeyboard(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability WiMouse() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_WiMouse(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Mouse() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Mouse(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SynapticsMouse() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SynapticsMouse(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SynapticsTouchPad() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SynapticsTouchPad(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SynapticsTrackpoint() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SynapticsTrackpoint(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Joystick() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Joystick(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// MIDI_VAL = 162 comes right after Joystick at 161 and before SoundCard at 163.
  /// </summary>
  public static DeviceCapability MIDI() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_MIDI(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SoundCard_VAL = 163, HDAudioController 164, Speaker 165 and Microphone 166.
  /// </summary>
  public static DeviceCapability SoundCard() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SoundCard(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability HDAudioController() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_HDAudioController(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Speaker() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Speaker(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Microphone() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Microphone(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inside this class the simple name Monitor now means this method, so any locking code added
  /// here as Monitor.Enter would need global::System.Threading.Monitor. Its value is Monitor_VAL =
  /// 167.
  /// </summary>
  public static DeviceCapability Monitor() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Monitor(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability VideoCard() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VideoCard(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability VideoScreen() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VideoScreen(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GPU_VAL = 170 follows VideoCard 168 and VideoScreen 169; VideoPort at 189 and VideoCapture at
  /// 242 belong elsewhere in the list.
  /// </summary>
  public static DeviceCapability GPU() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_GPU(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// DockingStation_VAL = 171, PCCard 172 and PCMCIASlot 173 are consecutive.
  /// </summary>
  public static DeviceCapability DockingStation() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DockingStation(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PCCard() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PCCard(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PCMCIASlot() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PCMCIASlot(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GPS_VAL = 174 and RTC_VAL = 175 are neighbours only by position in the list.
  /// </summary>
  public static DeviceCapability GPS() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_GPS(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability RTC() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_RTC(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// HUB_VAL = 176 in upper case differs from InternalHub_VAL = 177 in mixed case.
  /// </summary>
  public static DeviceCapability HUB() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_HUB(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability InternalHub() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_InternalHub(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability MultiHeadCardReader() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_MultiHeadCardReader(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// CardReader_VAL = 179 follows MultiHeadCardReader at 178; SmartCardReader at 49 is unrelated by
  /// value.
  /// </summary>
  public static DeviceCapability CardReader() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_CardReader(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// MemoryChip_VAL = 180 is the last hardware value before the software run starting at 181.
  /// </summary>
  public static DeviceCapability MemoryChip() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_MemoryChip(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Software values start at Software_VAL = 181 and run to InstalledApplication_VAL = 188;
  /// VideoPort at 189 then interrupts before the update and maintenance values at 190 to 195.
  /// </summary>
  public static DeviceCapability Software() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Software(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability OperatingSystem() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_OperatingSystem(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Service() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Service(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// RunningProcesses_VAL = 184 and RunningProcess_VAL = 185 differ by the plural only; the same
  /// holds for RunningApplications 186 and RunningApplication 187.
  /// </summary>
  public static DeviceCapability RunningProcesses() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_RunningProcesses(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability RunningProcess() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_RunningProcess(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability RunningApplications() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_RunningApplications(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability RunningApplication() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_RunningApplication(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// InstalledApplication_VAL = 188 ends the process and application run.
  /// </summary>
  public static DeviceCapability InstalledApplication() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_InstalledApplication(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// VideoPort_VAL = 189 is a hardware value placed inside the software run, so value ranges alone
  /// cannot split hardware from software.
  /// </summary>
  public static DeviceCapability VideoPort() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VideoPort(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The update, password, backup and defrag values occupy 190 to 195; each call still yields a new
  /// owned wrapper.
  /// </summary>
  public static DeviceCapability WindowsUpdate() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_WindowsUpdate(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability WindowsUpdateHistory() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_WindowsUpdateHistory(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability AvailableWindowsUpdate() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AvailableWindowsUpdate(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability WindowsPassword() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_WindowsPassword(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability WindowsBackup() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_WindowsBackup(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability WindowsDefrag() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_WindowsDefrag(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// BIOS_VAL = 196 and Firmware_VAL = 197; NVDIMMFirmware at 38 is a separate value.
  /// </summary>
  public static DeviceCapability BIOS() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_BIOS(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Firmware() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Firmware(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// UnitTester_VAL = 198, Slot 199, OnBoardDevice 200 and GenericWindows 201 fill the gap before
  /// the sensor run.
  /// </summary>
  public static DeviceCapability UnitTester() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_UnitTester(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Slot() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Slot(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability OnBoardDevice() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_OnBoardDevice(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability GenericWindows() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_GenericWindows(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fan_VAL = 202 begins the environment run that reaches VoltSensor_VAL = 214.
  /// </summary>
  public static DeviceCapability Fan() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Fan(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sensor_VAL = 203 is a general value; LidSensor 204, TempSensor 206 and the other sensor kinds
  /// are separate values.
  /// </summary>
  public static DeviceCapability Sensor() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Sensor(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability LidSensor() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_LidSensor(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ThermalZone() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ThermalZone(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability TempSensor() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_TempSensor(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// IPMI_VAL = 207 and IPMIManagementController_VAL = 208 are consecutive values.
  /// </summary>
  public static DeviceCapability IPMI() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_IPMI(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability IPMIManagementController() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_IPMIManagementController(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability FRU() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_FRU(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// AmbientLightSensor_VAL = 210 differs from AmbientLight_VAL = 249; the two names are not
  /// aliases in the enum.
  /// </summary>
  public static DeviceCapability AmbientLightSensor() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AmbientLightSensor(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Accelerometer() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Accelerometer(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Magnetometer() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Magnetometer(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Gyrometer() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Gyrometer(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// VoltSensor_VAL = 214 ends the sensor run, after the motion sensors Accelerometer 211,
  /// Magnetometer 212 and Gyrometer 213.
  /// </summary>
  public static DeviceCapability VoltSensor() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VoltSensor(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Chassis_VAL = 215, PowerSupply 216 and Battery 217.
  /// </summary>
  public static DeviceCapability Chassis() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Chassis(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PowerSupply() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PowerSupply(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability Battery() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Battery(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Optical media values span Optical_VAL = 218 to HDDVDRAM_VAL = 239, twenty-two consecutive
  /// values.
  /// </summary>
  public static DeviceCapability Optical() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Optical(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// CDROM_VAL = 219, CDDA 220, CDR 221, CDRW 222 and CDRWHIGHSPEED 223.
  /// </summary>
  public static DeviceCapability CDROM() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_CDROM(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability CDDA() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_CDDA(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability CDR() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_CDR(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability CDRW() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_CDRW(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability CDRWHIGHSPEED() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_CDRWHIGHSPEED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// DVD_VAL = 224 starts the DVD group. MINUS and PLUS spell out the sign in each name, since
  /// identifiers cannot contain those characters.
  /// </summary>
  public static DeviceCapability DVD() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DVD(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DVDMINUSR() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DVDMINUSR(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DVDMINUSRW() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DVDMINUSRW(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DVDRAM() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DVDRAM(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DVDPLUSR() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DVDPLUSR(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The DL and RW forms are separate values and are not ordered by sign: DVDPLUSRDL is 229 while
  /// DVDMINUSRDL is 230, then DVDPLUSRW 231.
  /// </summary>
  public static DeviceCapability DVDPLUSRDL() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DVDPLUSRDL(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DVDMINUSRDL() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DVDMINUSRDL(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DVDPLUSRW() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DVDPLUSRW(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DVDPLUSRWDL() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DVDPLUSRWDL(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DVDMINUSRWDL() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DVDMINUSRWDL(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// BDROM_VAL = 234, BDR 235 and BDRE 236.
  /// </summary>
  public static DeviceCapability BDROM() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_BDROM(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability BDR() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_BDR(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability BDRE() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_BDRE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// HDDVDROM_VAL = 237, HDDVDR 238 and HDDVDRAM 239 close the optical run.
  /// </summary>
  public static DeviceCapability HDDVDROM() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_HDDVDROM(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability HDDVDR() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_HDDVDR(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability HDDVDRAM() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_HDDVDRAM(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ServeRaid_VAL = 240 and RemoteSupervisorAdapter_VAL = 241.
  /// </summary>
  public static DeviceCapability ServeRaid() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ServeRaid(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability RemoteSupervisorAdapter() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_RemoteSupervisorAdapter(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// VideoCapture_VAL = 242 and VideoCaptureBaseFilter_VAL = 243.
  /// </summary>
  public static DeviceCapability VideoCapture() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VideoCapture(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability VideoCaptureBaseFilter() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VideoCaptureBaseFilter(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// TVTuner_VAL = 244 precedes AnalogTVTuner 245, AnalogFMRadioTuner 246 and DigitalTVTuner 247.
  /// </summary>
  public static DeviceCapability TVTuner() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_TVTuner(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability AnalogTVTuner() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AnalogTVTuner(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability AnalogFMRadioTuner() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AnalogFMRadioTuner(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DigitalTVTuner() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DigitalTVTuner(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// TouchScreen_VAL = 248, just before AmbientLight at 249.
  /// </summary>
  public static DeviceCapability TouchScreen() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_TouchScreen(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// AmbientLight_VAL = 249, not the same value as AmbientLightSensor at 210.
  /// </summary>
  public static DeviceCapability AmbientLight() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_AmbientLight(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Test values run from WirelessNetworkCardTest_VAL = 250 to IEEE1394ConfigRomTest_VAL = 267, in
  /// the same enum as device kinds, so the type alone does not say whether a value names hardware
  /// or a test.
  /// </summary>
  public static DeviceCapability WirelessNetworkCardTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_WirelessNetworkCardTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability WirelessNetworkCardAdvancedTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_WirelessNetworkCardAdvancedTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability NetworkCardCableTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_NetworkCardCableTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// NetworkCardTest_VAL = 253 is the plain form; the cable, advanced and external loopback
  /// variants are 252, 254 and 255.
  /// </summary>
  public static DeviceCapability NetworkCardTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_NetworkCardTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability NetworkCardAdvancedTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_NetworkCardAdvancedTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability NetworkCardExternalLoopbackTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_NetworkCardExternalLoopbackTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ArcadyanNetworkTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ArcadyanNetworkTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability RealTekNetworkTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_RealTekNetworkTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Systemboard here has a lower-case b, unlike SystemBoard at 89; value 258.
  /// </summary>
  public static DeviceCapability SystemboardAdvancedTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SystemboardAdvancedTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// MouseTest_VAL = 259 and KeyboardTest_VAL = 260; the wireless mouse test is separate at 266.
  /// </summary>
  public static DeviceCapability MouseTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_MouseTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability KeyboardTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_KeyboardTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ADSLTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ADSLTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ATITest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ATITest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability VideoMemoryTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VideoMemoryTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability FixedPipelineTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_FixedPipelineTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability DirectX10Compatible() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_DirectX10Compatible(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability WiMouseTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_WiMouseTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability IEEE1394ConfigRomTest() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_IEEE1394ConfigRomTest(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hardware_VAL = 268 comes right after the test run, far from Software_VAL = 181.
  /// </summary>
  public static DeviceCapability Hardware() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Hardware(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The SCSI command-set values run from SCSISPC_VAL = 269 to SCSISES_VAL = 275, seven consecutive
  /// values.
  /// </summary>
  public static DeviceCapability SCSISPC() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SCSISPC(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SCSISBC() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SCSISBC(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SCSISSC() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SCSISSC(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SCSIMMC() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SCSIMMC(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SCSIRBC() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SCSIRBC(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SCSISCC() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SCSISCC(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SCSISES() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SCSISES(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// OEMInfo_VAL = 276, then Security 277, EEPROM 278 and StandbyHibernate 279.
  /// </summary>
  public static DeviceCapability OEMInfo() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_OEMInfo(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inside this class the simple name Security now refers to this method, so a reference to a
  /// framework namespace of that name would need the global::System prefix.
  /// </summary>
  public static DeviceCapability Security() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Security(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability EEPROM() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_EEPROM(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability StandbyHibernate() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_StandbyHibernate(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ReadyBoost() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ReadyBoost(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// USBPorts_VAL = 281 is distinct from USB_VAL = 8 and from Port_VAL = 27.
  /// </summary>
  public static DeviceCapability USBPorts() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_USBPorts(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PhysicsCard() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PhysicsCard(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Firewall_VAL = 283 begins the security-software values that reach SpywareScanner_VAL = 290.
  /// </summary>
  public static DeviceCapability Firewall() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Firewall(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability VirusScanner() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VirusScanner(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ScreenSaver() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ScreenSaver(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability RescueAndRecovery() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_RescueAndRecovery(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability ClientSecuritySolution() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_ClientSecuritySolution(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability PasswordManager() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_PasswordManager(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SystemUpdate() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SystemUpdate(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SpywareScanner() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SpywareScanner(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability WebBrowser() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_WebBrowser(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// UserAccounts_VAL = 292 and UserAccount_VAL = 293 differ by the plural only, like NetworkShares
  /// 294 and NetworkShare 295.
  /// </summary>
  public static DeviceCapability UserAccounts() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_UserAccounts(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability UserAccount() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_UserAccount(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability NetworkShares() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_NetworkShares(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability NetworkShare() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_NetworkShare(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SystemRestorePoints_VAL = 296 and SystemRestorePoint_VAL = 297 are the last named software
  /// values.
  /// </summary>
  public static DeviceCapability SystemRestorePoints() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SystemRestorePoints(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability SystemRestorePoint() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_SystemRestorePoint(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// VendorSpecific0 to VendorSpecific4 map to 298 through 302, so VendorSpecificN is 298 + N:
  /// VendorSpecific3 is 301.
  /// </summary>
  public static DeviceCapability VendorSpecific0() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VendorSpecific0(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability VendorSpecific1() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VendorSpecific1(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability VendorSpecific2() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VendorSpecific2(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability VendorSpecific3() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VendorSpecific3(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DeviceCapability VendorSpecific4() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_VendorSpecific4(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Emulated_VAL = 303 is the last real value; DeviceCapability_MAX and DeviceCapability_UNDEFINED
  /// are both 304, one past it.
  /// </summary>
  public static DeviceCapability Emulated() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_Emulated(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Integer form of the same constants, handed to the native constructor as an int. Values run
  /// without gaps from 0 to 303 in declaration order, so there are 304 real members and
  /// DeviceCapability_MAX equals that count.
  /// </summary>
  public enum DeviceCapability_ENUM
  {
    /// <summary>
    /// Being 0, NIL_VAL is also default(DeviceCapability_ENUM), so an unassigned enum field or a
    /// new array element reads as NIL_VAL.
    /// </summary>
    NIL_VAL = 0,
    ALL_VAL = 1,
    /// <summary>
    /// INVALID_VAL = 2 is an ordinary member; Enum.IsDefined returns true for it, so it has to be
    /// tested by name.
    /// </summary>
    INVALID_VAL = 2,
    TCPIP_VAL = 3,
    SMART_VAL = 4,
    System_VAL = 5,
    PCI_VAL = 6,
    IDE_VAL = 7,
    USB_VAL = 8,
    USBConfiguration_VAL = 9,
    USBInterface_VAL = 10,
    USBEndPoint_VAL = 11,
    USBMassStorage_VAL = 12,
    USB_UFI_VAL = 13,
    SCSI_VAL = 14,
    IEEE1394_VAL = 15,
    Channel_VAL = 16,
    USBComposite_VAL = 17,
    USB2_VAL = 18,
    UHCI_VAL = 19,
    OHCI_VAL = 20,
    EHCI_VAL = 21,
    AGP_VAL = 22,
    AGP1X_VAL = 23,
    AGP2X_VAL = 24,
    AGP4X_VAL = 25,
    AGP8X_VAL = 26,
    Port_VAL = 27,
    NVRAM_VAL = 28,
    MMCSDFlash_VAL = 29,
    NANDFlash_VAL = 30,
    NORFlash_VAL = 31,
    UBIFlash_VAL = 32,
    DataFlash_VAL = 33,
    RAMFlash_VAL = 34,
    ROMFlash_VAL = 35,
    MTD_VAL = 36,
    NVDIMM_VAL = 37,
    NVDIMMFirmware_VAL = 38,
    VideoPlayback_VAL = 39,
    NVME_VAL = 40,
    NVMEController_VAL = 41,
    MMCHostController_VAL = 42,
    MMC_VAL = 43,
    SD_VAL = 44,
    SDIO_VAL = 45,
    BlueTooth_VAL = 46,
    ComputeDevice_VAL = 47,
    BiometricDevice_VAL = 48,
    SmartCardReader_VAL = 49,
    FingerprintReader_VAL = 50,
    EyeTracker_VAL = 51,
    BluetoothPort_VAL = 52,
    BluetoothDevice_VAL = 53,
    NearFieldCommunicationDevice_VAL = 54,
    SerialPort_VAL = 55,
    ParallelPort_VAL = 56,
    InfraredPort_VAL = 57,
    Other_VAL = 58,
    PCIBridge_VAL = 59,
    PCIHostBridge_VAL = 60,
    PCIISABridge_VAL = 61,
    PCIPCIBridge_VAL = 62,
    PCICardBusBridge_VAL = 63,
    PCIPCMCIABridge_VAL = 64,
    PCIEISABridge_VAL = 65,
    PCIX_VAL = 66,
    PCIExpress_VAL = 67,
    SystemBus_VAL = 68,
    MemoryBus_VAL = 69,
    IsaBus_VAL = 70,
    PciBus_VAL = 71,
    UsbBus_VAL = 72,
    IdeBus_VAL = 73,
    ScsiBus_VAL = 74,
    I2CBus_VAL = 75,
    PS2Bus_VAL = 76,
    SMBus_VAL = 77,
    ComBus_VAL = 78,
    LptBus_VAL = 79,
    IEEE1394Bus_VAL = 80,
    AgpBus_VAL = 81,
    PcmciaBus_VAL = 82,
    AVI_VAL = 83,
    CPU_VAL = 84,
    CPUCore_VAL = 85,
    CPUThread_VAL = 86,
    CPUCache_VAL = 87,
    Memory_VAL = 88,
    SystemBoard_VAL = 89,
    CMOS_VAL = 90,
    SMBIOS_VAL = 91,
    SMBIOS_Struct_VAL = 92,
    SAS_VAL = 93,
    ATA_VAL = 94,
    SATA_VAL = 95,
    RAID_VAL = 96,
    RemovableStorage_VAL = 97,
    HardDrive_VAL = 98,
    SSD_VAL = 99,
    SystemDrive_VAL = 100,
    DrivePartition_VAL = 101,
    FloppyDrive_VAL = 102,
    TapeDrive_VAL = 103,
    MT_TapeDrive_VAL = 104,
    LSDRIVE_VAL = 105,
    ZipDrive_VAL = 106,
    MMX_VAL = 107,
    SSE_VAL = 108,
    SSE2_VAL = 109,
    SSE3_VAL = 110,
    SSSE3_VAL = 111,
    PSE36_VAL = 112,
    AMD3DNOW_VAL = 113,
    AMD3DNOWEXT_VAL = 114,
    AMDSSEMMX_VAL = 115,
    AMDTEST_VAL = 116,
    HT_VAL = 117,
    MultiCore_VAL = 118,
    VendorRAIDController_VAL = 119,
    VendorRAIDUnit_VAL = 120,
    VendorRAIDPort_VAL = 121,
    VendorRAIDDrive_VAL = 122,
    VendorRAIDEnclosure_VAL = 123,
    RAIDSet_VAL = 124,
    USBController_VAL = 125,
    IEEE1394Controller_VAL = 126,
    PcmciaController_VAL = 127,
    SMBusController_VAL = 128,
    MemoryController_VAL = 129,
    EncryptionController_VAL = 130,
    MassStorageController_VAL = 131,
    CommunicationsController_VAL = 132,
    TPM_VAL = 133,
    Printer_VAL = 134,
    DefaultPrinter_VAL = 135,
    OfflinePrinter_VAL = 136,
    Scanner_VAL = 137,
    Digitizer_VAL = 138,
    Camera_VAL = 139,
    CameraFlash_VAL = 140,
    Camera3DDepth_VAL = 141,
    Modem_VAL = 142,
    FaxModem_VAL = 143,
    ISDNAdapter_VAL = 144,
    DSLAdapter_VAL = 145,
    CableModem_VAL = 146,
    NetworkCard_VAL = 147,
    MobileBroadbandInterface_VAL = 148,
    Wireless_VAL = 149,
    Ethernet_VAL = 150,
    ATM_VAL = 151,
    TokenRing_VAL = 152,
    HID_VAL = 153,
    Keyboard_VAL = 154,
    WiKeyboard_VAL = 155,
    WiMouse_VAL = 156,
    Mouse_VAL = 157,
    SynapticsMouse_VAL = 158,
    SynapticsTouchPad_VAL = 159,
    SynapticsTrackpoint_VAL = 160,
    Joystick_VAL = 161,
    MIDI_VAL = 162,
    SoundCard_VAL = 163,
    HDAudioController_VAL = 164,
    Speaker_VAL = 165,
    Microphone_VAL = 166,
    Monitor_VAL = 167,
    VideoCard_VAL = 168,
    VideoScreen_VAL = 169,
    GPU_VAL = 170,
    DockingStation_VAL = 171,
    PCCard_VAL = 172,
    PCMCIASlot_VAL = 173,
    GPS_VAL = 174,
    RTC_VAL = 175,
    HUB_VAL = 176,
    InternalHub_VAL = 177,
    MultiHeadCardReader_VAL = 178,
    CardReader_VAL = 179,
    MemoryChip_VAL = 180,
    Software_VAL = 181,
    OperatingSystem_VAL = 182,
    Service_VAL = 183,
    RunningProcesses_VAL = 184,
    RunningProcess_VAL = 185,
    RunningApplications_VAL = 186,
    RunningApplication_VAL = 187,
    InstalledApplication_VAL = 188,
    VideoPort_VAL = 189,
    WindowsUpdate_VAL = 190,
    WindowsUpdateHistory_VAL = 191,
    AvailableWindowsUpdate_VAL = 192,
    WindowsPassword_VAL = 193,
    WindowsBackup_VAL = 194,
    WindowsDefrag_VAL = 195,
    BIOS_VAL = 196,
    Firmware_VAL = 197,
    UnitTester_VAL = 198,
    Slot_VAL = 199,
    OnBoardDevice_VAL = 200,
    GenericWindows_VAL = 201,
    Fan_VAL = 202,
    Sensor_VAL = 203,
    LidSensor_VAL = 204,
    ThermalZone_VAL = 205,
    TempSensor_VAL = 206,
    IPMI_VAL = 207,
    IPMIManagementController_VAL = 208,
    FRU_VAL = 209,
    AmbientLightSensor_VAL = 210,
    Accelerometer_VAL = 211,
    Magnetometer_VAL = 212,
    Gyrometer_VAL = 213,
    VoltSensor_VAL = 214,
    Chassis_VAL = 215,
    PowerSupply_VAL = 216,
    Battery_VAL = 217,
    Optical_VAL = 218,
    CDROM_VAL = 219,
    CDDA_VAL = 220,
    CDR_VAL = 221,
    CDRW_VAL = 222,
    CDRWHIGHSPEED_VAL = 223,
    DVD_VAL = 224,
    DVDMINUSR_VAL = 225,
    DVDMINUSRW_VAL = 226,
    DVDRAM_VAL = 227,
    DVDPLUSR_VAL = 228,
    DVDPLUSRDL_VAL = 229,
    DVDMINUSRDL_VAL = 230,
    DVDPLUSRW_VAL = 231,
    DVDPLUSRWDL_VAL = 232,
    DVDMINUSRWDL_VAL = 233,
    BDROM_VAL = 234,
    BDR_VAL = 235,
    BDRE_VAL = 236,
    HDDVDROM_VAL = 237,
    HDDVDR_VAL = 238,
    HDDVDRAM_VAL = 239,
    ServeRaid_VAL = 240,
    RemoteSupervisorAdapter_VAL = 241,
    VideoCapture_VAL = 242,
    VideoCaptureBaseFilter_VAL = 243,
    TVTuner_VAL = 244,
    AnalogTVTuner_VAL = 245,
    AnalogFMRadioTuner_VAL = 246,
    DigitalTVTuner_VAL = 247,
    TouchScreen_VAL = 248,
    AmbientLight_VAL = 249,
    /// <summary>
    /// Test values begin here at 250 and run to 267; code that wants hardware values only has to
    /// exclude this range and any other test-named values explicitly.
    /// </summary>
    WirelessNetworkCardTest_VAL = 250,
    WirelessNetworkCardAdvancedTest_VAL = 251,
    NetworkCardCableTest_VAL = 252,
    NetworkCardTest_VAL = 253,
    NetworkCardAdvancedTest_VAL = 254,
    NetworkCardExternalLoopbackTest_VAL = 255,
    ArcadyanNetworkTest_VAL = 256,
    RealTekNetworkTest_VAL = 257,
    SystemboardAdvancedTest_VAL = 258,
    MouseTest_VAL = 259,
    KeyboardTest_VAL = 260,
    ADSLTest_VAL = 261,
    ATITest_VAL = 262,
    VideoMemoryTest_VAL = 263,
    FixedPipelineTest_VAL = 264,
    DirectX10Compatible_VAL = 265,
    WiMouseTest_VAL = 266,
    IEEE1394ConfigRomTest_VAL = 267,
    Hardware_VAL = 268,
    SCSISPC_VAL = 269,
    SCSISBC_VAL = 270,
    SCSISSC_VAL = 271,
    SCSIMMC_VAL = 272,
    SCSIRBC_VAL = 273,
    SCSISCC_VAL = 274,
    SCSISES_VAL = 275,
    OEMInfo_VAL = 276,
    Security_VAL = 277,
    EEPROM_VAL = 278,
    StandbyHibernate_VAL = 279,
    ReadyBoost_VAL = 280,
    USBPorts_VAL = 281,
    PhysicsCard_VAL = 282,
    Firewall_VAL = 283,
    VirusScanner_VAL = 284,
    ScreenSaver_VAL = 285,
    RescueAndRecovery_VAL = 286,
    ClientSecuritySolution_VAL = 287,
    PasswordManager_VAL = 288,
    SystemUpdate_VAL = 289,
    SpywareScanner_VAL = 290,
    WebBrowser_VAL = 291,
    UserAccounts_VAL = 292,
    UserAccount_VAL = 293,
    NetworkShares_VAL = 294,
    NetworkShare_VAL = 295,
    SystemRestorePoints_VAL = 296,
    SystemRestorePoint_VAL = 297,
    /// <summary>
    /// VendorSpecific0_VAL = 298; the five vendor slots are contiguous, so (int)v - 298 gives 0 to
    /// 4 for them.
    /// </summary>
    VendorSpecific0_VAL = 298,
    VendorSpecific1_VAL = 299,
    VendorSpecific2_VAL = 300,
    VendorSpecific3_VAL = 301,
    VendorSpecific4_VAL = 302,
    Emulated_VAL = 303,
    /// <summary>
    /// Equals the number of real values, so (int)DeviceCapability_MAX can size an array indexed by
    /// (int)value: 304 slots, with index 303 for Emulated_VAL.
    /// </summary>
    DeviceCapability_MAX = 304,
    /// <summary>
    /// Shares 304 with DeviceCapability_MAX, so Enum.GetName or ToString on 304 may report either
    /// name, a switch cannot carry case labels for both, and Enum.IsDefined(304) is true and cannot
    /// screen out the sentinel.
    /// </summary>
    DeviceCapability_UNDEFINED = 304
  }

  /// <summary>
  /// Builds a capability from its integer form. The cast hands any value to
  /// new_DeviceCapability__SWIG_0, including 304 or numbers with no name, since a C# enum holds any
  /// int; nothing checks the range on this side. The this(...) initializer runs the native call and
  /// stores the owned pointer before this body runs its pending-exception check.
  /// </summary>
  public DeviceCapability(DeviceCapability.DeviceCapability_ENUM cap) : this(asapicsharpPINVOKE.new_DeviceCapability__SWIG_0((int)cap), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy constructor through new_DeviceCapability__SWIG_1. The new wrapper owns whatever pointer
  /// that call returns, while cap keeps its own flag unchanged, so both wrappers must be disposed;
  /// a null cap becomes a zero handle through getCPtr.
  /// </summary>
  public DeviceCapability(DeviceCapability cap) : this(asapicsharpPINVOKE.new_DeviceCapability__SWIG_1(DeviceCapability.getCPtr(cap)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds from the opaque implementation handle, for example one returned by getImp of another
  /// instance; SWIGTYPE_p_meldanix__CapabilityImp.getCPtr unwraps it, and the result owns the
  /// pointer the native constructor returns.
  /// </summary>
  public DeviceCapability(SWIGTYPE_p_meldanix__CapabilityImp imp) : this(asapicsharpPINVOKE.new_DeviceCapability__SWIG_2(SWIGTYPE_p_meldanix__CapabilityImp.getCPtr(imp)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Parses capabilityString through new_DeviceCapability__SWIG_3, a different native entry point
  /// from the ones behind getConstantByString, so the two should not be assumed interchangeable.
  /// </summary>
  public DeviceCapability(string capabilityString) : this(asapicsharpPINVOKE.new_DeviceCapability__SWIG_3(capabilityString), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native assignment with this as target and rhs as source. The returned wrapper is created with
  /// ownership false, so disposing it never deletes anything; keep disposing the receiver as usual,
  /// and treat the result as borrowed, usable only while the native object it refers to lives.
  /// </summary>
  public DeviceCapability operatorAssign(DeviceCapability rhs) {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_operatorAssign(swigCPtr, DeviceCapability.getCPtr(rhs)), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value comparison done natively, unlike C# == which compares references. A disposed receiver
  /// passes IntPtr.Zero and a null rhs passes a zero handle through getCPtr.
  /// </summary>
  public bool operatorEquals(DeviceCapability rhs) {
    bool ret = asapicsharpPINVOKE.DeviceCapability_operatorEquals(swigCPtr, DeviceCapability.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A separate native entry point rather than !operatorEquals(rhs) on this side, so each result
  /// comes from its own native call.
  /// </summary>
  public bool operatorNotEquals(DeviceCapability rhs) {
    bool ret = asapicsharpPINVOKE.DeviceCapability_operatorNotEquals(swigCPtr, DeviceCapability.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owned wrapper. Chaining a.operatorOr(b).operatorOr(c) leaves the middle result
  /// undisposed unless it is held in a variable and disposed, because only the last wrapper is
  /// returned to the caller.
  /// </summary>
  public DeviceCapability operatorOr(DeviceCapability rhs) {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_operatorOr(swigCPtr, DeviceCapability.getCPtr(rhs)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// type is unwrapped by getCPtr, so a null type becomes a zero handle instead of raising
  /// ArgumentNullException here.
  /// </summary>
  public bool isCapable(DeviceCapability type) {
    bool ret = asapicsharpPINVOKE.DeviceCapability_isCapable(swigCPtr, DeviceCapability.getCPtr(type));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns only a bool; no combined set is built on this side, so a caller that needs the shared
  /// values has to obtain them with other calls.
  /// </summary>
  public bool intersect(DeviceCapability rhs) {
    bool ret = asapicsharpPINVOKE.DeviceCapability_intersect(swigCPtr, DeviceCapability.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native result goes to meldanix.MeldanixStringHelper.newMeldanixStringHelper with true, and
  /// only the managed string from its ToString is kept; the helper object is dropped straight away.
  /// </summary>
  public string iconName() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceCapability_iconName(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A plain int straight from native code; getHighestPriorityCapabilities does its choosing
  /// natively, so sorting wrappers by this value is left to the caller.
  /// </summary>
  public int priorityLevel() {
    int ret = asapicsharpPINVOKE.DeviceCapability_priorityLevel(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same string path as iconName and toString. ToString on the helper runs before the
  /// pending-exception check, so an error raised by the conversion surfaces before any queued
  /// native exception.
  /// </summary>
  public string localizedDescription() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceCapability_localizedDescription(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lower-case name: object.ToString is not overridden, so string interpolation or
  /// Console.WriteLine of an instance shows the type name zalnono.DeviceCapability, not this text.
  /// </summary>
  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceCapability_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Upper bound for getPrimitiveCapability on this instance. It is a uint, so iterate with i &lt;
  /// count and read it once before the loop, since each call crosses into native code.
  /// </summary>
  public uint primitiveCapabilityCount() {
    uint ret = asapicsharpPINVOKE.DeviceCapability_primitiveCapabilityCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each index yields a new owned wrapper, so dispose each one inside the loop. For example, a
  /// count of 3 means indexes 0, 1 and 2 and three wrappers to dispose.
  /// </summary>
  public DeviceCapability getPrimitiveCapability(uint iteratorIndex) {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_getPrimitiveCapability(swigCPtr, iteratorIndex), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owned wrapper computed natively from this instance; the receiver's own handle
  /// and ownership flag are untouched.
  /// </summary>
  public DeviceCapability getHighestPriorityCapabilities() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_getHighestPriorityCapabilities(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static counterpart of primitiveCapabilityCount that needs no instance; the same uint loop rule
  /// applies, i &lt; count, so a count of 0 runs no iterations.
  /// </summary>
  public static uint allPrimitiveCapabilitiesCount() {
    uint ret = asapicsharpPINVOKE.DeviceCapability_allPrimitiveCapabilitiesCount();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each index returns a new owned wrapper, as with getPrimitiveCapability, so walking the full
  /// range creates allPrimitiveCapabilitiesCount() objects to dispose.
  /// </summary>
  public static DeviceCapability getFromAllPrimitiveCapabilities(uint iteratorIndex) {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.DeviceCapability_getFromAllPrimitiveCapabilities(iteratorIndex), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no instance, so whatever it sets cannot be tied to a single capability; a pending native
  /// exception is still checked after the call.
  /// </summary>
  public static void setIconResourceBasePath(string path) {
    asapicsharpPINVOKE.DeviceCapability_setIconResourceBasePath(path);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero pointer maps to null, so check for null before passing the result to the
  /// DeviceCapability(SWIGTYPE_p_meldanix__CapabilityImp) constructor. A non-null result is wrapped
  /// with ownership false, so nothing on the managed side ever frees it.
  /// </summary>
  public SWIGTYPE_p_meldanix__CapabilityImp getImp() {
    IntPtr cPtr = asapicsharpPINVOKE.DeviceCapability_getImp(swigCPtr);
    SWIGTYPE_p_meldanix__CapabilityImp ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_meldanix__CapabilityImp(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
