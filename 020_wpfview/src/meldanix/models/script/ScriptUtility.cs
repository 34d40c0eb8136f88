using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using zalnono;

namespace meldanix.models.script
{
    /// <summary>Rules on scripts: their devices, their tests, and the scripts made from others.</summary>
    public static class ScriptUtility
    {
        [DllImport("winmm.dll", EntryPoint = "mciSendStringW", CharSet = CharSet.Unicode)]
        private static extern int MciSendString(string command, System.Text.StringBuilder returnValue, int returnLength, IntPtr callback);

        private static IEnumerable<TestRunSpec> TestRunSpecs(Script script)
        {
            for (uint i = 0; i < script.testRunSpecCount(); i++)
            {
                yield return script.testRunSpecAtIndex(i);
            }
        }

        public static string GetDescription(this Script script)
        {
            return script.description();
        }

        /// <summary>Whether all the script's tests are on one device.</summary>
        public static bool HasSingleDevice(this Script script)
        {
            return GetUniqueDevices(script).Count <= 1;
        }

        /// <summary>The devices the script tests, each once, in the order of their first test.</summary>
        public static List<Device> GetUniqueDevices(Script script)
        {
            var devices = new List<Device>();
            foreach (TestRunSpec spec in TestRunSpecs(script))
            {
                Device device = spec.device();
                if (devices.All(d => d.guid() != device.guid()))
                {
                    devices.Add(device);
                }
            }
            return devices;
        }

        /// <summary>The script's test runs (after a run) that tested the device.</summary>
        public static IEnumerable<MultiPassTestRun> GetMultiPassTestRunsForDevice(Script script, Device device)
        {
            for (uint i = 0; i < script.multiPassTestRunCount(); i++)
            {
                MultiPassTestRun run = script.multiPassTestRunAtIndex(i);
                if (run.testRunSpec().device().guid() == device.guid())
                {
                    yield return run;
                }
            }
        }

        public static bool HasInteractiveTests(Script script)
        {
            return TestRunSpecs(script).Any(spec => spec.test().isInteractive());
        }

        public static bool ScriptHasParallelTests(Script script)
        {
            return TestRunSpecs(script).Any(spec => spec.isParallel());
        }

        /// <summary>
        /// The script with only its tests of the device, under the same name, description and passes; the script
        /// itself when no device is given.
        /// </summary>
        public static Script RestrictToDevice(Script script, Device device)
        {
            if (device == null)
            {
                return script;
            }
            var restricted = new Script();
            restricted.setName(script.name());
            restricted.setDescription(script.description());
            restricted.setPasses(script.passes());
            foreach (TestRunSpec spec in TestRunSpecs(script).Where(spec => spec.device().guid() == device.guid()))
            {
                restricted.append(spec);
            }
            return restricted;
        }

        /// <summary>Adds the tests of the second script after those of the first, and returns the first.</summary>
        public static Script Append(Script script, Script scriptToAppend)
        {
            foreach (TestRunSpec spec in TestRunSpecs(scriptToAppend))
            {
                script.append(spec);
            }
            return script;
        }

        /// <summary>
        /// A script of the tests that the tokens (test keys, separated by commas or spaces) name, each on every device
        /// it tests; the tokens that name no test are handed back. Null when no token names a test.
        /// </summary>
        public static Script GenerateScriptFromTokens(string tokens, out string[] unrecognizedTokens)
        {
            var script = new Script();
            var unrecognized = new List<string>();
            foreach (string token in tokens.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                uint count = script.testRunSpecCount();
                foreach (Test test in asapicsharp.getTests(token))
                {
                    foreach (Device device in test.devices())
                    {
                        script.append(new TestRunSpec(device, test));
                    }
                }
                if (script.testRunSpecCount() == count)
                {
                    unrecognized.Add(token);
                }
            }
            unrecognizedTokens = unrecognized.ToArray();
            return script.testRunSpecCount() > 0 ? script : null;
        }

        /// <summary>Opens the optical drive's door when the script tested an optical drive.</summary>
        public static void EjectCDIfOpticalTested(Script script)
        {
            if (GetUniqueDevices(script).Any(device => device.deviceType().isCapable(DeviceCapability.Optical())))
            {
                MciSendString("set cdaudio door open", null, 0, IntPtr.Zero);
            }
        }

        /// <summary>
        /// The name a run's saved log starts with: the device's name for a run on one device, else the script's
        /// description (its name if it has none), with the characters a file name cannot hold replaced.
        /// </summary>
        public static string GetBaseFileNameToSave(Script script, Device device)
        {
            string name = device != null ? device.name() : (string.IsNullOrEmpty(script.GetDescription()) ? script.name() : script.GetDescription());
            foreach (char invalid in System.IO.Path.GetInvalidFileNameChars())
            {
                name = name.Replace(invalid, '_');
            }
            return name;
        }

        /// <summary>The scripts the program runs on its own (their names in lower case): the default script.</summary>
        public static IEnumerable<string> GetDefaultScripts()
        {
            return new[] { meldanix.models.properties.AppSetting.DEFAULT_SCRIPT_NAME.StringValue.ToLowerInvariant() };
        }

        public static bool IsDefaultScript(string scriptName)
        {
            return scriptName != null && GetDefaultScripts().Contains(scriptName.ToLowerInvariant());
        }

        /// <summary>What follows the tested device's name in a run's title: " scan" for a default script, else " test".</summary>
        public static string GetScriptNameQualifier(string scriptName)
        {
            return " " + meldanix.models.properties.MeldanixLocalization.GetString(IsDefaultScript(scriptName) ? "script.qualifier.scan" : "script.qualifier.test");
        }

        /// <summary>The kind of device the script tests, or "System" when it tests several.</summary>
        public static string GetDeviceFromScript(Script script)
        {
            List<Device> devices = GetUniqueDevices(script);
            return devices.Count == 1 ? devices[0].deviceType().localizedDescription() : SystemDeviceName();
        }

        /// <summary>The kind of device a logged run tested, or "System" when it tested several.</summary>
        public static string GetDeviceFromScriptLog(ScriptLog log)
        {
            var runs = new List<TestRunLog>();
            for (uint i = 0; i < log.testRunLogCount(); i++)
            {
                runs.Add(log.testRunLogAtIndex(i));
            }
            return runs.Count > 0 && runs.All(run => run.deviceGuid() == runs[0].deviceGuid())
                ? runs[0].deviceType().localizedDescription()
                : SystemDeviceName();
        }

        private static string SystemDeviceName()
        {
            return meldanix.models.properties.MeldanixLocalization.GetString("script.device.system");
        }
    }
}
