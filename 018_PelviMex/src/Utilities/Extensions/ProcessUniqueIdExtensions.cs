using System;

namespace PelviMex.Utilities.Extensions
{
    /// <summary>
    /// The process-unique id of an object (through PelviMex's MissingInterfaceHandler2) or of a type (its full name).
    /// </summary>
    public static class ProcessUniqueIdExtensions
    {
#pragma warning disable 612
        public static string GetProcessUniqueId(this object obj)
        {
            return MissingInterfaceHandler2.GetProcessUniqueId(obj);
        }

        public static I Get<I>(this Type type) where I : class
        {
            return MissingInterfaceHandler2.Get<I>(type);
        }
#pragma warning restore 612

        public static IProcessUniqueIdentification GetProcessUniqueIdentification(this Type type)
        {
            return new StringToIProcessUniqueIdentification(type.FullName);
        }
    }
}
