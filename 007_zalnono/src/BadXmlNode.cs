/*
 * Carries a message only; catching the shared XmlException base also catches it.
 */
using System;

[Serializable()]
public class BadXmlNode : XmlException {
  public BadXmlNode(string message) : base(message) { }
}
