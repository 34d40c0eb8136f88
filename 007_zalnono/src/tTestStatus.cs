/*
 * Test states numbered 0 to 3, with no count member after them.
 */
namespace zalnono {

public enum tTestStatus {
  TEST_NOT_STARTED,
  TEST_RUNNING,
  TEST_COMPLETED,
  DEVICE_TESTING_BLOCKED
}

}
