/*
 * Switches the UI language by restarting the application. Execute asks for confirmation unless the
 * chosen language is already active. On confirmation it launches ProcessReLauncher.exe with
 * rebuilt command-line arguments, writes the language to a datastore file and runs an exit action
 * with a restart code. The prompt, the file write, the process start and the argument lookup all
 * go through the static DependencyProvider, so they can be replaced together. ChangeConfirmed or
 * ChangeCanceled reports the outcome; neither fires when the language is unchanged.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using PelviMex;
using PelviMex.Actions;
using PelviMex.Utilities.IO;
using appupdatercommon.CoreLanguage.TypeExtensions;
using PelviMex.Utilities.Linq;
using PelviMex.Utilities.Ui;
using wpfview.controllers.dialogs;

namespace wpfview.controllers.actions.utility
{
    public class LanguageChangeAction : IAction
    {
        private static readonly ILog Log = Core.Instance.GetLogger(typeof(LanguageChangeAction));

        private const string PromptTitleStringKey = "app.language.brd.title";
        private const string PromptMessageStringKey = "app.language.brd.message";

        /// <summary>
        /// Static, so every instance shares it; assigning a different provider changes the dialog,
        /// file writing, process start and argument source for all later calls.
        /// </summary>
        internal static ILanguageChangeActionDependencyProvider DependencyProvider = new DefaultDependencyProvider();
        private readonly string _selectedLang;

        /// <summary>
        /// Both events start with an empty handler, so raising them never throws when nobody has
        /// subscribed.
        /// </summary>
        public event Action ChangeCanceled = () => { };
        public event Action ChangeConfirmed = () => { };

        public string HeaderString { get; private set; }

        public LanguageChangeAction(string selectedLang)
        {
            HeaderString = "LanguageChangeAction";
            _selectedLang = selectedLang;
        }

        public bool CanExecute()
        {
            return true;
        }

        public void Execute()
        {
            var activeUserLanguage = LanguageUtility.GetActiveUserLanguage();

            Log.Debug("The prior selected language is: " + activeUserLanguage);
            // This is plain ordinal string equality, so a value that differs only in case counts
            // as a change. Returning here shows no dialog and raises neither event.
            if (activeUserLanguage == _selectedLang)
            {
                Log.Warn("The selected language is the same as the existing selection: " + _selectedLang);
                return;
            }

            Log.Debug("Requesting selected language to change to: " + _selectedLang);
            // Nothing changes yet: the work happens in Confirm or Cancel, whichever callback the
            // dialog invokes.
            DependencyProvider.ShowDialog(Confirm, Cancel);
        }

        private void Cancel()
        {
            Log.Debug("Canceled changing to the selected language: " + _selectedLang);

            ChangeCanceled();
        }

        private void Confirm()
        {
            Log.Debug("User confirmed changing to the selected language: " + _selectedLang);

            // The relauncher is started before anything else, so if it fails no language file is
            // written, the app keeps running and the change is reported as canceled.
            var result = LaunchProcessRelauncher(_selectedLang);
            if (result == false)
            {
                Log.Warn("Failed to create scheduled task for app restart; triggering a cancelation of the selection change");
                ChangeCanceled();
                return;
            }

            StoreLanguageSetting(_selectedLang);

            Log.Debug("Triggering application exit");
            // ChangeConfirmed is raised only after the exit action has been handed to the action
            // manager.
            IAction exitAction = Core.Instance.ActionFactory.CreateExitAction(false, MeldanixExitCode.RESTART_WITHOUT_RESET);
            Core.Instance.ActionManager.Execute(exitAction);

            Log.Debug("Change confirmed");
            ChangeConfirmed();
        }

        /// <summary>
        /// Launches the process relauncher that restarts the app in the specified language
        /// </summary>
        /// <param name="langauge">The language to restart the app in</param>
        /// <returns>false on error</returns>
        private static bool LaunchProcessRelauncher(string langauge)
        {
            // Example: with current arguments "-lang en", language "fr" and an executable App.exe,
            // the result is -n App -p "...\App.exe" -a " -lang fr -relaunch".
            var sb = new StringBuilder();

            // based on the current process args, build a new set of args that specify the new UI language
            string args = DependencyProvider.GetCurrentProcessArguments();

            string appName = Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName);
            string appDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string processRelauncher = appupdatercommon.CoreLanguage.IO.Path.Combine(appDirectory, "ProcessReLauncher.exe");

            // This is a substring test on the whole argument string, so any argument that contains
            // "-relaunch" stops the flag from being added again.
            if (!args.Contains("-relaunch"))
            {
                args += " -relaunch";
            }

            sb.Append("-n " + appName);
            sb.Append(" -p \"" + appupdatercommon.CoreLanguage.IO.Path.Combine(appDirectory, appName + ".exe") + "\"");
            sb.Append(" -a \" " + ReplaceLanguageArgument(args, langauge) + "\"");

            var startInfo = new ProcessStartInfo()
            {
                FileName = processRelauncher,
                Arguments = sb.ToString(),
                CreateNoWindow = true,
                UseShellExecute = false
            };

            // An exception from starting the process is logged and gives the same false result as
            // a start that reports failure.
            try
            {
                if (DependencyProvider.RunProcessRelauncher(startInfo))
                {
                    Log.Debug("Launched process relauncher");
                    return true;
                }
            }
            catch (Exception e)
            {
                Log.Error("Exception thrown:\n" + e);
            }

            Log.Error("Failed to launch process relauncher using: " + sb);
            return false;
        }

        private static string ReplaceLanguageArgument(string arguments, string language)
        {
            // Splitting on single spaces keeps empty tokens where spaces repeat, so the original
            // spacing survives when the tokens are interspersed with spaces again.
            string[] args = arguments.Split(' ');

            if (args.Contains("-lang") == false && args.Contains("-language") == false)
            {
                return arguments;
            }

            // The loop stops one short of the end because a flag needs a following token, so a
            // trailing "-lang" is left alone. Each occurrence of either flag has its next token
            // replaced: "-lang en -x" with "de" becomes "-lang de -x".
            for (int i = 0; i < args.Length - 1; i++)
            {
                if (args[i] != "-lang" && args[i] != "-language")
                {
                    continue;
                }

                args[i + 1] = language;
            }

            string intermediate = args.ToList().Intersperse(" ").Concat();

            return intermediate;
        }

        private static void StoreLanguageSetting(string language)
        {
            Log.Debug("Storing the new datastore selection of: " + language);

            // The target is DataDirectory\datastore\language.txt; the default provider writes it
            // with Unicode encoding.
            var languageFile = appupdatercommon.CoreLanguage.IO.Path.Combine(appupdatercommon.CoreLanguage.IO.Path.Combine(Core.Instance.Application.DataDirectory, "datastore"),
                                                         "language.txt");
            DependencyProvider.WriteLanguageFile(language, languageFile);
        }

        private class DefaultDependencyProvider : ILanguageChangeActionDependencyProvider
        {
            public void ShowDialog(Action confirmFunc, Action cancelFunc)
            {
                var dialog = new OkayCancelModalDialog(Core.Instance.Localization.GetString(PromptTitleStringKey), Core.Instance.Localization.GetString(PromptMessageStringKey), confirmFunc, cancelFunc);
                dialog.Show();
            }

            public void WriteLanguageFile(string language, string languageFile)
            {
                StreamWriterUtility.Write(language, false, languageFile, false, Encoding.Unicode);
            }

            public bool RunProcessRelauncher(ProcessStartInfo startInfo)
            {
                // Process.Start returns null when no new process is started, and that is reported
                // as failure.
                return Process.Start(startInfo) != null;
            }

            public string GetCurrentProcessArguments()
            {
                return meldanix.controllers.MainController.Instance.CommandLineManager.GetArgumentsAsString();
            }
        }
    }
}
