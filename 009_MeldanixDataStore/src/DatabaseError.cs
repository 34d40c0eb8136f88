/*
 * General database failure, a serializable SystemException with a message.
 */
namespace Meldanix.DataStore {

using System;

[Serializable]
public class DatabaseError : SystemException {
  public DatabaseError(string message) : base(message) {
  }
}
}
