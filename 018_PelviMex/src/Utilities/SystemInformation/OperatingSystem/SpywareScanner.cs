/*
 * Reads the anti-spyware programs from "SpywareScanner" devices into SpywareProgram records and
 * answers questions about a set of them. It can tell whether any program is on, whether Windows
 * Defender alone is on, whether an enabled program is out of date, and how to launch one. Text and
 * Bool turn missing values into null, so the checks can tell unknown apart from false. The checks
 * take an array, so one call to GetSpywarePrograms can serve all of them.
 */
using System.Linq;
using PelviMex.Actions;
using PelviMex.SystemInformation;

namespace PelviMex.Utilities.SystemInformation.OperatingSystem
{
    /// <summary>
    /// The anti-spyware programs the engine reports, one "SpywareScanner" device each, with the properties the
    /// antivirus devices have (DisplayName, OnAccessScanningEnabled, ProgramUpToDate, ProgramExePath).
    /// </summary>
    public static class SpywareScanner
    {
        private const string SpywareCaps = "SpywareScanner";
        /// <summary>
        /// These are the properties whose changes trigger a redraw through RegisterForUpdates.
        /// </summary>
        private static readonly string[] Properties = { "DisplayName", "OnAccessScanningEnabled", "ProgramUpToDate", "ProgramExePath" };

        public class SpywareProgram
        {
            public string DeviceName { get; set; }
            public string DisplayName { get; set; }
            public bool? Enabled { get; set; }
            public bool? UpToDate { get; set; }
            public string ExePath { get; set; }

            public bool IsDefender
            {
                // Falls back to the device label when DisplayName is null, and the match is
                // case-sensitive.
                get { return (DisplayName ?? DeviceName ?? "").Contains("Windows Defender"); }
            }
        }

        public static SpywareProgram[] GetSpywarePrograms()
        {
            return Core.Instance.SystemInformation.Devices.GetDevicesByCapability(SpywareCaps).Select(device => new SpywareProgram
            {
                DeviceName = ((ILabeled)device).Label,
                DisplayName = Text(device, "DisplayName"),
                Enabled = Bool(device, "OnAccessScanningEnabled"),
                UpToDate = Bool(device, "ProgramUpToDate"),
                ExePath = Text(device, "ProgramExePath")
            }).ToArray();
        }

        public static bool AreAnyEnabled(SpywareProgram[] programs)
        {
            // Only an Enabled value of exactly true counts; null (unknown) does not.
            return programs.Any(program => program.Enabled == true);
        }

        /// <summary>Windows Defender is on and every other scanner is off.</summary>
        public static bool IsDefenderEnabledAndHasOthersWhichAreAllDisabled(SpywareProgram[] programs)
        {
            var others = programs.Where(program => !program.IsDefender).ToList();
            // Needs at least one other scanner, so Defender on its own gives false. A scanner
            // whose Enabled is unknown counts as off here.
            return programs.Any(program => program.IsDefender && program.Enabled == true)
                   && others.Count > 0 && others.All(program => program.Enabled != true);
        }

        public static bool AreAnyEnabledScannersOutOfDate(SpywareProgram[] programs)
        {
            // UpToDate must be explicitly false, so an enabled scanner with an unknown update
            // state is not reported.
            return programs.Any(program => program.Enabled == true && program.UpToDate == false);
        }

        /// <summary>An action that starts the program, null when the engine does not know its path.</summary>
        public static IAction CreateActionToLaunch(SpywareProgram program)
        {
            // The program is launched with an empty argument string.
            return string.IsNullOrEmpty(program.ExePath) ? null
                : Core.Instance.ActionFactory.CreateRunExternalToolAction(program.ExePath, "");
        }

        public static void RegisterForUpdates(string addOn, ExecuteOperationDelegate redrawTemplateDelegate)
        {
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties(SpywareCaps, Properties, redrawTemplateDelegate, addOn);
        }

        public static void UnregisterForUpdates(string addOn)
        {
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates(SpywareCaps, addOn);
        }

        private static string Text(IDevice device, string property)
        {
            var found = device.GetProperty(property);
            // Null is returned at both levels: for a missing property and for a property that has
            // no value.
            return found == null || found.Value == null ? null : found.Value.Text;
        }

        private static bool? Bool(IDevice device, string property)
        {
            var text = Text(device, property);
            // Only the exact string "true" maps to true; any other text, such as "True" or "1",
            // maps to false.
            return text == null ? (bool?)null : text == "true";
        }
    }
}
