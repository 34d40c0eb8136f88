/*
 * Writes the text that an XmlAppender collected during a script run to one file, then raises
 * OnComplete. The constructor only stores the file name, script and appender. All work happens in
 * Execute, which runs on the calling thread.
 */
using System.IO;
using PelviMex;
using zalnono;
using meldanix.interfaces;

namespace meldanix.helpers.Utilities
{
    /// <summary>Saves the log of a script run, as a script log holds it, to a file; then tells OnComplete.</summary>
    public class SaveScriptHelper
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(SaveScriptHelper));

        private readonly string _fileName;
        private readonly Script _script;
        private readonly XmlAppender _appender;

        public event ExecuteOperationDelegate OnComplete;

        public SaveScriptHelper(string fileName, Script script, XmlAppender appender)
        {
            _fileName = fileName;
            _script = script;
            _appender = appender;
        }

        public void Execute()
        {
            LOG.Info("Saving the log of script " + _script.name() + " to " + _fileName);
            // The path is made full first, so a bare file name still yields a directory to create
            // rather than an empty one.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_fileName)));
            // Any existing file at that path is overwritten.
            File.WriteAllText(_fileName, _appender.getContent());
            if (OnComplete != null)
            {
                OnComplete();
            }
        }
    }
}
