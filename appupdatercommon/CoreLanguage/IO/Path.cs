namespace appupdatercommon.CoreLanguage.IO
{
    /// <summary>Path helpers of the common library.</summary>
    public static class Path
    {
        public static string Combine(string path1, string path2)
        {
            return System.IO.Path.Combine(path1, path2);
        }
    }
}
