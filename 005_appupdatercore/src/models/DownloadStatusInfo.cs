namespace appupdatercore.models
{
	public delegate void DownloadStatusEventHandler(DownloadStatusInfo info);
}

namespace appupdatercore.models
{
	/// <summary>The progress of the download of one build's update.</summary>
	public class DownloadStatusInfo
	{
		public DownloadStatusInfo(BuildIdentifier build)
		{
			Build = build;
		}

		public BuildIdentifier Build { get; private set; }
		public long TotalBytesToDownload { get; set; }
		public long TotalBytesDownloaded { get; set; }
	}
}
