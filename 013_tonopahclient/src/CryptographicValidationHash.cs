/*
 * Lists hash choices for validation; SHA-512 is the only one, numbered zero.
 */
namespace tonopahclient {

public enum CryptographicValidationHash {
  CVU_SHA512 = 0
}

}
