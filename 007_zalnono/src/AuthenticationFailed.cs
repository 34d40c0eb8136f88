/*
 * Signals failed authentication; derives from SystemException and carries only a message.
 */
using System;

[Serializable()]
public class AuthenticationFailed : System.SystemException {
  public AuthenticationFailed(string message) : base(message) { }
}
