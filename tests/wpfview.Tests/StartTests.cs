using System;
using System.IO;
using System.Linq;
using meldanix.controllers;
using meldanix.controllers.actions.utility;
using meldanix.interfaces;
using PelviMex.Actions;
using PelviMex.View;
using Xunit;

namespace wpfview.Tests
{
    /// <summary>The start as Program.Main runs it, up to the WPF user interface, which Mono does not have.</summary>
    [Collection("MainController")]
    public class StartTests
    {
        [Fact]
        public void ExitActionEndsTheProgramWithItsCode()
        {
            ExitAction ended = null;
            MainController controller = MainController.Instance;
            Action<ExitAction> exit = ExitAction.Exit;
            ExitAction.Exit = action => ended = action;
            try
            {
                controller.ActionManager.Execute(new ExitAction(false, MeldanixExitCode.AuthenticationFailed));
            }
            finally
            {
                ExitAction.Exit = exit;
            }

            Assert.Equal(MeldanixExitCode.AuthenticationFailed, ended.Code);
            Assert.Equal(MeldanixExitCode.AuthenticationFailed, ExitAction.ExitCode);
        }
    }
}
