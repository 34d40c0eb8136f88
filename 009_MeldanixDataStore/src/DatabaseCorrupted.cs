/*
 * Managed exception for a corrupted database that carries only a message.
 */
namespace Meldanix.DataStore {

using System;

[Serializable]
public class DatabaseCorrupted : SystemException {
  public DatabaseCorrupted(string message) : base(message) {
  }
}
}
