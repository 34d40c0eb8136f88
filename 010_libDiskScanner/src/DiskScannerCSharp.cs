/*
 * Exposes two native engine constants as static read-only properties, each fetched from native
 * code on every read.
 */
namespace libDiskScanner {

public class DiskScannerCSharp {
  public static uint INIT_SIZE {
    get {
      uint ret = DiskScannerCSharpPINVOKE.INIT_SIZE_get();
      return ret;
    } 
  }

  public static uint MAX_ITEMS {
    get {
      uint ret = DiskScannerCSharpPINVOKE.MAX_ITEMS_get();
      return ret;
    } 
  }	
}

}
