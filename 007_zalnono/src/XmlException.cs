/*
 * Base for document errors, distinct from System.Xml.XmlException; catching it catches every
 * subclass.
 */
using System;

[Serializable()]
public class XmlException : System.Exception {
  public XmlException(string message) : base(message) { }
}
