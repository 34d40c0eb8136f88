/*
 * Writes a string to a file and retries with exponential backoff until one attempt succeeds or the
 * helper stops trying. Each attempt opens, writes and closes the file through its own
 * StreamWriter, and turns any exception into false with a debug log. Only the final failure is
 * logged as an error, and callers receive just a bool.
 */
using System;
using System.IO;
using System.Text;

namespace PelviMex.Utilities.IO
{
    public class StreamWriterUtility
    {
        private static readonly ILog Log = Core.Instance.GetLogger(typeof(StreamWriterUtility));

        public static bool Write(string value, bool showError, string fileName)
        {
            // These overloads default to overwriting the file and to UTF-8; passing append as true
            // adds to the end of an existing file instead.
            return AttemptWrite(value, showError, fileName, false, Encoding.UTF8);
        }

        public static bool Write(string value, bool showError, string fileName, bool append)
        {
            return AttemptWrite(value, showError, fileName, append, Encoding.UTF8);
        }

        public static bool Write(string value, bool showError, string fileName, bool append, Encoding encoding)
        {
            return AttemptWrite(value, showError, fileName, append, encoding);
        }

        private static bool WriteFile(string value, bool showError, string fileName, bool append, Encoding encoding)
        {
            try
            {
                // The using block disposes the writer even when Write throws, so a failed attempt
                // does not leave the file open for the next retry.
                using (var sw = new StreamWriter(fileName, append, encoding))
                {
                    sw.Write(value);
                    sw.Flush();
                    sw.Close();
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Debug(string.Format("Couldn't access {0}\n{1}", fileName, ex));
            }

            return false;
        }

        private static bool AttemptWrite(string value, bool showError, string fileName, bool append, Encoding encoding)
        {
            Log.Debug("Attempting to write to file: " + fileName);

            var success = ExponentialBackoffHelper<bool>.PerformPollingBackoff(
                new ExponentialBackoffConfig<bool>(
                    delegate(out bool result)
                    {
                        result = WriteFile(value, showError, fileName, append, encoding);
                        return result;
                    },
                    10,
                    500,
                    3000));

            if (!success)
            {
                Log.Error(string.Format("Failed to save file: {0}", fileName));
            }

            return success;
        }
    }
}
