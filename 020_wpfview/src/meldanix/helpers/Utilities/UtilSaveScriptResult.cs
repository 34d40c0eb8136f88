using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using PelviMex;
using PelviMex.AddOn;
using appupdatercommon.utilities;
using meldanix.controllers;
using meldanix.models.properties;
using zalnono;

namespace meldanix.helpers.Utilities
{
    /// <summary>
    /// Saves the results of a run to the file a caller names (the -testrunoutput option).
    /// </summary>
    public static class UtilSaveScriptResult
    {
        /// <summary>How many runs the rolling history keeps (the newest).</summary>
        public const int RollingHistoryLength = 100;

        /// <summary>
        /// An on-demand run: the script runs the appender collected and the results of the diagnostics that ran, to the
        /// -testrunoutput file; without that option nothing is saved.
        /// </summary>
        public static void SaveDiagloggerXML(Script script, Device device, XmlAppender appender, IEnumerable<ISoftwareDiag> diagnostics)
        {
            CommandLineOption output = MainController.Instance.CommandLineManager.GetGivenOptionFromString("testrunoutput");
            if (output != null)
            {
                SaveFixSessionXML(output.Argument, appender, diagnostics.Select(diagnostic => diagnostic.Result));
            }
        }

        /// <summary>
        /// A burn-in run: the script's log to the file the -burnin option names (else burnin.xml in the data
        /// directory); then onDone.
        /// </summary>
        public static void SaveScriptResultFile(Script script, Device device, XmlAppender appender, ExecuteOperationDelegate onDone)
        {
            string fileName = MainController.Instance.CommandLineManager.GetGivenOptionFromString("burnin").Argument;
            var helper = new SaveScriptHelper(fileName ?? Path.Combine(Core.Instance.Application.DataDirectory, "burnin.xml"), script, appender);
            helper.OnComplete += onDone;
            helper.Execute();
        }

        /// <summary>Adds the run (script, result, time) to the rolling history file SAVE_ROLLINGHISTORY_FILENAME names.</summary>
        public static void SaveScriptRollingHistory(Script script)
        {
            AppendRollingHistory(Path.Combine(Core.Instance.Application.DataDirectory, AppSetting.SAVE_ROLLINGHISTORY_FILENAME.StringValue),
                new XElement("ScriptRun", new XAttribute("name", script.name()), new XAttribute("result", script.result().toString()),
                    new XAttribute("time", System.DateTime.Now.ToString("o"))));
        }

        /// <summary>Appends the entry to the history file, dropping the oldest entries beyond RollingHistoryLength.</summary>
        public static void AppendRollingHistory(string fileName, XElement entry)
        {
            XElement history = File.Exists(fileName) ? XElement.Load(fileName) : new XElement("RollingHistory");
            history.Add(entry);
            history.Elements().Take(Math.Max(0, history.Elements().Count() - RollingHistoryLength)).Remove();
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
            history.Save(fileName);
        }

        /// <summary>
        /// A fix session: the script runs the appender collected, then the result of each diagnostic whose fixes ran.
        /// </summary>
        public static void SaveFixSessionXML(string fileName, XmlAppender appender, IEnumerable<ISoftwareDiagResult> results)
        {
            var session = new XElement("FixSession",
                XElement.Parse("<ScriptRuns>" + appender.getContent() + "</ScriptRuns>"),
                results.Select(result => XElement.Parse(result.GetXML())));
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
            session.Save(fileName);
        }
    }
}
