/*
 * Holds result codes numbered from 1005, with 1999 meaning an unknown result.
 */
namespace tonopahclient {

public enum UrlProxyAgentResult {
  XMLERROR = 1005,
  SCHEMAERROR = 1006,
  NOMATCHNODEFAULT = 1007,
  DEFAULTMATCH = 1008,
  UNKNOWN = 1999
}

}
