using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using meldanix.controllers;
using meldanix.interfaces;
using meldanix.models.version;
using Microsoft.Win32;
using PelviMex;
using PelviMex.Actions;
using PelviMex.View;

namespace meldanix.models.properties
{
    /// <summary>
    /// The framework's view of the program: its data folders (%ProgramData%\MelvaTo and the build's folder in it), the
    /// machine's id, the licence as the diagnostics engine checks it, and the relaunch with the user interface.
    /// </summary>
    public class CoreApplication : IApplication
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(CoreApplication));

        public string RootDataDirectory
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MelvaTo"); }
        }

        public string DataDirectory
        {
            get { return Path.Combine(RootDataDirectory, VersionUtility.GetBuildIDOnly()); }
        }

        /// <summary>Windows' id of the machine; where there is none, one made once and kept in the data store.</summary>
        public string MachineGuid
        {
            get
            {
                string id = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Cryptography", "MachineGuid", null) as string;
                if (!string.IsNullOrEmpty(id)) return id;
                var store = MainController.Instance.Core.DataStore;
                if (!store.ContainsKey("MachineGuid")) store.WriteValue("MachineGuid", Guid.NewGuid().ToString());
                return store.GetValue("MachineGuid");
            }
        }

        /// <summary>Writes which action an element of the user interface runs to the log (debug level).</summary>
        public void DumpTrackingData(IUIElementInfo info, IAction action)
        {
            if (LOG.IsDebugEnabled)
            {
                LOG.Debug("UI element " + info.Id + " (" + info.Significance + (info.Parent == null ? "" : ", in " + info.Parent.Id) +
                          ") runs " + action.GetType().Name);
            }
        }

        /// <summary>Whether the diagnostics engine accepts the licence.</summary>
        public bool IsAuthenticated
        {
            get
            {
                try
                {
                    zalnono.asapicsharp.checkAuthentication();
                    return true;
                }
                catch (AuthenticationFailed)
                {
                    return false;
                }
            }
        }

        /// <summary>A silent run (-backgroundmon) starts the program again with its user interface, at the given page.</summary>
        public void RelaunchAfterSilentEnumeration(string startLocation)
        {
            if (!MainController.Instance.CommandLineManager.HasGivenOption("backgroundmon")) return;
            var args = Environment.GetCommandLineArgs().Skip(1).Where(arg => arg.TrimStart('-', '/') != "backgroundmon").ToList();
            args.Add("-relaunch");
            if (!string.IsNullOrEmpty(startLocation)) args.AddRange(new[] { "-lttstartingpage", startLocation });
            LOG.Info("Relaunching with the user interface at " + startLocation);
            Process.Start(Process.GetCurrentProcess().MainModule.FileName, string.Join(" ", args.Select(arg => "\"" + arg + "\"")));
        }

        /// <summary>The program runs no update check of its own (the updater runs apart from it).</summary>
        public bool IsUpdateAvailable
        {
            get { return false; }
        }
    }
}
