/*
 * Names download outcomes, with zero meaning that no status was set.
 */
namespace tonopahclient {

public enum DownloadResult {
  NOSTATUS = 0,
  SUCCESS = 1,
  DOWNLOADERROR = 2,
  NOCONTENT = 3,
  CRYPTOGRAPHYERROR = 4
}

}
