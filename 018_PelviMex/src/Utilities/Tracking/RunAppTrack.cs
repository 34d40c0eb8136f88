/*
 * Records a launched program as an element with command and arguments attributes. Null arguments
 * become an empty string so that attribute is always written. Command must be non-null, because
 * XAttribute rejects null.
 */
using System;
using System.Xml.Linq;

namespace PelviMex.Utilities.Tracking
{
    public class RunAppTrack : IXmlProvider
    {
        private readonly string _command;
        private readonly string _arguments;

        public RunAppTrack(string command, string arguments)
        {
            _command = command;
            _arguments = arguments ?? String.Empty;
        }

        public XElement ToXml(string elementName = "runapp")
        {
            return new XElement(elementName, new XAttribute("command", _command), new XAttribute("arguments", _arguments));
        }
    }
}
