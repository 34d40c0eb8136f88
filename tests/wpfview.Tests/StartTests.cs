/*
 * Drives MainController's start as Program.Main would. A licence the engine refuses stops the
 * start before the view starts. Past the licence, the engine gathers system information in the
 * background and the first page appears once the main window is shown. ShowStartPage picks its
 * page from settings and the command line, and ExitAction ends the program through a replaceable
 * static delegate. RecordingViewController takes the view's place: it runs queued work at once and
 * records each page it is asked to load. The class joins the "MainController" collection because
 * every test here changes MainController.Instance.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using meldanix.controllers;
using meldanix.controllers.actions.utility;
using meldanix.interfaces;
using meldanix.models.properties;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn.Messages;
using PelviMex.View;
using Xunit;

namespace wpfview.Tests
{
    /// <summary>The start as Program.Main runs it, up to the WPF user interface, which Mono does not have.</summary>
    [Collection("MainController")]
    public class StartTests
    {
        [Fact]
        public void LicenceRefusedByTheEngineStopsTheStart()
        {
            MainController.Instance.ViewController = new RecordingViewController();

            // Start with no arguments meets the engine's refusal as an AuthenticationFailed, and
            // the view's Start is never reached.
            Assert.ThrowsAny<AuthenticationFailed>(() => MainController.Instance.Start(new string[0]));
            Assert.False(((RecordingViewController)MainController.Instance.ViewController).Started);
        }

        /// <summary>
        /// The start behind the licence: the engine's system information in the background, the first page once the main
        /// window is shown, and over AddOns/ as wpfview ships it the one message manager, the Inception set's.
        /// </summary>
        [Fact]
        public void StartBehindTheLicenceHasTheEngineGatherTheSystemInformationInTheBackground()
        {
            var view = new RecordingViewController();
            MainController.Instance.ViewController = view;
            bool reported = false;
            // Subscribed before the start, so a quick finish is not missed.
            MainController.Instance.EnumerationManager.OnEnumerationFinished += (sender, e) => reported = true;
            string directory = Environment.CurrentDirectory;
            // The engine's home, where the program's start names none: the current directory (the program's own).
            Environment.CurrentDirectory = Path.Combine(Path.GetDirectoryName(new Uri(typeof(StartTests).Assembly.CodeBase).LocalPath), "engine");
            try
            {
                MainController.Instance.StartAuthenticated();

                // Waits up to ten seconds for the enumeration event and both goals. SpinUntil
                // returns false on timeout, so the assert fails instead of hanging.
                Assert.True(System.Threading.SpinWait.SpinUntil(() => reported && PelviMex.SystemInformationGathered.Instance.IsComplete &&
                    PelviMex.SystemInformationRealTimeStarted.Instance.IsComplete, 10000));
            }
            finally
            {
                // Restored in finally so later tests keep their directory.
                Environment.CurrentDirectory = directory;
            }
            Assert.True(view.Started);
            // The view has started, but no page is shown until GUIDisplayed completes.
            Assert.Empty(view.Shown);

            // The main window shown (WPFViewController's ContentRendered): the first page follows.
            PelviMex.GUIDisplayed.Instance.OnComplete();
            Assert.Equal(new[] { "home" }, view.Shown);

            // AddOns/ as wpfview ships it: the message manager is the Inception set's, which the Inception home page has
            // load its messages once the Inc home has loaded.
            IMessageManager manager = MessageManager.Get;
            Assert.Equal("PelviMex.AddOns.Inc.Common.MessageManagerAddOn", manager.GetType().FullName);
            // The Inc home category is loaded first, because the message manager loads its
            // messages only after it.
            ViewCategoryLoader.LoadAddOnsInCategory("PelviMex.AddOns.Inc.Home", addOn => { }, true);
            Assert.True(SpinWait.SpinUntil(() => LoadedGoalOf("PelviMex.AddOns.Inc.Home").IsComplete, 10000));
            manager.BeginLoadingMessages();
            Assert.True(SpinWait.SpinUntil(() => LoadedGoalOf("PelviMex.AddOns.Inc.Messages").IsComplete, 10000));
            // At least one message must come from a category message add-on.
            Assert.Contains(manager.AllMessages, message => message.AddOnId.Id.StartsWith("PelviMex.AddOns.Inc.Categories.Message."));
        }

        /// <summary>
        /// Finds the view category by id in the core and returns the goal that completes once it
        /// has loaded.
        /// </summary>
        private static PelviMex.ICategoryGoal LoadedGoalOf(string viewCategoryId)
        {
            return MainController.Instance.Core.ViewCategories.FindById(new PelviMex.StringToIProcessUniqueIdentification(viewCategoryId)).LoadedGoal;
        }

        [Fact]
        public void StartPageIsTheSettingsOrTheOptionsShownByName()
        {
            var view = new RecordingViewController();
            MainController.Instance.ViewController = view;
            string shipped = ResourceFile.Directory;
            string folder = Path.Combine(Path.GetTempPath(), "wpfview.Tests." + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            // The settings name "history" as the start page.
            File.WriteAllText(Path.Combine(folder, "cui.properties"), "startup.page=history\n");
            ResourceFile.Directory = folder;
            try
            {
                // With no options the setting wins, giving "history". -lttstartingpage support
                // overrides it. Adding -adminaction takes precedence over -lttstartingpage, giving
                // "home" here instead of "support".
                MainController.Instance.ShowStartPage();
                MainController.InitCommandLineManagerWithArgs(new[] { "-lttstartingpage", "support" });
                MainController.Instance.ShowStartPage();
                MainController.InitCommandLineManagerWithArgs(new[] { "-lttstartingpage", "support", "-adminaction", "newsandinformation" });
                MainController.Instance.ShowStartPage();
            }
            finally
            {
                // The command line is reset so later tests do not inherit these options.
                MainController.InitCommandLineManagerWithArgs(new string[0]);
                ResourceFile.Directory = shipped;
                Directory.Delete(folder, true);
            }

            // A name the user interface has no page of (JALDALIX's news) shows home.
            Assert.Equal(new[] { "history", "support", "home" }, view.Shown);
        }

        [Fact]
        public void ExitActionEndsTheProgramWithItsCode()
        {
            ExitAction ended = null;
            MainController controller = MainController.Instance;
            Action<ExitAction> exit = ExitAction.Exit;
            // Exit is swapped to record the action instead of ending the test process, and
            // restored in finally.
            ExitAction.Exit = action => ended = action;
            try
            {
                controller.ActionManager.Execute(new ExitAction(false, MeldanixExitCode.AuthenticationFailed));
            }
            finally
            {
                ExitAction.Exit = exit;
            }

            // The code reaches both the action passed to Exit and the static ExitCode.
            Assert.Equal(MeldanixExitCode.AuthenticationFailed, ended.Code);
            Assert.Equal(MeldanixExitCode.AuthenticationFailed, ExitAction.ExitCode);
        }

        /// <summary>
        /// Runs queued and invoked work at once on the calling thread and reports InvokeRequired as
        /// false. It records loaded page names in order; every other member returns null, an empty
        /// value or OK.
        /// </summary>
        private class RecordingViewController : IViewController
        {
            public bool Started;
            public IActionFactory ActionFactory { get { return null; } }
            public INavigationManager NavigationManager { get { return null; } }
            public IPageManager PageManager { get { return null; } }
            public void Start() { Started = true; }
            public bool InvokeRequired { get { return false; } }
            public void QueueAsynchronousProcess(PelviMex.ExecuteOperationDelegate process) { process(); }
            public void SetPage(object page) { }
            public readonly System.Collections.Generic.List<string> Shown = new System.Collections.Generic.List<string>();
            /// <summary>
            /// Only "newsandinformation" is reported as a page that does not exist.
            /// </summary>
            public bool PageExists(string pageName) { return pageName != "newsandinformation"; }
            public void LoadDesignatedPage(string pageName) { Shown.Add(pageName); }
            public void SetLayoutRequirement(PelviMex.Actions.ILayoutRequirement requirement) { }
            public void Invoke(PelviMex.ExecuteOperationDelegate process) { process(); }
            public void Invoke(System.Delegate method, params object[] args) { method.DynamicInvoke(args); }
            public void SetCursor(CursorTypes cursor) { }
            public void OnStartPageShown() { }
            public void SetEnabledStateOfSublinkPanel(bool enabled) { }
            public void SetEnabledStateOfHeaderBar(bool enabled) { }
            public FormFactor CurrentFormFactor { get { return null; } }
            public event EventHandler<FormFactorChangedEventArgs> FormFactorChanged { add { } remove { } }
            public System.Drawing.Point MainWindowLocation() { return System.Drawing.Point.Empty; }
            public System.Drawing.Size MainWindowSize() { return System.Drawing.Size.Empty; }
            public void HideMainWindow() { }
            public void BringMainWindowToFront() { }
            public void SetFocusOnMainWindow() { }
            public MELDANIXMessageBoxReturn ShowMessageBox(string message) { return MELDANIXMessageBoxReturn.OK; }
            public MELDANIXMessageBoxReturn ShowMessageBox(string message, string title) { return MELDANIXMessageBoxReturn.OK; }
            public MELDANIXMessageBoxReturn ShowMessageBox(string message, string title, MELDANIXMessageBoxOption option) { return MELDANIXMessageBoxReturn.OK; }
            public MELDANIXMessageBoxReturn ShowMessageBox(string message, string title, MELDANIXMessageBoxOption option,
                MELDANIXMessageBoxLook look, MELDANIXMessageBoxType type) { return MELDANIXMessageBoxReturn.OK; }
        }
    }
}
