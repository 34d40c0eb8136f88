/*
 * Message-only exception derived from XmlException, raised for malformed document input.
 */
using System;

[Serializable()]
public class MalformedXmlDocument : XmlException {
  public MalformedXmlDocument(string message) : base(message) { }
}
