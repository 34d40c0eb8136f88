/*
 * Serializable SystemException for database input/output failures, message only.
 */
namespace Meldanix.DataStore {

using System;

[Serializable]
public class DatabaseIOError : SystemException {
  public DatabaseIOError(string message) : base(message) {
  }
}
}
