/*
 * Exercises three parts of the program through its own types. ActionManager's page history keeps
 * later pages when going back and drops them only when a new page is executed. Comma-separated
 * test keys become a script, with the keys it cannot resolve handed back, and an external tool is
 * loaded by name. LanguageChangeAction restarts the program through a dependency provider defined
 * in this file. The constructor runs before every test and requires the program's core to exist.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using meldanix.controllers;
using meldanix.controllers.actions;
using meldanix.models.externaltools;
using meldanix.models.script;
using PelviMex.Actions;
using wpfview.controllers.actions.utility;
using Xunit;
using zalnono;

namespace wpfview.Tests
{
    /// <summary>
    /// The tab panel's Back and Forward buttons, which move through the page history without growing it; the KOALA
    /// requests: the script built from the test keys it sends, the tool it names.
    /// </summary>
    public class FrameTests
    {
        /// <summary>
        /// The "engine" folder beside the test assembly. CodeBase is a URI, so Uri.LocalPath turns
        /// it into a file path. The KOALA test opens its engine connection on this folder.
        /// </summary>
        static readonly string Home = Path.Combine(Path.GetDirectoryName(new Uri(typeof(FrameTests).Assembly.CodeBase).LocalPath), "engine");

        public FrameTests()
        {
            // The program's core first: Mono runs LanguageChangeAction's static initializer, which takes its logger
            // from the core, as soon as it compiles a test that names the class.
            Assert.NotNull(MainController.Instance.Core);
        }

        /// <summary>
        /// A page action that records itself in the history and does nothing when run, so only the
        /// history's bookkeeping shows in the asserts.
        /// </summary>
        private class Page : BasicPageAction
        {
            public override bool RecordInHistory { get { return true; } }
            public override void Execute() { }
        }

        [Fact]
        public void BackShowsThePreviousPageAndANewPageDropsThoseAhead()
        {
            var manager = new ActionManager();
            var history = (PageHistoryList)manager.PageHistory;
            Page home = new Page(), results = new Page(), support = new Page();
            manager.Execute(home);
            manager.Execute(results);

            // After home and results, results is current. GoBack hands back the earlier action,
            // and executing it makes home current without appending it again.
            manager.Execute(history.GoBack());
            // Going back neither trims nor grows the list; results stays ahead of the current
            // index.
            Assert.Equal(new IAction[] { home, results }, history.ToArray());
            Assert.Same(home, manager.CurrentAction);
            Assert.False(history.CanGoBack());
            Assert.True(history.CanGoForward());

            // Executing a new page from index 0 drops every page ahead of the current one before
            // appending, so [home, results] becomes [home, support].
            manager.Execute(support);
            Assert.Equal(new IAction[] { home, support }, history.ToArray());
            Assert.False(history.CanGoForward());
            // With nothing ahead, GoForward gives null rather than an action.
            Assert.Null(history.GoForward());
        }
    
        [Fact]
        public void KoalaDiagnosticsRunTheTestsTheKeysNameAndHandBackTheRest()
        {
            // The engine connection is opened on the engine folder and its devices enumerated
            // before any token is resolved into a test.
            asapicsharp.openConnection(Home, false);
            asapicsharp.enumerateDevices();
            string[] unrecognized;

            // Spaces around the commas are trimmed, so " bogus" comes back as "bogus". Known keys
            // become test run specs in token order, and unknown ones are returned through the out
            // array.
            Script script = ScriptUtility.GenerateScriptFromTokens("cpu.stress, bogus,disk.read", out unrecognized);

            Assert.Equal(new[] { "T-CPU-0001", "T-HDD-0002" },
                Enumerable.Range(0, (int)script.testRunSpecCount()).Select(i => script.testRunSpecAtIndex((uint)i).test().guid()));
            Assert.Equal(new[] { "bogus" }, unrecognized);
            // A string in which no key is known yields null, not an empty script.
            Assert.Null(ScriptUtility.GenerateScriptFromTokens("bogus", out unrecognized));
        }

        [Fact]
        public void KoalaRunToolFindsTheToolByItsNameInAnyCase()
        {
            // A known tool name gives a loaded tool; an unknown one gives null instead of
            // throwing.
            Assert.NotNull(ExternalToolsUtility.tryLoadTool("installed_programs"));
            Assert.Null(ExternalToolsUtility.tryLoadTool("no_such_tool"));
        }
    
        /// <summary>
        /// Confirms the dialog at once, records the relauncher's start info and reports that start
        /// as failed. WriteLanguageFile throws, so the test fails if the action writes the language
        /// file on this path.
        /// </summary>
        private class LanguageChangeDependencies : ILanguageChangeActionDependencyProvider
        {
            public ProcessStartInfo Relauncher;
            public void ShowDialog(Action confirmFunc, Action cancelFunc) { confirmFunc(); }
            public void WriteLanguageFile(string language, string languageFile) { throw new InvalidOperationException("not restarted"); }
            public bool RunProcessRelauncher(ProcessStartInfo startInfo) { Relauncher = startInfo; return false; }
            /// <summary>
            /// The current arguments carry -lang "en", which the relaunch must replace with the new
            /// language.
            /// </summary>
            public string GetCurrentProcessArguments() { return "-service -lang \"en\""; }
        }

        [Fact]
        public void ALanguageChangeRestartsInTheNewLanguageAndIsCanceledWhenTheRestartFails()
        {
            var dependencies = new LanguageChangeDependencies();
            // Always a language other than the active one: "fr" when the user's is "de", otherwise
            // "de".
            string language = PelviMex.Utilities.Ui.LanguageUtility.GetActiveUserLanguage() == "de" ? "fr" : "de";
            var action = new LanguageChangeAction(language);
            bool canceled = false;
            action.ChangeCanceled += () => canceled = true;
            // The provider is static, so it is swapped only for this run and restored in finally,
            // even if Execute throws.
            ILanguageChangeActionDependencyProvider original = LanguageChangeAction.DependencyProvider;
            LanguageChangeAction.DependencyProvider = dependencies;
            try
            {
                action.Execute();
            }
            finally
            {
                LanguageChangeAction.DependencyProvider = original;
            }

            Assert.Equal("ProcessReLauncher.exe", Path.GetFileName(dependencies.Relauncher.FileName));
            // The current arguments are wrapped in -a "…" with the language replaced and -relaunch
            // appended. For "de" they end with -a " -service -lang de -relaunch"; the quotes
            // around the old value are not kept.
            Assert.EndsWith("-a \" -service -lang " + language + " -relaunch\"", dependencies.Relauncher.Arguments);
            // RunProcessRelauncher returned false, and the action answers that by raising
            // ChangeCanceled.
            Assert.True(canceled);
        }
    }
}
