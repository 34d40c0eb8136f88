/*
 * Fix action states valued 0 to 3; FixAction_MaxElements equals the count of the three states
 * before it.
 */
namespace Meldanix.DataStore {
public enum FixActionState {
  FixAction_NotRun,
  FixAction_NotFixed,
  FixAction_Fixed,
  FixAction_MaxElements
}

}
