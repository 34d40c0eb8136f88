using System;
using System.Linq;
using meldanix.controllers;
using PelviMex.DataStore;

namespace meldanix.models.properties
{
    /// <summary>
    /// The framework's view of the program's configuration: the settings resources, the command line and the engine's locale.
    /// </summary>
    public class CoreConfiguration : IConfiguration
    {
        private readonly MeldanixCommandLineManager _commandLine;

        public CoreConfiguration(MeldanixCommandLineManager commandLine)
        {
            _commandLine = commandLine;
        }

        public string Customer
        {
            get { return zalnono.asapicsharp.locale().customer(); }
        }

        public string Variant
        {
            get { return zalnono.asapicsharp.locale().variant(); }
        }

        public string Language
        {
            get { return MeldanixLocalization.GetLanguage(); }
        }

        /// <summary>An on-demand run: the caller gives its version.</summary>
        public bool IsODERun()
        {
            return HasCommandLineOption("odeversion");
        }

        /// <summary>Started by KOALA: the caller gives its process to watch.</summary>
        public bool IsKOALARun()
        {
            return HasCommandLineOption("koalaparentpid");
        }

        public bool IsInServiceMode()
        {
            return HasCommandLineOption("service");
        }

        /* Not decided by anything in this program yet. */
        public bool IsOneToManyEnvironment() { return false; }
        public bool IsUncredentialedUserInOneToManyEnvironment() { return false; }
        public bool IsFirstRun() { return false; }
        public bool IsDailySync() { return false; }
        public bool IsScheduledScan() { return false; }
        public bool ShouldEnforceGreenPeriod() { return false; }

        /// <summary>The setting's value in the settings file; else a setting the program knows (an AppSetting, whatever the key's case) has its value or default.</summary>
        public string GetSetting(string settingKey)
        {
            return ResourceFile.Get(MeldanixLocalization.DefaultResource, settingKey) ?? typeof(AppSetting).GetFields()
                .Select(f => f.GetValue(null) as AppSetting)
                .FirstOrDefault(s => s != null && string.Equals(s.Key, settingKey, StringComparison.OrdinalIgnoreCase))?.StringValue;
        }

        public string GetAlternateSetting(string resourceName, string key)
        {
            return ResourceFile.Get(resourceName, key);
        }

        public bool HasCommandLineOption(string option)
        {
            return _commandLine.HasGivenOption(option);
        }

        public string GetCommandLineOptionArgument(string option)
        {
            var given = _commandLine.GetGivenOptionFromString(option);
            return given == null ? null : given.Argument;
        }
    }
}
