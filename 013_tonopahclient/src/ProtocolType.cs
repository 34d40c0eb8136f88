/*
 * Selects the protocol, which uploadPacketsMax sends as 0 or 1.
 */
namespace tonopahclient {

public enum ProtocolType {
  HTTP = 0,
  HTTPS = 1
}

}
