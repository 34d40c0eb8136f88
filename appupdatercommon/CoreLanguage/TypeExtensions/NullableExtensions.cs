using System;

namespace appupdatercommon.CoreLanguage.TypeExtensions
{
    public static partial class NullableExtensions
    {
        /// <summary>Orders two nullable values; null comes first.</summary>
        public static int CompareTo<T>(this T? value, T? other) where T : struct, IComparable<T>
        {
            return Nullable.Compare(value, other);
        }
    }
}
