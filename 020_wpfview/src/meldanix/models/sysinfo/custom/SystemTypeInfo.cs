using PelviMex;

namespace meldanix.models.sysinfo.custom
{
    /// <summary>What kind of computer this is, from the engine's chassis property; empty until the engine has it.</summary>
    public static class SystemTypeInfo
    {
        /// <summary>The chassis type ("Desktop", "Laptop", ...); onChange is called when the engine reports it.</summary>
        public static string ChassisType(ExecuteOperationDelegate onChange)
        {
            return Core.Instance.SystemInformation.GetCustomProperty("ChassisType", onChange) ?? "";
        }

        /// <summary>The chassis type as a word of a sentence ("desktop", "laptop").</summary>
        public static string SystemType(ExecuteOperationDelegate onChange)
        {
            return ChassisType(onChange).ToLowerInvariant();
        }
    }
}
