/*
 * Message-only exception derived from XmlException, so handlers of that base catch it too.
 */
using System;

[Serializable()]
public class BadXmlAttribute : XmlException {
  public BadXmlAttribute(string message) : base(message) { }
}
