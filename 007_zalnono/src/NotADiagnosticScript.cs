/*
 * Derives from XmlException, so one base handler covers it with the other document errors.
 */
using System;

[Serializable()]
public class NotADiagnosticScript : XmlException {
  public NotADiagnosticScript(string message) : base(message) { }
}
