/*
 * Wraps a native table-property change notice that derives from PropertyChanged. The base receives
 * the upcast pointer and the ownership flag, while this class keeps the derived pointer for its
 * own calls. getDifferences returns nothing and writes its results through caller-supplied Table
 * and TableList wrappers.
 */
namespace zalnono {
using System;
using System.Runtime.InteropServices;

public class TablePropertyChanged : PropertyChanged {
  /// <summary>
  /// Holds the derived-type pointer. The base holds the upcast one, and the two are not treated as
  /// the same value.
  /// </summary>
  private HandleRef swigCPtr;

  internal TablePropertyChanged(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.TablePropertyChanged_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TablePropertyChanged obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TablePropertyChanged() {
    Dispose();
  }

  /// <summary>
  /// The inherited owner flag is cleared before the derived delete, so base.Dispose runs afterward
  /// with it already false.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_TablePropertyChanged(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public TablePropertyChanged(SWIGTYPE_p_meldanix__TablePropertyChanged arg0) : this(asapicsharpPINVOKE.new_TablePropertyChanged__SWIG_0(SWIGTYPE_p_meldanix__TablePropertyChanged.getCPtr(arg0)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The arguments must be wrappers the caller already created. A null argument reaches native code
  /// as a null pointer via getCPtr.
  /// </summary>
  public void getDifferences(Table added, Table removed, TableList changed) {
    asapicsharpPINVOKE.TablePropertyChanged_getDifferences(swigCPtr, Table.getCPtr(added), Table.getCPtr(removed), TableList.getCPtr(changed));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The new wrapper owns the native copy it creates.
  /// </summary>
  public TablePropertyChanged(TablePropertyChanged other) : this(asapicsharpPINVOKE.new_TablePropertyChanged__SWIG_1(TablePropertyChanged.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
