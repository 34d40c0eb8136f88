/*
 * Gives read access to one native run log entry: its key, category, status, result and time stamp.
 * Each getter asks the native side for a new value and wraps it with ownership, so the caller
 * should dispose each result. Entries come from ScriptletLogList.get or from copying another
 * entry, since the only public constructor is the copy constructor.
 */
using System;
using System.Runtime.InteropServices;

namespace zalnono {

  public class ScriptletLog : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;
    internal ScriptletLog(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(ScriptletLog obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ScriptletLog() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            asapicsharpPINVOKE.delete_ScriptletLog(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// The key arrives as a native string, and the helper copies it to a managed string.
    /// </summary>
    public string key() {
      string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ScriptletLog_key(swigCPtr), true).ToString();
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// A new owned category wrapper is built on each call, so repeated calls give separate objects.
    /// </summary>
    public ScriptletCategory category() {
      ScriptletCategory ret = new ScriptletCategory(asapicsharpPINVOKE.ScriptletLog_category(swigCPtr), true);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public ScriptletStatus status() {
      ScriptletStatus ret = new ScriptletStatus(asapicsharpPINVOKE.ScriptletLog_status(swigCPtr), true);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public TestResult result() {
      TestResult ret = new TestResult(asapicsharpPINVOKE.ScriptletLog_result(swigCPtr), true);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// DateTime here is this namespace's type, which C# picks ahead of System.DateTime from the
    /// using directive. So this returns a disposable owned wrapper, not a System.DateTime value.
    /// </summary>
    public DateTime timeStamp() {
      DateTime ret = new DateTime(asapicsharpPINVOKE.ScriptletLog_timeStamp(swigCPtr), true);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Copies another entry into a new owned native entry that lasts after other is disposed.
    /// </summary>
    public ScriptletLog(ScriptletLog other) : this(asapicsharpPINVOKE.new_ScriptletLog(ScriptletLog.getCPtr(other)), true) {
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }

  }

}
