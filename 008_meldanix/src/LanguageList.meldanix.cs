/*
 * Holds a native list of Language values. A caller builds it with the parameterless constructor
 * and add, then reads it back with size and get, using the same ownership and pending-exception
 * pattern as Language.
 */
namespace meldanix {

using System;
using System.Runtime.InteropServices;

public class LanguageList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal LanguageList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LanguageList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LanguageList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CommonCSharpPINVOKE.delete_LanguageList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Returns a uint, matching the index type that get takes.
  /// </summary>
  public uint size() {
    uint ret = CommonCSharpPINVOKE.LanguageList_size(swigCPtr);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each get returns a new owned Language wrapper, so reading one element twice gives two objects
  /// to dispose.
  /// </summary>
  public Language get(uint idx) {
    Language ret = new Language(CommonCSharpPINVOKE.LanguageList_get(swigCPtr, idx), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void add(Language language) {
    // A null language is sent to native code as a null pointer.
    CommonCSharpPINVOKE.LanguageList_add(swigCPtr, Language.getCPtr(language));
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public LanguageList() : this(CommonCSharpPINVOKE.new_LanguageList(), true) {
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
