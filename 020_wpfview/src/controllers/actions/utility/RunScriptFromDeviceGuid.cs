/*
 * Builds a test script for the device with a given GUID and opens the script-running page for it.
 * Execute looks up the device. It takes a script from the device's cached script specification
 * when there is one, and otherwise builds a default script from the device's tests. The script and
 * device are wrapped in a UIScriptContainer and passed in an argument dictionary to the
 * show-script-running-page action, which runs without tracking.
 */
using System.Collections.Generic;
using System.Linq;
using zalnono;
using meldanix.controllers;
using meldanix.controllers.actions;
using meldanix.interfaces;
using meldanix.models.properties;
using meldanix.models.script;
using meldanix.models.script.conditionalscripts;
using PelviMex.Utilities.Linq;
using PelviMex.Utilities.Ui;
using wpfview.views.pages.testing.scriptconfirmation.RENBELIX;

namespace wpfview.controllers.actions.utility
{
    sealed class RunScriptFromDeviceGuid : ActionForUIElementBase
    {
        private static readonly MeldanixLog Log = MeldanixLog.GetLogger(typeof(RunScriptFromDeviceGuid));
        readonly string DeviceGuid;

        private readonly Dictionary<string, object> _arguments;

        public RunScriptFromDeviceGuid(string deviceGuid)
        {
            DeviceGuid = deviceGuid;
           HeaderString = "";
        }

        /// <summary>
        /// Reads "deviceGuid" from the dictionary, null if absent. The dictionary is kept so
        /// Execute can forward "runSoftwareScans" (default false) and "scriptSourcePage" (default
        /// null); the string constructor leaves it null, so those keys are left out.
        /// </summary>
        public RunScriptFromDeviceGuid(Dictionary<string, object> arguments)
        {
            _arguments = arguments;
            DeviceGuid = _arguments.GetValue<string, string>("deviceGuid", null);
            HeaderString = "";
        }

        public override bool CanExecute()
        {
            return true;
        }

        public override void Execute()
        {
            // A null or empty GUID ends Execute silently, with no log entry and no message.
            if (string.IsNullOrEmpty(DeviceGuid))
                return;

            Script myScript = null;
            var device = asapicsharp.deviceByGuid(DeviceGuid);
            if (device == null)
            {
                Log.Error("Failed to find a device with guid " + DeviceGuid);
                meldanix.controllers.MainController.Instance.ViewController.ShowMessageBox(MeldanixLocalization.GetString("device.not.found"));
                return;
            }

            var scriptName = NameUtility.GetValidName(device.name());
            // If the device has an existing Script Specification, populate it from that
            var ss = ScriptSpecificationCache.Instance.GetSpecificationByDevice(device);
            if (ss != null)
            {
                var helper = new ScriptSpecificationHelper(ss, device);
                // A single-script result is used first; otherwise TryGetScriptToRun must succeed.
                // If it fails, the failure is only logged and no message box is shown.
                if (helper.SingleScriptResult != null)
                {
                    myScript = helper.SingleScriptResult;
                }
                else
                {
                    if (!helper.TryGetScriptToRun(out myScript))
                    {
                        Log.Error("Failed to get the script to run from the script specification helper for device guid " + DeviceGuid);
                        return;
                    }
                }

                // If a radio-button script is checked, its name replaces the device name as the
                // fallback script name.
                var scriptRadioButtonForExec = helper.RadioButtonScripts.FirstOrDefault(x => x.Checked);
                if (scriptRadioButtonForExec != null)
                {
                    scriptName = scriptRadioButtonForExec.Name;
                }
            }

            // No Script Specification, create a default, if there are TestRunSpecs for us to use
            if (myScript == null)
            {
                myScript = new Script();
                // Null entries from tests() are skipped, so a device with no tests still gets an
                // empty script.
                foreach (var test in device.tests())
                {
                    if (test != null)
                    {
                        zalnono.TestRunSpec testRunSpec = new zalnono.TestRunSpec(device, test);
                        myScript.append(testRunSpec);
                    }
                }
                myScript.setDescription(device.name());
            }

            // This covers both paths. A script with no name takes scriptName, run through
            // GetValidName again, and its description becomes the device type's localized
            // description.
            if (string.IsNullOrEmpty(myScript.name()))
            {
                myScript.setName(NameUtility.GetValidName(scriptName));
                myScript.setDescription(device.deviceType().localizedDescription());
            }

            var args = new Dictionary<string, object>
            {
                {"container", new UIScriptContainer(myScript, device)}
            };

            if (_arguments != null)
            {
                args.Add("runSoftwareScans", _arguments.GetValue("runSoftwareScans", false));
                args.Add("scriptSourcePage", _arguments.GetValue<string, string>("scriptSourcePage", null));
            }

            meldanix.controllers.MainController.Instance.ActionManager.ExecuteWithoutTracking(((ActionFactory)WpfActionFactory.Get).CreateShowScriptRunningPage(args));
        }
    }
}
