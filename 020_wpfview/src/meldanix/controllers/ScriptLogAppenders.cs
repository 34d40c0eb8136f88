using System.Collections.Generic;
using PelviMex;
using zalnono;

namespace meldanix.controllers
{
    /// <summary>
    /// The script logs: XML appenders the engine writes each script run into, one for each kind of log the program
    /// asks for (the global log of all runs, the unfiltered log, a filtered one when a filter is given).
    /// </summary>
    public class ScriptLogAppenders : IScriptLogAppender
    {
        private readonly Dictionary<ScriptLogAppender, XmlAppender> _appenders = new Dictionary<ScriptLogAppender, XmlAppender>();

        public XmlAppender GlobalScriptRunXmlAppender
        {
            get { return Get(ScriptLogAppender.GlobalScriptLogAppender); }
        }

        public XmlAppender UnfilteredScriptLogAppender
        {
            get { return Get(ScriptLogAppender.UnfilteredScriptLogAppender); }
        }

        public XmlAppender FilteredScriptLogAppender
        {
            get { return Get(ScriptLogAppender.FilteredScriptLogAppender); }
        }

        private XmlAppender Get(ScriptLogAppender appenderInstance)
        {
            XmlAppender appender;
            _appenders.TryGetValue(appenderInstance == ScriptLogAppender.Unfiltered ? ScriptLogAppender.UnfilteredScriptLogAppender : appenderInstance, out appender);
            return appender;
        }

        public void InitializeAppender(ScriptLogAppender appenderInstance)
        {
            InitializeAppender(appenderInstance, null, null, false);
        }

        public void InitializeAppender(ScriptLogAppender appenderInstance, string elementFilter)
        {
            InitializeAppender(appenderInstance, elementFilter, null, false);
        }

        public void InitializeAppender(ScriptLogAppender appenderInstance, string elementFilter, string sysInfoFilter)
        {
            InitializeAppender(appenderInstance, elementFilter, sysInfoFilter, false);
        }

        /// <summary>Creates the log and has the engine write into it; a log that exists already stays.</summary>
        public void InitializeAppender(ScriptLogAppender appenderInstance, string elementFilter, string sysInfoFilter, bool includeInternalProperties)
        {
            if (Get(appenderInstance) != null)
            {
                return;
            }
            var appender = string.IsNullOrEmpty(elementFilter) ? new XmlAppender() : new XmlAppender(elementFilter);
            if (!string.IsNullOrEmpty(sysInfoFilter))
            {
                appender.setSysinfoFilter(sysInfoFilter);
            }
            if (includeInternalProperties)
            {
                appender.includeInternalProperties();
            }
            asapicsharp.addDiagLogAppender(appender);
            _appenders[appenderInstance] = appender;
        }

        /// <summary>What the log holds; empty when there is no such log.</summary>
        public string GetContent(ScriptLogAppender appenderInstance)
        {
            XmlAppender appender = Get(appenderInstance);
            return appender == null ? "" : appender.getContent();
        }

        public void Clear()
        {
            foreach (XmlAppender appender in _appenders.Values)
            {
                appender.clear();
            }
        }
    }
}
