namespace PelviMex.Internet
{
    /// <summary>
    /// The settings pane's form of the internet opt-ins: the change comes from the user's settings panel.
    /// </summary>
    public static class AccessExtensions
    {
        public static void SetOptInToDownloads(this IAccess access, InternetAccessDownloadLevel level)
        {
            access.SetOptInToDownloads(level, AccessChangeSource.UserSettingsPanel);
        }

        public static void SetOptInToUploads(this IAccess access, InternetAccessUploadLevel level)
        {
            access.SetOptInToUploads(level, AccessChangeSource.UserSettingsPanel);
        }
    }
}
