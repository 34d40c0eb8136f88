/*
 * Script system object class codes numbered 0 to 3; the COUNT member equals 4.
 */
namespace zalnono {

public enum ScriptSystemObjectType {
  CLASS_SCRIPTSYSTEMOBJECT_ID,
  CLASS_DEVICETOTEST_ID,
  CLASS_TESTTORUN_ID,
  CLASS_SYSINFOCHECKTORUN_ID,
  CLASS_SCRIPTSYSTEMOBJECT_COUNT
}

}
