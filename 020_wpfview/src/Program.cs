/*
 * Starts the WPF front end. It first restricts where DLLs may be loaded from, then settles the
 * command-line arguments: a single protocol-style token becomes "-tbr <token>", "-service" is
 * added or removed, and a language may be appended. The final arguments are handed to
 * MainController, and write access for the Users group is removed from the program's ProgramData
 * folders. The process then either handles a simple request and exits, or starts the full
 * controller with a WPFViewController. Arguments must be final before
 * InitCommandLineManagerWithArgs, because IsSimpleRequest reads the manager that call initializes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using meldanix;
using meldanix.controllers;
using meldanix.interfaces;
using meldanix.models.properties;
using meldanix.models.version;

namespace wpfview
{
    internal class Program
    {
        /// <summary>
        /// Set by "-debugdisablecatchall". When true, the full startup lets non-authentication
        /// exceptions propagate without passing them to CrashManager.ProcessGeneralException.
        /// </summary>
        private static bool _debugDisableCatchAll;

        /// <summary>
        /// Captured when the type is initialized, before Main runs. Main later records it as
        /// noteProgramStatic, so the startup timing covers static initialization too.
        /// </summary>
        static readonly double StaticInitTime = StopWatchLogger.Clock();
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof (Program));

        [STAThread]
        public static void Main(string[] args)
        {
            /* Do not place anything before this line: the DLL search path has to be restricted before any other library is loaded. */
            DLLSearchPathRestriction.configure(DLLSearchPathRestriction.Config.RESTRICT_TO_SYSTEM_ONLY);
            DLLSearchPathRestriction.apply();

            // The message box is modal, so Main blocks here until it is dismissed.
            if (Array.Exists(args, s => s == "-debugpause"))
            {
                MessageBox.Show("Application paused, attach your debugger");
            }

            // Any argument containing "pelvimex" marks a protocol-style launch. Such a launch may
            // carry exactly one argument, and all other arguments are replaced.
            if (Array.Exists(args, delegate(string s) { return s.Contains("pelvimex"); }))
            {
                if (args.Length < 2)
                {
                    // Example: "pelvimex:ab12cd34" becomes "AB12CD34", which is 8 alphanumeric
                    // characters, so args becomes {"-tbr", "AB12CD34"}. Only tokens of 7 to 9
                    // letters or digits are accepted.
                    String tbrToken = args[0].Replace("pelvimex:", "").ToUpper();
                    if (tbrToken.Length > 6 && tbrToken.Length < 10 && tbrToken.All(c => Char.IsLetterOrDigit(c)))
                    {
                        args = new[] {"-tbr", tbrToken};
                    }
                    else
                    {
                        LOG.Error("Invalid TBR token specified on command line:  " + tbrToken);
                        LOG.Error("Shutting down.");
                        return;
                    }
                }
                else
                {
                    // These early returns happen before the crash handlers are attached, so
                    // startup stops with only the log entries.
                    LOG.Error("Invalid command line parameters specified:  " + String.Join(" ", args));
                    LOG.Error("Shutting down.");
                    return;
                }
            }
            
            // Checked after the protocol rewrite, so a protocol launch never carries this flag.
            _debugDisableCatchAll = Array.Exists(args, s => s == "-debugdisablecatchall");

            CrashManager.AttachExceptionHandlers();

            double now = StopWatchLogger.Clock();

            // Makes relative paths resolve against the executable's folder rather than the
            // launcher's working directory.
            Environment.CurrentDirectory = Application.StartupPath;

            LOG.Debug("Early debug statement to test early logging");

            StopWatchLogger.NoteClock(StopWatchLogger.noteProgramStatic, StaticInitTime);
            StopWatchLogger.NoteClock(StopWatchLogger.noteProgramMain, now);

            /* Rename the thread so that it looks more like the C++ version in WindowsDebugger */
            Thread.CurrentThread.Name = "MainGUI";
            // Windows Forms requires both calls before any window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            /* XP doesn't support the "-service" argument, so remove it if it's there. */
            if (args.Contains("-service") && IsSystemXP())
            {
                LOG.Debug("XP doesn't support service mode, so don't allow it to be set");

                // List.Remove drops only the first "-service" occurrence.
                List<string> newArgs = args.ToList();
                newArgs.Remove("-service");
                args = newArgs.ToArray();
            }

            /* Add the "-service" argument if it looks like we're running in service mode. */
            if (!args.Contains("-service") && !IsSystemXP())
            {
                LOG.Debug("Checking if the UI is running in service mode");
                // Windows services run in session 0, so a UI started there is treated as running
                // in service mode. If IsSystemXP fails, it reports false and this check still
                // runs.
                if (Process.GetCurrentProcess().SessionId == 0)
                {
                    LOG.Debug("Service mode detected; add it automatically as a supplied argument");
                    List<string> newArgs = args.ToList();
                    newArgs.Add("-service");
                    args = newArgs.ToArray();
                }
            }

            if (args.Contains("-service"))
            {
                LOG.Debug("CUI launching in service mode");
            }

            /* Add the specified language to the list of command-line arguments. */
            args = DetermineLanguage(args);

            LOG.Debug("pcdrcui launching with: " + String.Join(" ", args));
            // Every argument change above has to be finished by this point, since the command-line
            // manager is initialized from this array.
            MainController.InitCommandLineManagerWithArgs(args);

            // Runs for both simple and full launches, before either one starts.
            SetProgramDataFolderSecurity();

            if (MainController.Instance.CommandLineManager.IsSimpleRequest())
            {
                LOG.Debug("Handling simple CUI request");
                ProcessSimpleRequest();
                return;
            }

            LOG.Debug("Launching full CUI");
            // The full start does not return here until MainController.Start returns or throws.
            StartController_HandleZalnonoAuthenticationErrors(args);
        }

        /// <summary>
        /// Tightens MelvaTo first and then the folder named by installinfo.xml. Each folder call
        /// catches its own errors, so if the XML load or query throws here, the MelvaTo change has
        /// already been made; the exception is only logged.
        /// </summary>
        private static void SetProgramDataFolderSecurity()
        {
            try
            {
                /* Set security on the "MelvaTo" folder. */
                SetProgramDataFolderSecurity("MelvaTo");

                /* Get the name of the application from the installinfo.xml, assuming the first node doesn't have a LanguageID. */
                string installInfoAppName = XDocument.Load(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "installinfo.xml"))
                    .Descendants("AppName")
                    .FirstOrDefault(d => d.ElementsBeforeSelf("LanguageID").First().IsEmpty)
                    ?.Value;

                // Null when no AppName element satisfies the query, in which case only MelvaTo is
                // handled.
                if (installInfoAppName != null)
                {
                    /* Set security on the application folder. */
                    SetProgramDataFolderSecurity(installInfoAppName);
                }
            }
            catch (Exception exception)
            {
                LOG.Error("Exception when trying to set folder security under %programdata%:  " + exception);
            }
        }

        /// <summary>
        /// If any explicit or inherited rule on the folder grants Write to BUILTIN\Users, that
        /// Allow Write is removed both from the inheritable rule for subfolders and from the folder
        /// itself. A missing folder is skipped, and every failure is logged rather than thrown.
        /// </summary>
        private static void SetProgramDataFolderSecurity(string folderName)
        {
            DirectorySecurity directorySecurity;
            string programData;
            string programDataFolder;
            SecurityIdentifier usersSID;

            try
            {
                programData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                programDataFolder = Path.Combine(programData, folderName);

                if (!Directory.Exists(programDataFolder))
                {
                    LOG.Debug("The %programdata%\\" + folderName + " folder does not exist; can't set the folder security.");
                    return;
                }

                // Comparing by SID rather than account name lets the match work whatever the local
                // name of the Users group is.
                usersSID = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);

                // The rules are read with NTAccount identities, so each one is translated back to
                // a SecurityIdentifier before comparing.
                foreach (FileSystemAccessRule rule in
                    Directory.GetAccessControl(programDataFolder).GetAccessRules(true, true, typeof(NTAccount)))
                {
                    /* Determine whether the 'Users' group has write permissions. */
                    if (rule.IdentityReference.Translate(typeof(SecurityIdentifier)) == usersSID && rule.FileSystemRights.HasFlag(FileSystemRights.Write))
                    {
                        LOG.Debug("It looks like the 'Users' group has write permissions to %programdata%\\" + folderName + ".  Removing permissions.");

                        /* Set the properties on the programdata folder (all folders and files underneath). */
                        directorySecurity = Directory.GetAccessControl(programDataFolder);
                        // This first removal targets the inherit-only container rule, which covers
                        // subfolders.
                        directorySecurity.RemoveAccessRule(new FileSystemAccessRule(usersSID,
                            FileSystemRights.Write,
                            InheritanceFlags.ContainerInherit,
                            PropagationFlags.InheritOnly,
                            AccessControlType.Allow));

                        Directory.SetAccessControl(programDataFolder, directorySecurity);

                        /* Set the properties on the folder itself. */
                        directorySecurity = Directory.GetAccessControl(programDataFolder);
                        // The ACL is re-read after the first write, and this removal targets the
                        // rule that applies to the folder itself.
                        directorySecurity.RemoveAccessRule(new FileSystemAccessRule(usersSID,
                            FileSystemRights.Write,
                            InheritanceFlags.None,
                            PropagationFlags.None,
                            AccessControlType.Allow));

                        Directory.SetAccessControl(programDataFolder, directorySecurity);

                        LOG.Debug("Successfully removed permissions from the 'Users' group to the %programdata%\\" + folderName + " folder.");
                    }
                }
            }
            catch (Exception exception)
            {
                LOG.Error("Caught an exception when trying to set the %programdata%\\" + folderName + " folder security:  " + exception);
            }
        }

        private static string[] DetermineLanguage(string[] args)
        {
            try
            {
                if (args.Contains("-lang") || args.Contains("-language"))
                {
                    return args;
                }

                if (zalnono.asapicsharp.locale().customer() == "dell")
                {
                    // GetDataDirectory ends with a backslash, so this yields
                    // "...\MelvaTo\<build>\datastore\language.txt".
                    string languageFile = GetDataDirectory() + @"datastore\language.txt";

                    if (File.Exists(languageFile))
                    {
                        // The whole file content, including any trailing newline, becomes the
                        // language argument.
                        string strLanguage = File.ReadAllText(languageFile);

                        List<string> newArgs = args.ToList();
                        newArgs.Add("-lang");
                        newArgs.Add(strLanguage);
                        return newArgs.ToArray();
                    }
                }

                return args;
            }
            catch (Exception exception)
            {
                LOG.Error("Exception when determining language:\n" + exception);
                return args;
            }
        }

        /// <summary>
        /// Example: with %ProgramData% set to C:\ProgramData, this returns
        /// "C:\ProgramData\MelvaTo\&lt;build ID&gt;\" including the trailing backslash.
        /// </summary>
        private static string GetDataDirectory()
        {
            return Environment.ExpandEnvironmentVariables("%ProgramData%") + @"\MelvaTo\" + VersionUtility.GetBuildIDOnly() + @"\";
        }

        /// <summary>
        /// Only ApplicationException is caught, and that case counts as not XP. Any other exception
        /// reaches the caller.
        /// </summary>
        private static bool IsSystemXP()
        {
            try
            {
                return MainController.Instance.CustomizationManager.IsXP;
            }
            catch (ApplicationException exception)
            {
                LOG.Warn("An ApplicationException was thrown when checking if the system is XP: " + exception);
                return false;
            }
        }

        /// <summary>
        /// The view controller is assigned before the request is processed. Environment.Exit(0)
        /// then ends the process with code 0 whatever the request did.
        /// </summary>
        private static void ProcessSimpleRequest()
        {
            MainController.Instance.ViewController = new WPFViewController();
            MainController.ProcessSimpleRequest();
            Environment.Exit(0);
        }

        /// <summary>
        /// Both branches set the view controller and start the controller, and both rethrow after
        /// handling. The only difference is that the catch-all branch also reports other exceptions
        /// to CrashManager.
        /// </summary>
        private static void StartController_HandleZalnonoAuthenticationErrors(string[] args)
        {
            if (!_debugDisableCatchAll)
            {
                try
                {
                    MainController.Instance.ViewController = new WPFViewController();
                    MainController.Instance.Start(args);
                }
                catch (AuthenticationFailed authFailed)
                {
                    AuthFailedException(authFailed);
                    throw;
                }
                catch (Exception exception)
                {
                    CrashManager.ProcessGeneralException(exception);
                    throw;
                }
            }
            else
            {
                try
                {
                    MainController.Instance.ViewController = new WPFViewController();
                    MainController.Instance.Start(args);
                }
                catch (AuthenticationFailed authFailed)
                {
                    AuthFailedException(authFailed);
                    throw;
                }
            }
        }

        /// <summary>
        /// Logging is configured before the error is logged. The user then sees a modal licensing
        /// message, and an exit action runs with the licensing exit code. The caller rethrows
        /// afterwards.
        /// </summary>
        private static void AuthFailedException(AuthenticationFailed authFailed)
        {
            MainController.Instance.ConfigureLogging();

            string message = "Catch All - Authentication Exception: ";

            // An empty message leaves only the prefix in the log line.
            if (!String.IsNullOrEmpty(authFailed.Message))
            {
                message += authFailed.Message;
            }

            LOG.Error(message);

            MainController.Instance.ViewController.ShowMessageBox(MeldanixLocalization.GetString("licenseAuthenticationFailed"),
                MeldanixLocalization.GetString("TestResult.-4"),
                PelviMex.View.MELDANIXMessageBoxOption.MB_OK,
                PelviMex.View.MELDANIXMessageBoxLook.ICON_XMARK,
                PelviMex.View.MELDANIXMessageBoxType.MODAL);

            MainController.Instance.ActionManager.Execute(
                MainController.Instance.Core.ActionFactory.CreateExitAction(false, PelviMex.Actions.MeldanixExitCode.RIAPPMAN__FOUND_LICENSING_PROBLEM_OR_LIMIT_ON_STARTUP));
        }
    }
}
