/*
 * Wraps a native timestamp split into day, month, year, hour and minute, with no seconds field.
 * FileAttribute uses it for creation, last-access and last-write times. Each property reads or
 * writes the native int field directly.
 */
namespace libDiskScanner {

using System;
using System.Runtime.InteropServices;

public class FileTime : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FileTime(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FileTime obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FileTime() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DiskScannerCSharpPINVOKE.delete_FileTime(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Setters pass values straight through without range checks, so the managed side accepts a month
  /// of 13 or a negative day.
  /// </summary>
  public int m_day {
    set {
      DiskScannerCSharpPINVOKE.FileTime_m_day_set(swigCPtr, value);
    } 
    get {
      int ret = DiskScannerCSharpPINVOKE.FileTime_m_day_get(swigCPtr);
      return ret;
    } 
  }

  public int m_month {
    set {
      DiskScannerCSharpPINVOKE.FileTime_m_month_set(swigCPtr, value);
    } 
    get {
      int ret = DiskScannerCSharpPINVOKE.FileTime_m_month_get(swigCPtr);
      return ret;
    } 
  }

  public int m_year {
    set {
      DiskScannerCSharpPINVOKE.FileTime_m_year_set(swigCPtr, value);
    } 
    get {
      int ret = DiskScannerCSharpPINVOKE.FileTime_m_year_get(swigCPtr);
      return ret;
    } 
  }

  public int m_hour {
    set {
      DiskScannerCSharpPINVOKE.FileTime_m_hour_set(swigCPtr, value);
    } 
    get {
      int ret = DiskScannerCSharpPINVOKE.FileTime_m_hour_get(swigCPtr);
      return ret;
    } 
  }

  public int m_minute {
    set {
      DiskScannerCSharpPINVOKE.FileTime_m_minute_set(swigCPtr, value);
    } 
    get {
      int ret = DiskScannerCSharpPINVOKE.FileTime_m_minute_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Creates an owned native timestamp. Fields hold whatever the native constructor leaves until a
  /// setter runs.
  /// </summary>
  public FileTime() : this(DiskScannerCSharpPINVOKE.new_FileTime(), true) {
  }

}

}
