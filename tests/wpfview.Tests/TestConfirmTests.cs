using System;
using System.IO;
using meldanix.controllers;
using Xunit;

namespace wpfview.Tests
{
    /// <summary>The check-up and test confirmation pages wait for the engine's enumeration before they offer tests.</summary>
    [Collection("MainController")]
    public class TestConfirmTests
    {
        static readonly string Home = Path.Combine(Path.GetDirectoryName(new Uri(typeof(TestConfirmTests).Assembly.CodeBase).LocalPath), "engine");

        [Fact]
        public void PagesWaitingForTheEnumerationAreToldWhenItFinishes()
        {
            var manager = new EnumerationManager();
            int told = 0;
            manager.OnEnumerationFinished += (source, args) => told++;

            zalnono.asapicsharp.openConnection(Home, false);
            zalnono.asapicsharp.enumerateDevices(null, true);

            Assert.Equal(1, told);
            Assert.True(manager.HasFirstEnumerationHappened);
        }
    }
}
