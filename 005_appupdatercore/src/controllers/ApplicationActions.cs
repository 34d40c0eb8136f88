namespace appupdatercore.controllers
{
	/// <summary>
	/// Actions that the main UI state machine can send to its delegate to trigger state changes.
	/// </summary>
	public enum ApplicationActions
	{
		Accept,
		Cancel,
		MinimizeToTray,
		Exit
	}
}
