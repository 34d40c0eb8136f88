namespace PelviMex.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// The whole number the text holds (a device property's value), or 0 when it holds none.
        /// </summary>
        public static int ToInt(this string text)
        {
            int value;
            return int.TryParse(text, out value) ? value : 0;
        }
    }
}
