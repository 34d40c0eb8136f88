namespace appupdatercore.models
{
	public delegate void DownloadStatusEventHandler(DownloadStatusInfo info);
}
