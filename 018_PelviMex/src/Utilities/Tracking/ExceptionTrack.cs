/*
 * Records an exception as an element with type and subtype attributes given by the caller. A
 * dotnet child holds the exception's source, its message and its full ToString text, each stripped
 * of characters that XML cannot hold.
 */
using System;
using System.Xml.Linq;

namespace PelviMex.Utilities.Tracking
{
    public class ExceptionTrack : IXmlProvider
    {
        private readonly string _exceptionType;

        private readonly string _exceptionSubType;

        private readonly Exception _exception;

        public ExceptionTrack(string type, string subtype, Exception e)
        {
            _exceptionType = type;
            _exceptionSubType = subtype;
            _exception = e;
        }

        public XElement ToXml(string elementName = "exception")
        {
            // Top-level exception element
            var fullException = new XElement(elementName);
            // A null type or subtype is written as "empty". ToXml reads the exception's members
            // directly, so the track must be built with a non-null exception.
            fullException.SetAttributeValue("type", _exceptionType ?? "empty");
            fullException.SetAttributeValue("subtype", _exceptionSubType ?? "empty");

            // Add .NET Exception element to top-level.
            var dotnetException = new XElement("dotnet");
            dotnetException.SetAttributeValue("source", XmlUtility.RemoveInvalidCharacters(_exception.Source) ?? "empty");
            dotnetException.SetAttributeValue("message", XmlUtility.RemoveInvalidCharacters(_exception.Message) ?? "empty");
            // ToString gives the type, message, inner exceptions and stack trace together, not
            // just the StackTrace property.
            dotnetException.SetAttributeValue("stacktrace", XmlUtility.RemoveInvalidCharacters(_exception.ToString()) ?? "empty");

            fullException.Add(dotnetException);

            return fullException;
        }
    }
}
