namespace appupdatercore.controllers
{
	/// <summary>
	/// Role states for the state machine and for the UI state transitions
	/// on startup.
	/// </summary>
	public enum ApplicationStates
	{
		Initializing,
		SelectApplicationsToUpdate, 
		ReadyToCheckForUpdates,
		CheckForUpdates,
		ProxyAuthRequired,
		RulesFailed,
		RetryRules,
		ReadyToDownloadUpdates,
		DownloadingUpdates,
		RetryDownloadUpdates,
		ReadyToInstall,
		InstallingUpdates,
		Finished,
		ExitApplication,  //ExitApplication is only used internally by the applciation, it will never show up on the view.
		WorkerFailed,
		WorkerException,
		NoUpdateAvailable,
		WindowsUpdateRecommended
	}
}
