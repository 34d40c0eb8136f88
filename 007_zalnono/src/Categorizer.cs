/*
 * Opens a native categorizer by base name, with optional resource name, locale and directories. It
 * gives access to the categorizer's category tree and its localized strings. A caller either walks
 * the tree from root() or passes an ICategoryHandler to iterate and lets the native side drive the
 * walk. Each constructor overload calls its own native constructor and owns the result, so Dispose
 * or the finalizer deletes it once.
 */
using System;
using System.Runtime.InteropServices;

namespace zalnono {

public class Categorizer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Categorizer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Categorizer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Categorizer() {
    Dispose();
  }

  public virtual void Dispose() {
    // Clearing the flag before the delete and zeroing the handle mean repeated Dispose calls, or a
    // finalizer after Dispose, do nothing further.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_Categorizer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The wrapper has already taken the native pointer when the pending-exception check runs, so a
  /// failed native constructor is thrown from here.
  /// </summary>
  public Categorizer(string categorizerBaseName, ZalnonoLocale locale) : this(asapicsharpPINVOKE.new_Categorizer__SWIG_0(categorizerBaseName, ZalnonoLocale.getCPtr(locale)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Categorizer(string categorizerBaseName) : this(asapicsharpPINVOKE.new_Categorizer__SWIG_1(categorizerBaseName), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Categorizer(string categorizerBaseName, string resourceBaseName, ZalnonoLocale locale, string categorizerDirectory, string resourceDirectory) : this(asapicsharpPINVOKE.new_Categorizer__SWIG_2(categorizerBaseName, resourceBaseName, ZalnonoLocale.getCPtr(locale), categorizerDirectory, resourceDirectory), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Categorizer(string categorizerBaseName, string resourceBaseName, ZalnonoLocale locale, string categorizerDirectory) : this(asapicsharpPINVOKE.new_Categorizer__SWIG_3(categorizerBaseName, resourceBaseName, ZalnonoLocale.getCPtr(locale), categorizerDirectory), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Categorizer(string categorizerBaseName, string resourceBaseName, ZalnonoLocale locale) : this(asapicsharpPINVOKE.new_Categorizer__SWIG_4(categorizerBaseName, resourceBaseName, ZalnonoLocale.getCPtr(locale)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Categorizer(string categorizerBaseName, string resourceBaseName) : this(asapicsharpPINVOKE.new_Categorizer__SWIG_5(categorizerBaseName, resourceBaseName), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void iterate(ICategoryHandler handler) {
    // A null handler reaches native as a zero pointer, because getCPtr maps null to IntPtr.Zero.
    asapicsharpPINVOKE.Categorizer_iterate(swigCPtr, ICategoryHandler.getCPtr(handler));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public CategoryNode root() {
    // The node is wrapped with ownership false, so disposing it never deletes the native node.
    // Each call builds a new wrapper around whatever pointer native returns.
    CategoryNode ret = new CategoryNode(asapicsharpPINVOKE.Categorizer_root(swigCPtr), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getString(string key) {
    // The returned native string is wrapped as owned and converted to a managed string. The bool
    // overload below writes into value instead and returns the native result flag.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Categorizer_getString__SWIG_0(swigCPtr, key), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool getString(string key, meldanix.MeldanixStringReference value) {
    bool ret = asapicsharpPINVOKE.Categorizer_getString__SWIG_1(swigCPtr, key, meldanix.MeldanixStringReference.getNativePtr(value));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copies through the native copy constructor. A null other reaches native as a zero pointer.
  /// </summary>
  public Categorizer(Categorizer other) : this(asapicsharpPINVOKE.new_Categorizer__SWIG_6(Categorizer.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
