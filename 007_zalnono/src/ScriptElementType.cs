/*
 * Script element class codes numbered 0 to 7; CLASS_SCRIPTELEMENT_COUNT equals 8, the number of
 * codes before it.
 */
namespace zalnono {

public enum ScriptElementType {
  CLASS_SCRIPTELEMENT_ID,
  CLASS_XMLSCRIPT_ID,
  CLASS_TESTSET_ID,
  CLASS_TESTMATCH_ID,
  CLASS_EXCLUDETESTMATCH_ID,
  CLASS_DEVICEMATCH_ID,
  CLASS_PROPERTYMATCH_ID,
  CLASS_SYSINFOCHECKMATCH_ID,
  CLASS_SCRIPTELEMENT_COUNT
}

}
