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

        /// <summary>The interface <typeparamref name="I"/> of a view: its own, or its add-on's through the type adapter.</summary>
        public static I RequireInterface<I>(this PelviMex.AddOn.IView view) where I : class
        {
            return MissingInterfaceHandler2.Get<I>(view);
        }
#pragma warning restore 612

        public static IProcessUniqueIdentification GetProcessUniqueIdentification(this Type type)
        {
            return new StringToIProcessUniqueIdentification(type.FullName);
        }
    }
}
