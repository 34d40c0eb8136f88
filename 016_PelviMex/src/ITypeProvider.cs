using System;
namespace PelviMex
{
    public interface ITypeProvider
    {
        /// <summary>
        /// Returns a type provided for consumption. Type must be default-constructable
        /// </summary>
        T ProvideType<T>() where T : class;
    }
}
