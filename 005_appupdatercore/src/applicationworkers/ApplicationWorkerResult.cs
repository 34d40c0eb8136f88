/*
 * Pairs an exit code with an optional message. The one-argument constructor sets the message to an
 * empty string, so ToString prints only the code; otherwise it prints "code: message".
 */
namespace appupdatercore.applicationworkers
{
    internal class ApplicationWorkerResult
    {
        public string Message { get; private set; }
        public appupdaterrules.MeldanixExitCode ExitCode { get; private set; }

        public ApplicationWorkerResult(appupdaterrules.MeldanixExitCode code)
        {
            ExitCode = code;
            Message = "";
        }

        public ApplicationWorkerResult(appupdaterrules.MeldanixExitCode code, string message)
        {
            ExitCode = code;
            Message = message;
        }

        public override string ToString()
        {
            return ExitCode.ToString() + (string.IsNullOrEmpty(Message) ? "" : ": " + Message);
        }
    }
}
