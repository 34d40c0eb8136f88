/*
 * Gives three targeting states, with zero meaning the state is unknown.
 */
namespace tonopahclient {

public enum TargetingState {
  TargetingState_Unknown = 0,
  TargetingState_Targeted = 1,
  TargetingState_NotTargeted = 2
}

}
